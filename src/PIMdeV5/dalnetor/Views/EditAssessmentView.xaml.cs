/*
 * Backs a screen for editing one assessment. On first load it copies the presenter's assessment
 * into the name box and the half-hour time pickers. It counts binding validation errors to enable
 * or disable saving, and on save it writes the picked days and slots back before the presenter
 * saves. Delete, close and image picking go to the presenter, which the view reads from its
 * DataContext. Printing either builds a one-page summary placed at fixed coordinates from the
 * assessment and the patient's contact record, or prints the on-screen assessment group box; the
 * email reminder fills an HTML template and opens it in an Outlook message.
 */
namespace PIMdeV5.dalnetor.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using Microsoft.Office.Interop.Outlook;
    using Microsoft.Win32;
    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Model.Repository;
    using PIMdeV5.dalnetor.Presenters;
    using System.Text;

    /// <summary>
    /// Interaction logic for EditAssessmentView.xaml
    /// </summary>
    public partial class EditAssessmentView : UserControl
    {
        /// <summary>
        /// WPF can raise Loaded again when the control re-enters a visual tree, so this flag stops
        /// the presenter's values from overwriting the user's edits after the first load.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Running count of validation errors reported by the bindings. Save is enabled only while
        /// it is zero.
        /// </summary>
        private int _noOfErrorsOnScreen;

        public EditAssessmentView()
        {
            InitializeComponent();
            // The three lists get their items here, before Loaded, so their choices already exist
            // when the presenter's data is shown.
            status.ItemsSource = Status.GetNames();
            reason.ItemsSource = Reasons.GetNames();
            claimStatus.ItemsSource = ClaimStatus.GetNames();
            isLoaded = false;
            // Reading the assessment waits for Loaded because Presenter comes from DataContext. If
            // DataContext is not an EditAssessmentPresenter by then, Presenter is null and the
            // handler throws.
            this.Loaded += EditAssessmentView_Loaded;
        }

        void EditAssessmentView_Loaded(object sender, RoutedEventArgs e)
        {
            // Each Loaded after the first returns here, because isLoaded is set only at the end of
            // the first full run.
            if (isLoaded)
            {
                return;
            }
          
            DateTime s = Presenter.Assessment.Start;
            DateTime end = Presenter.Assessment.End;
            // Each hour has two slots in TimeSlots, so the index is Hour * 2, plus 1 from the half
            // hour on. For example, 14:45 gives 29, which is "2:30 PM". Start picks the start slot
            // and End the end slot.
            starttimes.SelectedIndex = (s.Hour * 2) + (s.Minute / 30);
            endtimes.SelectedIndex = (end.Hour * 2) + (end.Minute / 30);
            // The name box is filled from the assessment, and SaveAssessment_Executed copies it
            // back, so whatever is typed here becomes the saved FullName.
            searchContactBox.Text = Presenter.Assessment.FullName;

            // The height label is "ft/in" in both branches, and only the weight unit follows the
            // region: "kg" where the current region is metric, "lbs" otherwise.
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric == true)
            {
                heightLocal.Content = "ft/in";
                weightLocal.Content = "kg";
            }
            else
            {
                heightLocal.Content = "ft/in";
                weightLocal.Content = "lbs";
            }

            // Set last so that a throw on an earlier line leaves the flag false, and the next
            // Loaded tries again.
            isLoaded = true;
            
        }


        /// <summary>
        /// Read fresh on every use and cast with "as", so it follows DataContext changes and is
        /// null when DataContext holds some other type.
        /// </summary>
        public EditAssessmentPresenter Presenter
        {
            get
            {
                return DataContext as EditAssessmentPresenter;
            }
        }

        /// <summary>
        /// Added means a binding has become invalid and raises the count; a removed error lowers
        /// it. For example, two bad fields give 2, fixing one gives 1, and saving stays off until
        /// both are fixed.
        /// </summary>
        private void Validation_Error(object sender, ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added)
            {
                _noOfErrorsOnScreen++;
            }
            else
            {
                _noOfErrorsOnScreen--;
            }
        }

        /// <summary>
        /// WPF asks this again whenever it requeries commands, so the save button turns on and off
        /// as the error count changes.
        /// </summary>
        private void SaveAssessment_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
           
            e.CanExecute = (_noOfErrorsOnScreen == 0);
            // Marking the query handled keeps it from routing further up the element tree.
            e.Handled = true;
        }

        /// <summary>
        /// The assessment is updated from the controls before Save, so the presenter saves the
        /// edited name and times, not the ones loaded in EditAssessmentView_Loaded.
        /// </summary>
        private void SaveAssessment_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            
            Presenter.Assessment.FullName = searchContactBox.Text;
            // The date pickers give the days, and the half-hour slots the times.
            Presenter.Assessment.Start = start.SelectedDate.Value.Date.AddMinutes(starttimes.SelectedIndex * 30);
            Presenter.Assessment.End = end.SelectedDate.Value.Date.AddMinutes(endtimes.SelectedIndex * 30);
            Presenter.Save();
            e.Handled = true;
           
               
        }

        /// <summary>
        /// Only Yes deletes. No, Cancel or closing the box leaves the assessment as it is.
        /// </summary>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show("Are you sure you want to delete this?", "Confirmation", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
            if (result == MessageBoxResult.Yes)
            {
               
                    Presenter.Delete();
            }
        }

        /// <summary>
        /// Closing is left entirely to the presenter.
        /// </summary>
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Presenter.Close();
        }

        /// <summary>
        /// Picking an image is left to the presenter. AskUserForImagePath below is the public
        /// method that shows the file dialog.
        /// </summary>
        private void SelectImage_Click(object sender, RoutedEventArgs e)
        {
            Presenter.SelectImage();
        }

        /// <summary>
        /// The result of ShowDialog is not read, so callers get FileName whether or not a file was
        /// picked and must handle a cancelled dialog themselves.
        /// </summary>
        public string AskUserForImagePath()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.ShowDialog();
            return dialog.FileName;
        }

        private void reason_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Prints the generated patient summary, sized to the printable area of the chosen printer.
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
    

            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            // Lets the user type a page range, although CreateFixedDocument always produces a
            // single page.
            printDialog.UserPageRangeEnabled = true;
            
            Nullable<Boolean> print = printDialog.ShowDialog();
            if (print == true)
            {
                // The job title joins the name box, the start picker and the chosen start slot, so
                // starttimes must have a selected item here.
                string title = searchContactBox.Text + " Assessment: " + start.ToString() + " " + starttimes.SelectedItem.ToString();
                // Both sizes are in WPF device-independent units, 96 to the inch, and they set the
                // FixedPage's Width and Height.
                double width = printDialog.PrintableAreaWidth;
                double height = printDialog.PrintableAreaHeight;

                FixedDocument fd = CreateFixedDocument(width, height);

                printDialog.PrintDocument(fd.DocumentPaginator, title);
                
            }
        }



        // Sample flow document
        private FlowDocument CreateFlowDocument(double pageWidth, double pageHeight)
        {
            // Create a flow document for easy standard documents
            FlowDocument fd = new FlowDocument();
            // Setting ColumnWidth to the full page width with flexible columns gives one column
            // across the page.
            fd.PageWidth = pageWidth;
            fd.PageHeight = pageHeight;
            // Thickness order is left, top, right, bottom, so the margins are 30, 50, 20 and 30
            // units.
            fd.PagePadding = new Thickness(30, 50, 20, 30);
            fd.IsOptimalParagraphEnabled = true;
            fd.IsHyphenationEnabled = true;
            fd.IsColumnWidthFlexible = true;
            fd.ColumnWidth = pageWidth;

            // Create the title paragraph for the page
            Paragraph pTitle = new Paragraph();
            pTitle.FontSize = 18;
            pTitle.Foreground = new SolidColorBrush(Colors.Black);
            pTitle.FontWeight = FontWeights.Bold;
            pTitle.Inlines.Add(new Run("Title of my document (will be cut off in XPS)"));
            fd.Blocks.Add(pTitle);

            Paragraph p = new Paragraph();
            p.FontSize = 12;
            p.Foreground = new SolidColorBrush(Colors.Black);
            p.FontWeight = FontWeights.Bold;
            p.Inlines.Add(new Run("This text should stretch across the entire width of the page. Let's see if it really does, though."));
            fd.Blocks.Add(p);


            // The caller gets a flow document with only the two paragraphs above.
            return fd;
        }

        private FixedDocument CreateFixedDocument(double pageWidth, double pageHeight)
        {
            FixedDocument doc = new FixedDocument();

            PageContent pageContentTotalBorder = new PageContent();
            // The whole document is this one summary page, wrapped in a PageContent through
            // IAddChild and then added to Pages.
            FixedPage pageRootTotalBorder = CreatePatientSummary(pageWidth, pageHeight);

            ((IAddChild)pageContentTotalBorder).AddChild(pageRootTotalBorder);
            doc.Pages.Add(pageContentTotalBorder);

            return doc;

        }


        private FixedPage CreatePatientSummary(double width, double height)
        {
            // Elements are placed at absolute offsets. Labels sit at x = 20 and values at x = 230,
            // and rows are mostly 14 units apart.
            FixedPage page = new FixedPage();
            page.Background = System.Windows.Media.Brushes.White;
            page.Width = width;
            page.Height = height;
            int pos1 = 20; //for column 1
            int pos2 = 230; //for column 2

            System.Windows.Controls.TextBlock tbhrs = new System.Windows.Controls.TextBlock();
            tbhrs.Text = "Patient Summary Receipt";
            tbhrs.FontSize = 24;
            tbhrs.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");
            System.Windows.Media.BrushConverter converter = new System.Windows.Media.BrushConverter();
            // BrushConverter turns the hex text into a brush, the same way XAML converts a color
            // string.
            tbhrs.Foreground = (System.Windows.Media.Brush)converter.ConvertFrom("#FF145E9D");
            double middle = width / 2;
            // The title's left edge starts at half the page width, so the title begins at the
            // center and is not centered. On an 816-wide page it starts at 408.
            FixedPage.SetLeft(tbhrs, middle);
            FixedPage.SetTop(tbhrs, 5);

            page.Children.Add(tbhrs);

            System.Windows.Controls.TextBlock tbdoc = createTextBlockBold("Date Completed: ", 12);
            FixedPage.SetLeft(tbdoc, pos1);
            FixedPage.SetTop(tbdoc, 40);
            page.Children.Add(tbdoc);

            // Shows today's date in the current culture's short format, not the assessment's date.
            System.Windows.Controls.TextBlock tbdocValue = createTextBlock(System.DateTime.Now.ToShortDateString(), 12);
            FixedPage.SetLeft(tbdocValue, pos2);
            FixedPage.SetTop(tbdocValue, 40);
            page.Children.Add(tbdocValue);

            // The patient is looked up by PatientId. All rows below the date appear only when
            // exactly one contact matches; zero or several matches print only the title and the
            // date.
            ContactRepository r = new ContactRepository();

            System.Collections.Generic.List<PIMdeV5.dalnetor.Model.Contact> contact;
            contact = r.FindById(Presenter.Assessment.PatientId);

            if (contact.Count == 1)
            {
                
                PIMdeV5.dalnetor.Model.Contact c = contact[0];

                System.Windows.Controls.TextBlock tbPatName = createTextBlockBold("Patients Name: ", 12);
                FixedPage.SetLeft(tbPatName, pos1);
                FixedPage.SetTop(tbPatName, 54);
                page.Children.Add(tbPatName);
                // The printed name comes from the assessment's FullName. The contact c supplies
                // only the address.
                System.Windows.Controls.TextBlock tbPatNameValue = createTextBlock(Presenter.Assessment.FullName, 12);
                FixedPage.SetLeft(tbPatNameValue, pos2);
                FixedPage.SetTop(tbPatNameValue, 54);
                page.Children.Add(tbPatNameValue);

                // createAddress fills rows from 67 down to 109 or 123, which the payer row at 150
                // clears in both cases.
                createAddress(page, c.Address, pos2);

                System.Windows.Controls.TextBlock tbPayer = createTextBlockBold("Payers Name: ", 12);
                FixedPage.SetLeft(tbPayer, pos1);
                FixedPage.SetTop(tbPayer, 150);
                page.Children.Add(tbPayer);

                System.Windows.Controls.TextBlock tbPayerValue = createTextBlock(Presenter.Assessment.PayerName, 12);
                FixedPage.SetLeft(tbPayerValue, pos2);
                FixedPage.SetTop(tbPayerValue, 150);
                page.Children.Add(tbPayerValue);

                System.Windows.Controls.TextBlock tbPayerId = createTextBlock("Payers Id: ", 12);
                FixedPage.SetLeft(tbPayerId, pos1);
                FixedPage.SetTop(tbPayerId, 164);
                page.Children.Add(tbPayerId);

                System.Windows.Controls.TextBlock tbPayerIdValue = createTextBlock(Presenter.Assessment.PayerId, 12);
                FixedPage.SetLeft(tbPayerIdValue, pos2);
                FixedPage.SetTop(tbPayerIdValue, 164);
                page.Children.Add(tbPayerIdValue);

                System.Windows.Controls.TextBlock tbDoctor = createTextBlockBold("Provider's Name: ", 12);
                FixedPage.SetLeft(tbDoctor, pos1);
                FixedPage.SetTop(tbDoctor, 182);
                page.Children.Add(tbDoctor);

                System.Windows.Controls.TextBlock tbDoctorValue = createTextBlock(Presenter.Assessment.Doctor, 12);
                FixedPage.SetLeft(tbDoctorValue, pos2);
                FixedPage.SetTop(tbDoctorValue, 182);
                page.Children.Add(tbDoctorValue);

                System.Windows.Controls.TextBlock tbDoctorNpi = createTextBlock("Provider's NPI: ", 12);
                FixedPage.SetLeft(tbDoctorNpi, pos1);
                FixedPage.SetTop(tbDoctorNpi, 196);
                page.Children.Add(tbDoctorNpi);
                System.Windows.Controls.TextBlock tbDoctorNpiValue = createTextBlock(Presenter.Assessment.DoctorNPI, 12);
                FixedPage.SetLeft(tbDoctorNpiValue, pos2);
                FixedPage.SetTop(tbDoctorNpiValue, 196);
                page.Children.Add(tbDoctorNpiValue);


                //horizontal line
                Border hr = new Border();
                // FindResource searches this view's resources and then the application's, and
                // throws if the key is missing. "as Style" gives null if the resource is of
                // another type.
                hr.Style = this.FindResource("PrintHrStyle") as Style;
                hr.Width = 350;
                hr.Height = 10;
                FixedPage.SetLeft(hr, pos1);
                FixedPage.SetTop(hr, 230);
                page.Children.Add(hr);

                System.Windows.Controls.TextBlock tbClaimNumber = createTextBlock("Claim Number: ", 12);
                FixedPage.SetLeft(tbClaimNumber, pos1);
                FixedPage.SetTop(tbClaimNumber, 244);
                page.Children.Add(tbClaimNumber);
                System.Windows.Controls.TextBlock tbClaimNumberValue = createTextBlock(Presenter.Assessment.ClaimNumber, 12);
                FixedPage.SetLeft(tbClaimNumberValue, pos2);
                FixedPage.SetTop(tbClaimNumberValue, 244);
                page.Children.Add(tbClaimNumberValue);

                //Claim Stats and Service Code
                System.Windows.Controls.TextBlock tbClaimStatus = createTextBlock("Claim Status: ", 12);
                FixedPage.SetLeft(tbClaimStatus, pos1);
                FixedPage.SetTop(tbClaimStatus, 258);
                page.Children.Add(tbClaimStatus);

                System.Windows.Controls.TextBlock tbClaimStatusValue = createTextBlock(Presenter.Assessment.ClaimStatus, 12);
                FixedPage.SetLeft(tbClaimStatusValue, pos2);
                FixedPage.SetTop(tbClaimStatusValue, 258);
                page.Children.Add(tbClaimStatusValue);

                System.Windows.Controls.TextBlock tbServiceCode = createTextBlock("Service Code: ", 12);
                FixedPage.SetLeft(tbServiceCode, pos1);
                FixedPage.SetTop(tbServiceCode, 272);
                page.Children.Add(tbServiceCode);
                System.Windows.Controls.TextBlock tbServiceCodeValue = createTextBlock(Presenter.Assessment.ServiceCode, 12);
                FixedPage.SetLeft(tbServiceCodeValue, pos2);
                FixedPage.SetTop(tbServiceCodeValue, 272);
                page.Children.Add(tbServiceCodeValue);

                //total border box
                GroupBox totalBorderBox = new GroupBox();
                // The box spans y = 298 to 436, around the amount rows at 320 through 404. Its
                // left edge at 15 sits just left of the label column at 20.
                FixedPage.SetLeft(totalBorderBox, 15);
                FixedPage.SetTop(totalBorderBox, 298);
                totalBorderBox.Width = 350;
                totalBorderBox.Height = 138;
                totalBorderBox.Header = "Invoice";
                Border bdrBilling = new Border();
                bdrBilling.Style = this.FindResource("billingBorder") as Style;
                TextBlock txtbloBilling = new TextBlock();
                txtbloBilling.Text = "Billing";
                bdrBilling.Child = txtbloBilling;
                // This replaces the "Invoice" header set above with a styled border holding
                // "Billing", because the later assignment wins.
                totalBorderBox.Header = bdrBilling;
                // Takes a copy of the on-screen billingGroupBox brush, so the printed frame
                // matches it without sharing the live brush object.
                totalBorderBox.BorderBrush = billingGroupBox.BorderBrush.CloneCurrentValue();

                
                System.Windows.Controls.TextBlock tbtotalBilled = createTextBlockBold("Total Billed", 12);
                FixedPage.SetLeft(tbtotalBilled, pos1);
                FixedPage.SetTop(tbtotalBilled, 320);
                page.Children.Add(tbtotalBilled);
                // Amounts are printed with plain ToString in the current culture, with no currency
                // formatting.
                System.Windows.Controls.TextBlock tbtotalBilledValue = createTextBlock(Presenter.Assessment.TotalBilled.ToString(), 12);
                FixedPage.SetLeft(tbtotalBilledValue, pos2);
                FixedPage.SetTop(tbtotalBilledValue, 320);
                page.Children.Add(tbtotalBilledValue);

                System.Windows.Controls.TextBlock tballowedAmt = createTextBlock("Allowed Amount", 12);
                FixedPage.SetLeft(tballowedAmt, pos1);
                FixedPage.SetTop(tballowedAmt, 334);
                page.Children.Add(tballowedAmt);

                System.Windows.Controls.TextBlock tballowedAmtValue = createTextBlock(Presenter.Assessment.AllowedAmount.ToString(), 12);
                FixedPage.SetLeft(tballowedAmtValue, pos2);
                FixedPage.SetTop(tballowedAmtValue, 334);
                page.Children.Add(tballowedAmtValue);

                System.Windows.Controls.TextBlock tbnonAmt = createTextBlock("Non-covered Amount", 12);
                FixedPage.SetLeft(tbnonAmt, pos1);
                FixedPage.SetTop(tbnonAmt, 348);
                page.Children.Add(tbnonAmt);

                System.Windows.Controls.TextBlock tbnonAmtValue = createTextBlock(Presenter.Assessment.NonCoveredAmount.ToString(), 12);
                FixedPage.SetLeft(tbnonAmtValue, pos2);
                FixedPage.SetTop(tbnonAmtValue, 348);
                page.Children.Add(tbnonAmtValue);

                System.Windows.Controls.TextBlock tbpaidAmt = createTextBlock("Amount Paid to Provider", 12);
                FixedPage.SetLeft(tbpaidAmt, pos1);
                FixedPage.SetTop(tbpaidAmt, 362);
                page.Children.Add(tbpaidAmt);

                System.Windows.Controls.TextBlock tbpaidAmtValue = createTextBlock(Presenter.Assessment.PaidToProvider.ToString(), 12);
                FixedPage.SetLeft(tbpaidAmtValue, pos2);
                FixedPage.SetTop(tbpaidAmtValue, 362);
                page.Children.Add(tbpaidAmtValue);

                System.Windows.Controls.TextBlock tbpatDed = createTextBlock("Patients Deductible", 12);
                FixedPage.SetLeft(tbpatDed, pos1);
                FixedPage.SetTop(tbpatDed, 376);
                page.Children.Add(tbpatDed);

                System.Windows.Controls.TextBlock tbpatDedValue = createTextBlock(Presenter.Assessment.PatientsDeductible.ToString(), 12);
                FixedPage.SetLeft(tbpatDedValue, pos2);
                FixedPage.SetTop(tbpatDedValue, 376);
                page.Children.Add(tbpatDedValue);

                System.Windows.Controls.TextBlock tbpatCostShre = createTextBlock("Patients Cost Share", 12);
                FixedPage.SetLeft(tbpatCostShre, pos1);
                FixedPage.SetTop(tbpatCostShre, 390);
                page.Children.Add(tbpatCostShre);

                System.Windows.Controls.TextBlock tbpatCostShreValue = createTextBlock(Presenter.Assessment.PatientsCostShare.ToString(), 12);
                FixedPage.SetLeft(tbpatCostShreValue, pos2);
                FixedPage.SetTop(tbpatCostShreValue, 390);
                page.Children.Add(tbpatCostShreValue);

                System.Windows.Controls.TextBlock tbpatCopayShre = createTextBlock("Patients Copay", 12);
                FixedPage.SetLeft(tbpatCopayShre, pos1);
                FixedPage.SetTop(tbpatCopayShre, 404);
                page.Children.Add(tbpatCopayShre);

                System.Windows.Controls.TextBlock tbpatCopayShreValue = createTextBlock(Presenter.Assessment.PatientsCopay.ToString(), 12);
                FixedPage.SetLeft(tbpatCopayShreValue, pos2);
                FixedPage.SetTop(tbpatCopayShreValue, 404);
                page.Children.Add(tbpatCopayShreValue);

                // Added after the amount rows, so in the page's drawing order it lies over them.
                page.Children.Add(totalBorderBox);
               

            } //end count of contact
           

            // 816 by 1056 units is 8.5 by 11 inches at 96 units per inch, and it is used whatever
            // width and height were passed in. Measure and Arrange lay out the code-built
            // elements, which are not in any visual tree, so they have sizes when printed.
            System.Windows.Size pageSize = new System.Windows.Size(816.0, 1056.0);
            page.Measure(pageSize);
            page.Arrange(new Rect(new System.Windows.Point(), pageSize));
            page.UpdateLayout();

            return page;
        }

        /// <summary>
        /// Writes the address lines at x = location, 14 units apart from y = 67. Without a second
        /// line the last row is at 109; with one, City, Province and PostalCode each move down 14
        /// and the last row is at 123.
        /// </summary>
        private void createAddress(FixedPage page, Address address, int location)
        {

            // Only an exactly empty Line2 takes the short layout; null or whitespace goes to the
            // second branch. The address itself must not be null.
            if (address.Line2 == "")
            {
                System.Windows.Controls.TextBlock tbaddress1Value = createTextBlock(address.Line1, 12);
                FixedPage.SetLeft(tbaddress1Value, location);
                FixedPage.SetTop(tbaddress1Value, 67);
                page.Children.Add(tbaddress1Value);
                System.Windows.Controls.TextBlock tbcityValue = createTextBlock(address.City, 12);
                FixedPage.SetLeft(tbcityValue, location);
                FixedPage.SetTop(tbcityValue, 81);
                page.Children.Add(tbcityValue);
                System.Windows.Controls.TextBlock tbprovinceValue = createTextBlock(address.Province, 12);
                FixedPage.SetLeft(tbprovinceValue, location);
                FixedPage.SetTop(tbprovinceValue, 95);
                page.Children.Add(tbprovinceValue);
                System.Windows.Controls.TextBlock tbpostalValue = createTextBlock(address.PostalCode, 12);
                FixedPage.SetLeft(tbpostalValue, location);
                FixedPage.SetTop(tbpostalValue, 109);
                page.Children.Add(tbpostalValue);

            }
            else
            {
                System.Windows.Controls.TextBlock tbaddress1Value = createTextBlock(address.Line1, 12);
                FixedPage.SetLeft(tbaddress1Value, location);
                FixedPage.SetTop(tbaddress1Value, 67);
                page.Children.Add(tbaddress1Value);
                System.Windows.Controls.TextBlock tbaddress2Value = createTextBlock(address.Line2, 12);
                FixedPage.SetLeft(tbaddress2Value, location);
                FixedPage.SetTop(tbaddress2Value, 81);
                page.Children.Add(tbaddress2Value);
                System.Windows.Controls.TextBlock tbcityValue = createTextBlock(address.City, 12);
                FixedPage.SetLeft(tbcityValue, location);
                FixedPage.SetTop(tbcityValue, 95);
                page.Children.Add(tbcityValue);
                System.Windows.Controls.TextBlock tbprovinceValue = createTextBlock(address.Province, 12);
                FixedPage.SetLeft(tbprovinceValue, location);
                FixedPage.SetTop(tbprovinceValue, 109);
                page.Children.Add(tbprovinceValue);
                System.Windows.Controls.TextBlock tbpostalValue = createTextBlock(address.PostalCode, 12);
                FixedPage.SetLeft(tbpostalValue, location);
                FixedPage.SetTop(tbpostalValue, 123);
                page.Children.Add(tbpostalValue);
            }
        }

        /// <summary>
        /// Plain text block in the same font as the page title, used for values and some labels.
        /// </summary>
        private System.Windows.Controls.TextBlock createTextBlock(String text, double size)
        {
            System.Windows.Controls.TextBlock tb = new System.Windows.Controls.TextBlock();
            tb.Text = text;
            tb.FontSize = size;

            tb.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");

            return tb;
        }

        /// <summary>
        /// Same as createTextBlock but bold, used for most row labels.
        /// </summary>
        private System.Windows.Controls.TextBlock createTextBlockBold(String text, double size)
        {
            System.Windows.Controls.TextBlock tb = new System.Windows.Controls.TextBlock();
            tb.Text = text;
            tb.FontSize = size;

            tb.FontFamily = new System.Windows.Media.FontFamily("Segoe UI");

            tb.FontWeight = FontWeights.Bold;

            return tb;
        }

        /// <summary>
        /// Prints the on-screen assessment group box as it is laid out on screen, not resized to
        /// the printable area.
        /// </summary>
        private void printReminder_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;

            Nullable<Boolean> print = printDialog.ShowDialog();
            if (print == true)
            {
                // Uses the same job title as Print_Click, so starttimes needs a selected item here
                // too.
                string title = searchContactBox.Text + " Assessment: " + start.ToString() + " " + starttimes.SelectedItem.ToString();

                printDialog.PrintVisual(assessmentGroupBox, title);
            }

        }

        /// <summary>
        /// Builds an appointment reminder email and opens it in Outlook. When exactly one contact
        /// matches PatientId, the greeting uses the contact's first and last name and the message
        /// goes to PrimaryEmail. Otherwise the name comes from the name box and the recipient is
        /// left blank.
        /// </summary>
        private void emailReminder_Click(object sender, RoutedEventArgs e)
        {
            ContactRepository r = new ContactRepository();
            System.Collections.Generic.List<PIMdeV5.dalnetor.Model.Contact> contact;
            contact = r.FindById(Presenter.Assessment.PatientId);
            if (contact.Count == 1)
            {

                PIMdeV5.dalnetor.Model.Contact c = contact[0];
                string name = c.FirstName + " " + c.LastName;
                // The appointment text is what the date picker and time list show, not the saved
                // Start, so unsaved edits appear in the email.
                string appointment = start.Text + " " + starttimes.Text;
                
                string strEmailContent = "<font face='Calibri'>Dear %name%, <BR /> Your appointment is booked for <STRONG>%date%</STRONG>. Thank you for using our services. <BR /><BR /> Regards</font>";

               

                StringBuilder mailBody = new StringBuilder(strEmailContent);
                // StringBuilder.Replace changes every occurrence, so each placeholder may appear
                // more than once in the template.
                mailBody.Replace("%name%", name);
                mailBody.Replace("%date%", appointment);


                // Starts or connects to Outlook through COM interop, so Outlook must be installed
                // for this to work.
                Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook.MailItem mail = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                mail.To = c.PrimaryEmail;
                mail.Subject = "Appointment Reminder";
                mail.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                mail.HTMLBody = mailBody.ToString();

                // Display(true) shows the message modally, so this handler returns only after the
                // user closes the message window.
                mail.Display(true);

            }
            else
            {

                // With no single matching contact, the greeting falls back to the text in the name
                // box.
                string name = searchContactBox.Text;
                string appointment = start.Text + " " + starttimes.Text;

                string strEmailContent = "<font face='Calibri'>Dear %name%, <BR /> Your appointment is booked for <STRONG>%date%</STRONG>. Thank you for using our services. <BR /><BR /> Regards</font>";



                StringBuilder mailBody = new StringBuilder(strEmailContent);
                mailBody.Replace("%name%", name);
                mailBody.Replace("%date%", appointment);


                Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                Microsoft.Office.Interop.Outlook.MailItem mail = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                // The recipient is left empty for the user to fill in within the open message.
                mail.To = "";
                mail.Subject = "Appointment Reminder";
                mail.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                mail.HTMLBody = mailBody.ToString();

                mail.Display(true);
            }
        }

    }

}
