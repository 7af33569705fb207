// Stand-in for Outlook's Folders collection: a folder's subfolders by name.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public interface Folders : IEnumerable
	{
		MAPIFolder this[object Index] { get; }

		MAPIFolder Add(string Name, [Optional] object Type);
	}
}
