/*
 * Declares the delegate for an item's Open event. Cancel is passed by reference so the handler can
 * set it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.ItemEvents_10_OpenEventHandler")]
	public delegate void ItemEvents_10_OpenEventHandler([In][Out] ref bool Cancel);
}
