// Stand-in for Outlook's Inspector: the window that shows one item.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public interface Inspector
	{
		object CurrentItem { get; }

		void Display([Optional] object Modal);
	}
}
