/*
 * Relays the list's buttons to the ContactListPresenter in the DataContext: Close closes the list,
 * and a button inside a listed item opens that item's contact.
 */
namespace PIMdeV5.dalnetor.Views
{
    using System.Windows;
    using System.Windows.Controls;

    ///<summary>
    ///Interaction logic for ContactListView.xaml
    ///</summary>
    public partial class ContactListView : UserControl
    {
        public ContactListView()
        {
            InitializeComponent();
        }

        public Presenters.ContactListPresenter Presenter
        {
            get { return DataContext as Presenters.ContactListPresenter; }
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Presenter.Close();
        }

        private void OpenContact_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the clicked button; its DataContext is the listed item, passed on
            // as a Contact, or as null if it is some other type.
            Button button = e.OriginalSource as Button;
            if (button != null)
            {
                Presenter.OpenContact(button.DataContext as Model.Contact);
            }
        }
    }
}
