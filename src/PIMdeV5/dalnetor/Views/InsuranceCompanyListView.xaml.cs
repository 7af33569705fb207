/*
 * Relays the list's buttons to the InsuranceCompanyListPresenter in the DataContext: Close closes
 * the list, and a button inside a listed item opens that insurance company.
 */
namespace PIMdeV5.dalnetor.Views
{
    using System.Windows;
    using System.Windows.Controls;

    ///<summary>
    ///Interaction logic for InsuranceCompanyListView.xaml
    ///</summary>
    public partial class InsuranceCompanyListView : UserControl
    {
        public InsuranceCompanyListView()
        {
            InitializeComponent();
        }

        public Presenters.InsuranceCompanyListPresenter Presenter
        {
            get { return DataContext as Presenters.InsuranceCompanyListPresenter; }
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Presenter.Close();
        }

        private void Open_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource is the clicked button; its DataContext is the listed item, passed on
            // as an InsuranceCompany, or as null if it is some other type.
            Button button = e.OriginalSource as Button;
            if (button != null)
            {
                Presenter.OpenInsuranceCompany(button.DataContext as Model.InsuranceCompany);
            }
        }
    }
}
