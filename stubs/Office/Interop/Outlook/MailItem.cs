// Stand-in for Outlook's MailItem; its members are those of the first commit's _MailItem.
namespace Microsoft.Office.Interop.Outlook
{
	public interface MailItem : _MailItem
	{
	}
}
