/*
 * Code-behind for an insurance company form that hands data work to an
 * EditInsuranceCompanyPresenter taken from its DataContext. On first load it sets the header and a
 * default country. After that it counts validation errors from the bound fields and uses the count
 * to enable or disable saving. Other handlers confirm deletion, close the form, pick an image,
 * open a mail client and print.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.Mail;
using PIMdeV5.dalnetor.Presenters;
using PIMdeV5.dalnetor.Model;

namespace PIMdeV5.dalnetor.Views
{
    public partial class EditInsuranceCompanyView : UserControl
    {
        /// <summary>
        /// Number of bound fields currently in error; Validation_Error changes it and
        /// Save_CanExecute reads it.
        /// </summary>
        int _noOfErrorsOnScreen = 0;
        /// <summary>
        /// Loaded can fire again when the control is re-attached to the visual tree, so this flag
        /// makes the setup run only once.
        /// </summary>
        bool isLoaded = false;

        public EditInsuranceCompanyView()
        {
            InitializeComponent();
            this.province.ItemsSource = States.GetNames();
            this.isLoaded = false;
            this.Loaded += new RoutedEventHandler(EditView_Loaded);
            
        }

        void EditView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.isLoaded == true)
            {
                // Ignore page load events unless it is the first time the page has loaded

                return;
            }
            // An empty Id leaves the header at its default text; any other Id shows the company
            // name.
            if (this.Presenter.InsuranceCompany.Id != Guid.Empty)
            {
                this.topHeader.Text = this.Presenter.InsuranceCompany.CompanyName;
            }

            if (String.IsNullOrEmpty(this.Presenter.InsuranceCompany.Address.Country))
            {
                // Only a blank country is filled, using the current region's two-letter code such
                // as "US", so an existing value is never overwritten.
                this.Presenter.InsuranceCompany.Address.Country = RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }
            this.isLoaded = true;
        }

        public EditInsuranceCompanyPresenter Presenter
        {
            get { return this.DataContext as EditInsuranceCompanyPresenter; }
        }

        void Validation_Error(object sender, ValidationErrorEventArgs e)
        {
            // Each Added event raises the count and any other action lowers it, so the count
            // returns to zero once every error is cleared.
            if (e.Action == ValidationErrorEventAction.Added)
            {
                _noOfErrorsOnScreen++;
            }
            else
            {
                _noOfErrorsOnScreen--;
            }
        }

        void Save_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Saving is allowed only while no field is in error, and setting Handled stops the
            // query from routing further.
            e.CanExecute = (_noOfErrorsOnScreen == 0);
            e.Handled = true;
        }

        void Save_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (Presenter != null)
            {
                this.topHeader.Text = this.Presenter.InsuranceCompany.CompanyName;
            }
            Presenter.Save();
            e.Handled = true;
        }

        void Delete_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult = MessageBox.Show("Are you sure you want to delete this?", "Confirmation", MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
            if (messageBoxResult == MessageBoxResult.Yes)
            {
                Presenter.Delete();
            }

        }

        void Close_Click(object sender, RoutedEventArgs e)
        {
            Presenter.Close();
        }

        void SelectImage_Click(object sender, RoutedEventArgs e)
        {
            Presenter.SelectImage();
        }

        /// <summary>
        /// When the dialog is cancelled, FileName stays empty, so an empty string is returned.
        /// </summary>
        public String AskUserForImagePath()
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.ShowDialog();
            return openFileDialog.FileName;
        }

        void SendEmailButton_Click(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(primaryEmail.Text))
            {
                // A mailto: URI goes to the shell, which opens the default mail client addressed
                // to the typed text.
                Process.Start("mailto:" + primaryEmail.Text);
            }
        }

        void Print_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            bool? print = printDialog.ShowDialog();
            if (print == true)
            {
                // Only the content grid is printed, as a single visual, with the name field's text
                // as the print job description.
                printDialog.PrintVisual(this.contentGrid, this.name.Text);
            }
        }

        #region Nested type: Item
        class Item
        {
            public string reason;
            public DateTime date;
            public Guid id;
            public Item(Guid _id, string _reason, DateTime _date)
            {
                this.reason = _reason;
                this.date = _date;
                this.id = _id;
            }
            public override string ToString()
            {
                return this.date.ToShortDateString() + " for " + this.reason;
            }
        }
        #endregion

    }
}
