namespace PIMdeV5.dalnetor.Presenters
{
    using System.Collections.ObjectModel;

    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Views;

    /// <summary>
    /// Backs the single "All Contacts" tab. The list is the application's live collection.
    /// </summary>
    public class ContactListPresenter : PresenterBase<ContactListView>
    {
        private readonly ApplicationPresenter _applicationPresenter;

        public ContactListPresenter(ApplicationPresenter applicationPresenter, ContactListView view)
            : base(view, "TabHeader")
        {
            _applicationPresenter = applicationPresenter;
        }

        public ObservableCollection<Contact> AllContacts
        {
            get { return _applicationPresenter.CurrentContacts; }
        }

        public string TabHeader
        {
            get { return "All Contacts"; }
        }

        public void Close()
        {
            _applicationPresenter.CloseTab(this);
        }

        public void OpenContact(Contact contact)
        {
            _applicationPresenter.OpenContact(contact);
        }

        public override bool Equals(object obj)
        {
            // Any two contact-list presenters are equal, so only one such tab is open.
            ContactListPresenter p = obj as ContactListPresenter;
            return p != null && p.GetType() == GetType();
        }
    }
}
