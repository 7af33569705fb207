/*
 * Lists the store file formats used when adding a store. The members count up from 1, so 0 has no
 * name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[TypeIdentifier("00062fff-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Outlook.OlStoreType")]
	public enum OlStoreType
	{
		olStoreDefault = 1,
		olStoreUnicode,
		olStoreANSI
	}
}
