/*
 * Code-behind for the contact edit form, getting its EditContactPresenter from DataContext on
 * every access. On first load it fills the header, the assessment drop-down and the payer and
 * doctor boxes for a saved contact, and gives the address a country when none is set. Save is
 * enabled only while a running count of validation errors is zero. The three history buttons each
 * fetch the contact's assessments again, keep those with the needed readings and open a chart
 * window, or warn when none qualify. The remaining handlers forward to the presenter or open mail,
 * file or print dialogs.
 */
namespace PIMdeV5.dalnetor.Views {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;

    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Presenters;
    using PIMdeV5.dalnetor.Views.Reports;
    using Microsoft.Win32;

    // Implements the user interface for adding or updating an Contact
    public partial class EditContactView : UserControl {

        /// <summary>
        /// Number of validation errors currently raised by bindings on the form; it goes up on
        /// Added, down otherwise, and saving is allowed only at zero.
        /// </summary>
        private int _noOfErrorsOnScreen = 0;

        /// <summary>
        /// Assessments last fetched for the contact; replaced on load and by each history button,
        /// and searched by Id when an assessment is opened from the drop-down.
        /// </summary>
        List<Assessment> results;
        /// <summary>
        /// Keeps the Loaded handler to one run, because WPF can raise Loaded again when the control
        /// re-enters the visual tree, which would add every assessment to the drop-down a second
        /// time.
        /// </summary>
        bool isLoaded;
        
        /// <summary>
        /// Standard constructor that initializes the form 
        /// and assigns the Province enum to the value of the combo box province.
        /// </summary>
        public EditContactView() {
            this.InitializeComponent();
            province.ItemsSource      = States.GetNames(); 
            gender.ItemsSource        = Genders.GetNames();
            diabetic.ItemsSource      = Diabetic.GetNames();
            maritalstatus.ItemsSource = MaritalStatus.GetNames();
            isLoaded = false;
            this.Loaded += this.EditContactView_Loaded;
        }
        #region Bindings and Properies

        /// <summary>
        /// The "as" cast gives null when DataContext is not an EditContactPresenter; most handlers
        /// dereference the result directly.
        /// </summary>
        public EditContactPresenter Presenter {
            get { return this.DataContext as EditContactPresenter; }
        }
         
        #endregion
        #region Control Events
        private void EditContactView_Loaded(object sender, RoutedEventArgs e) {
            if (this.isLoaded==true) {
                return;
            }
            Guid id = this.Presenter.Contact.Id;
            // An empty Id marks a contact that has not been saved, so the header, assessments,
            // payer and doctor are left unset; the country default below still applies.
            if (id != Guid.Empty) {
                this.topHeader.Text = this.Presenter.Contact.LastName + ", " + this.Presenter.Contact.FirstName;
                // get assessments for this person
                this.results = new List<Assessment>(this.Presenter.FindAssessments(id));
                if (this.results.Count > 0) {
                    for (int i = 0; i < this.results.Count; i++) {
                        Assessment a = this.results[i];
                        // Each entry keeps the assessment Id so the chosen entry can be matched
                        // back to results when opened.
                        this.assessmentDropDown.Items.Add(
                            new Item(a.Id, a.Reason, a.Start));
                    }
                }
                
                this.searchPayerNameBox.Text = this.Presenter.Contact.PayerName;
                this.searchDoctorNameBox.Text = this.Presenter.Contact.Doctor;
            }
            if (string.IsNullOrEmpty(this.Presenter.Contact.Address.Country)) {
                // The default is the machine's region code, e.g. "US" when the current region is
                // the United States.
                this.Presenter.Contact.Address.Country = RegionInfo.CurrentRegion.TwoLetterISORegionName;
            }
            // Set only after every step has run, so if one throws, a later Loaded event runs the
            // whole setup again.
            this.isLoaded = true;
        }
        #endregion
        #region Command Event Handlers
        private void Validation_Error(object sender, ValidationErrorEventArgs e) {
            // The count stays correct only while each error raises one Added and later one
            // Removed; e.g. two invalid fields give 2, and fixing one leaves 1, so Save stays
            // disabled.
            if (e.Action == ValidationErrorEventAction.Added) {
                this._noOfErrorsOnScreen++;
            }
            else {
                this._noOfErrorsOnScreen--;
            }
        }

