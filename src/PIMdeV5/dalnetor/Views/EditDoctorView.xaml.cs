/*
 * Code-behind for the doctor edit form. It fills the province list, and on the first Loaded event
 * sets the header to the doctor's name and gives an empty country the current region. Validation
 * errors raised by bindings are counted, and the Save command is enabled only while that count is
 * zero. Save, delete, close and image choice go to the EditDoctorPresenter found in DataContext;
 * the view also starts a mail program and prints the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Input;
using Microsoft.Win32;
using PIMdeV5.dalnetor.Model;
using PIMdeV5.dalnetor.Presenters;
using System.Globalization;

namespace PIMdeV5.dalnetor.Views
{
    /// <summary>
    /// Interaction logic for EditDoctorView.xaml
    /// </summary>
    public partial class EditDoctorView : UserControl
    {
        /// <summary>
        /// Goes up on each Added validation error and down on each removal; it stays right only if
        /// every added error is also reported as removed.
        /// </summary>
        private int _noOfErrorsOnScreen = 0;
        private List<Assessment> results;
        /// <summary>
        /// Loaded can fire again when the control re-enters the visual tree; this flag limits the
        /// setup in EditDoctorView_Loaded to the first time.
        /// </summary>
        private bool isLoaded;

        public EditDoctorView()
        {
            InitializeComponent();
            province.ItemsSource = States.GetNames();
            this.isLoaded = false;
            this.Loaded += this.EditDoctorView_Loaded;

        }

        public EditDoctorPresenter Presenter
        {
            get { return DataContext as EditDoctorPresenter; }
        }

        private class Item
        {
            public string reason;
            public DateTime date;
            public Guid id;

            /// <summary>
            /// ToString gives the date as a short date in the current culture, then " for ", then
            /// the reason.
            /// </summary>
            public Item(Guid _id, string _reason, DateTime _date)
            {
                reason = _reason;
                date = _date;
                id = _id;
            }

            public override string ToString()
            {
                return date.ToShortDateString()+" for "+reason;
            }
        }

        private void EditDoctorView_Loaded(object sender, RoutedEventArgs e)
        {
            
            if (this.isLoaded)
            {
                return;
            }

            Guid id = this.Presenter.Doctor.Id;

            // A new doctor still has Guid.Empty, so the header keeps its XAML text until the first
            // save.
            if (id != System.Guid.Empty)
            {
                this.topHeader.Text = this.Presenter.Doctor.LastName + ", " + this.Presenter.Doctor.FirstName;
            }

            if (string.IsNullOrEmpty(this.Presenter.Doctor.Address.Country))
            {
                // CurrentRegion follows the user's settings and gives two letters such as "US"; a
                // country already set is left alone.
                this.Presenter.Doctor.Address.Country = RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }
            this.isLoaded = true;
        }

        private void Validation_Error(object sender, ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added)
                _noOfErrorsOnScreen++;
            else
                _noOfErrorsOnScreen--;
        }

        private void SaveDoctor_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Marked handled so the query does not route further up the tree.
            e.CanExecute = _noOfErrorsOnScreen == 0;
            e.Handled = true;
        }

        private void SaveDoctor_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (Presenter != null)
            {
                // The header is set from the current names before Save, so it shows the name being
                // saved.
                this.topHeader.Text = this.Presenter.Doctor.LastName + ", " + this.Presenter.Doctor.FirstName;
            }
            Presenter.Save();
            e.Handled = true;
        }

        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            // Only Yes deletes; No, Cancel or closing the box leave the doctor as is.
            var dialogResult = MessageBox.Show("Are you sure you want to delete this?", "Confirmation",
                MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);

            if (dialogResult == MessageBoxResult.Yes)
                Presenter.Delete();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Presenter.Close();
        }


        private void SelectImage_Click(object sender, RoutedEventArgs e)
        {
            Presenter.SelectImage();
        }

        public string AskUserForImagePath()
        {
            // The dialog result is not checked; on cancel FileName stays empty, so the caller gets
            // an empty string.
            var dialog = new OpenFileDialog();
            dialog.ShowDialog();
            return dialog.FileName;
        }

        private void SendEmailButton_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(primaryEmail.Text))
            {
                // Hands a mailto URI to the shell, which opens the default mail program; the
                // address is used exactly as typed.
                Process.Start("mailto:" + primaryEmail.Text);
            }
        }

        private void Print_Click(object sender, RoutedEventArgs e)
        {

            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            // Prints contentGrid as currently rendered, with the names from the text boxes as the
            // job description, only when the user confirms the dialog.
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this.contentGrid, this.lastName.Text + ", " + this.firstName.Text);
            }
        }
    }
}
