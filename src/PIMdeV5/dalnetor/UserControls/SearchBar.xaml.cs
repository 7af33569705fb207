/*
 * Forwards every change in the search box text to the ApplicationPresenter held in the
 * DataContext, so the search runs again on each keystroke.
 */
namespace PIMdeV5.dalnetor.UserControls
{
    using System.Windows;
    using System.Windows.Controls;

    ///<summary>
    ///Interaction logic for SearchBar.xaml
    ///</summary>
    public partial class SearchBar : UserControl
    {
        public SearchBar()
        {
            InitializeComponent();
        }

        public Presenters.ApplicationPresenter Presenter
        {
            // Null when the DataContext is not an ApplicationPresenter; the handler below would
            // then throw NullReferenceException.
            get { return DataContext as Presenters.ApplicationPresenter; }
        }

        private void SearchText_Changed(object sender, TextChangedEventArgs e)
        {
            Presenter.Search(searchText.Text);
        }
    }
}
