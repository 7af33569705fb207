// Stand-in for Outlook's item events interface: Open, raised when an inspector shows the item.
namespace Microsoft.Office.Interop.Outlook
{
	public interface ItemEvents_10_Event
	{
		event ItemEvents_10_OpenEventHandler Open;
	}
}
