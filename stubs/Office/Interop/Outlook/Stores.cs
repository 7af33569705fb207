// Stand-in for Outlook's Stores collection: the data files attached to the session.
using System.Collections;

namespace Microsoft.Office.Interop.Outlook
{
	public interface Stores : IEnumerable
	{
	}
}
