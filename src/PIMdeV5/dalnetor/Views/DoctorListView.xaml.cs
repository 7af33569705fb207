/*
 * Code-behind that forwards button clicks to the DoctorListPresenter taken from DataContext:
 * closing the list, and opening the doctor bound to a clicked row button.
 */
using System.Windows.Controls;
using System.Windows;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Presenters;

namespace PIMdeV5.dalnetor.Views
{
    public partial class DoctorListView : UserControl
    {
        public DoctorListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when DataContext is not a DoctorListPresenter.
        /// </summary>
        public DoctorListPresenter Presenter
        {
            get { return DataContext as DoctorListPresenter; }
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Presenter.Close();
        }

        private void OpenContact_Click(object sender, RoutedEventArgs e)
        {
            // Uses the clicked Button's own DataContext, the list item it sits in; a non-Doctor
            // item passes null to OpenDoctor.
            var source = e.OriginalSource as Button;
            if (source != null)
            {
                Presenter.OpenDoctor(source.DataContext as Doctor);
            }
        }
    }
}