        private void SaveContact_CanExecute(object sender,
                                             System.Windows.Input.CanExecuteRoutedEventArgs e) {
            if (this._noOfErrorsOnScreen == 0) {
                e.CanExecute = true;
            }
            else {
                e.CanExecute = false;
            }

            // Marking it handled stops the CanExecute query from routing further up the tree.
            e.Handled = true;
        }

        private void SaveContact_Executed(object sender,
                                        System.Windows.Input.ExecutedRoutedEventArgs e) {
            if (this.Presenter != null) {
                // The header is refreshed from the edited names before saving, so a renamed
                // contact shows its new name.
                this.topHeader.Text = this.Presenter.Contact.LastName + ", " + this.Presenter.Contact.FirstName;
            }
            
            this.Presenter.Save();
            e.Handled = true;
        }
        #endregion
        #region Button Handlers

        private void Delete_Click(object sender, RoutedEventArgs e) {
            MessageBoxResult response = MessageBox.Show(
                "Are you sure you want to delete this?",
                "Confirmation",
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Warning);
            // No and Cancel both leave the contact as it is; only Yes deletes.
            if (response == MessageBoxResult.Yes) {
                this.Presenter.Delete();
            }
        }


        /// <summary>
        /// Assessments are fetched again on every click so the chart shows the latest data; for an
        /// unsaved contact nothing happens and no message appears.
        /// </summary>
        private void bloodPressureHistoryButton_Click (object sender, RoutedEventArgs e) {
            Guid id = this.Presenter.Contact.Id;
            if (id != Guid.Empty) {
                this.topHeader.Text = this.Presenter.Contact.LastName + ", " + this.Presenter.Contact.FirstName;
                // get assessments for this person
                this.results = new List<Assessment>(this.Presenter.FindAssessments(id));
                if (this.results.Count > 0) {
                    List<SystolicResultsData> systolicData = new List<SystolicResultsData>();
                    List<DiastolicResultsData> diastolicData = new List<DiastolicResultsData>();
                    
                    for (int i = 0; i < this.results.Count; i++) {
                        Assessment a = this.results[i];
                        // Only assessments with both pressures recorded are charted.
                        if (a.Start!=null) {
                            // The label uses the current culture's short date pattern, so two
                            // assessments on the same day produce two points with the same label.
                            string shortDate = a.Start.ToShortDateString();
                            if (a.BloodPressureSystolic !=null && a.Start !=null && a.BloodPressureDiastolic !=null) {
                                
                                systolicData.Add(new SystolicResultsData(shortDate, a.BloodPressureSystolic));
                                diastolicData.Add(new DiastolicResultsData(shortDate, a.BloodPressureDiastolic));
                                
                            }
                        }
                    }
                    // Systolic and diastolic points are always added together, so both lists are
                    // the same length and checking one is enough.
                    if (systolicData.Count >= 1) {
                        BPGraphWindow pGraphWin = new BPGraphWindow(this, systolicData, diastolicData);
                        pGraphWin.Show();
                    } else {
                        MessageBox.Show("No assessments found.", "Results", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else {
                    // The same warning appears whether the contact has no assessments or none of
                    // them had both pressures recorded.
                    MessageBox.Show("No assessments found.", "Results", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Same flow as the blood pressure chart, but it keeps every assessment with a pulse and
        /// passes a single list to the window.
        /// </summary>
        private void pulseHistoryButton_Click (object sender, RoutedEventArgs e) {
            Guid id = this.Presenter.Contact.Id;
            if (id != Guid.Empty) {
                this.topHeader.Text = this.Presenter.Contact.LastName + ", " + this.Presenter.Contact.FirstName;
                // get assessments for this person
                this.results = new List<Assessment>(this.Presenter.FindAssessments(id));
                if (this.results.Count > 0) {
                    List<PulseResultsData> resultsData = new List<PulseResultsData>();

                    for (int i = 0; i < this.results.Count; i++) {
                        Assessment a = this.results[i];
                        // Assessments with no pulse recorded are left out, so the chart may have
                        // fewer points than there are assessments.
                        if (a.Start!=null && a.Pulse !=null) {
                            string shortDate = a.Start.ToShortDateString();
                            if (a.Pulse != null && a.Start != null) {
                                resultsData.Add(new PulseResultsData(shortDate, a.Pulse));
                            }
                        }
                    }
                    if (resultsData.Count >= 1) {
                        PulseGraphWindow pGraphWin = new PulseGraphWindow(this, resultsData);
                        pGraphWin.Show();
                    } else {
                        MessageBox.Show("No assessments found.", "Results", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else {
                    MessageBox.Show("No assessments found.", "Results", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        /// <summary>
        /// Same flow as the pulse chart, using the blood oxygen reading of each assessment.
        /// </summary>
        private void bloodOxygenHistoryButton_Click(object sender, RoutedEventArgs e) {
            Guid id = this.Presenter.Contact.Id;
            if (id != Guid.Empty) {
                this.topHeader.Text = this.Presenter.Contact.LastName + ", " + this.Presenter.Contact.FirstName;
                // get assessments for this person
                this.results = new List<Assessment>(this.Presenter.FindAssessments(id));
                if (this.results.Count > 0) {
                    List<BloodOxygenResultsData> resultsData = new List<BloodOxygenResultsData>();

                    for (int i = 0; i < this.results.Count; i++) {
                        Assessment a = this.results[i];
                        if (a.Start!=null && a.BloodOxygen !=null) {
                            string shortDate = a.Start.ToShortDateString();
                            if (a.BloodOxygen != null && a.Start != null) {
                                resultsData.Add(new BloodOxygenResultsData(shortDate, a.BloodOxygen));
                            }
                        }
                    }
                    if (resultsData.Count >= 1) {
                        BloodOxygenGraphWindow BOSat_GraphWin = new BloodOxygenGraphWindow(this, resultsData);
                        BOSat_GraphWin.Show();
                    } else {
                        MessageBox.Show("No assessments found.", "Results", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else {
                    MessageBox.Show("No assessments found.", "Results", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void Close_Click(object sender, RoutedEventArgs e) {
            this.Presenter.Close();
        }

        private void SelectImage_Click(object sender, RoutedEventArgs e) {
            this.Presenter.SelectImage();
        }

        /// <summary>
        /// The dialog's result is not checked, so the caller gets whatever FileName holds after the
        /// dialog closes, including when the user cancels.
        /// </summary>
        public string AskUserForImagePath() {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.ShowDialog();
            return openFileDialog1.FileName;
        }

        private void SendEmailButton_Click(object sender, RoutedEventArgs e) {
            if (!string.IsNullOrEmpty(this.primaryEmail.Text)) {
                // Starting a mailto: URI opens the system's default mail handler with the address
                // filled in; nothing happens when the box is empty.
                Process.Start("mailto:" + primaryEmail.Text);
            } 
        }

        /// <summary>
        /// Drop-down entry for one assessment; WPF shows ToString, e.g. the start date in short
        /// form followed by " for Checkup" when the reason is "Checkup".
        /// </summary>
        private class Item {
            public string reason;
            public DateTime date;
            public Guid id;

            public Item(Guid _id, string _reason, DateTime _date) {
                this.reason = _reason;
                this.date = _date;
                this.id = _id;
            }

            public override string ToString() {
                return this.date.ToShortDateString() + " for " + this.reason;
            }
        }
        /// <summary>
        /// Pairs an insurance company id with its name, and only the name is displayed through
        /// ToString.
        /// </summary>
        private class InsuranceCompanyItem {
            public string name;
            public string id;


            public InsuranceCompanyItem(string _id, string _name) {
                this.id = _id;
                this.name = _name;
            }

            public override string ToString() {
                return this.name;
            }
        }

        private void openAssessmentBtn_Click(object sender, RoutedEventArgs e) {
            // The button is enabled only after a selection change, so SelectedItem is expected to
            // hold an Item by the time this runs.
            Item itm = (Item)this.assessmentDropDown.SelectedItem;
            // Find returns null when results has no assessment with that Id, and that null is
            // passed on to the presenter.
            Assessment assessment = this.results.Find(x => x.Id == itm.id);
            this.Presenter.OpenSelectedAssessment(assessment);
        }

        #endregion

        private void assessmentDropDown_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The button stays enabled from the first selection on; nothing in this view disables
            // it again.
            this.openAssessmentBtn.IsEnabled = true;
        }

        private void Print_Click(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = System.Windows.Controls.PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            Nullable<Boolean> print = printDialog.ShowDialog();
            // ShowDialog returns a nullable bool, so comparing with true treats both false and
            // null as cancel.
            if (print == true) {
                // The "Last, First" text names the print job and is taken from the text boxes, so
                // unsaved edits appear in it.
                printDialog.PrintVisual(this.contentGrid, this.lastName.Text + ", " + this.firstName.Text);
            }
        }
    }
}
