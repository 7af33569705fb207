// Stand-in for Outlook's ContactItem: the members ContactRepository and the add-in call.
namespace Microsoft.Office.Interop.Outlook
{
	public interface ContactItem : ItemEvents_10_Event
	{
		string FirstName { get; set; }

		string LastName { get; set; }

		string Email1Address { get; set; }

		UserProperties UserProperties { get; }

		void Save();

		void Delete();
	}
}
