/*
 * Declares the delegate for Outlook's new-inspector event, which receives the newly created
 * Inspector as a COM interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.InspectorsEvents_NewInspectorEventHandler")]
	public delegate void InspectorsEvents_NewInspectorEventHandler([In][MarshalAs(UnmanagedType.Interface)] Inspector Inspector);
}
