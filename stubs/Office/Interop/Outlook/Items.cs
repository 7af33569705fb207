// Stand-in for Outlook's Items collection; its members are those of the first commit's _Items.
namespace Microsoft.Office.Interop.Outlook
{
	public interface Items : _Items
	{
	}
}
