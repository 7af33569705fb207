// Stand-in for Outlook's Application interface: the members the add-in and the repositories call.
// CoClass points `new Application()` at the in-memory stand-in session (see README).
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063001-0000-0000-C000-000000000046")]
	[CoClass(typeof(Stubs.Office.OutlookApplication))]
	public interface Application
	{
		NameSpace GetNamespace(string Type);

		object CreateItem(OlItemType ItemType);

		Inspectors Inspectors { get; }

		Explorer ActiveExplorer();
	}
}
