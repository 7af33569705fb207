/*
 * Edits the add-in's stored folder and scheduler settings and shows its registration state. The
 * constructor copies six settings into text boxes. The Loaded handler, which runs afterwards,
 * disables Save and reads the registration. Save becomes enabled again only when one of the boxes
 * changes. Save copies the six texts back into Settings.Default and closes the window, while
 * Cancel closes it without copying. The register and generate buttons pass through to the add-in's
 * reg object.
 */
using PIMdeV5;
using System.Windows;
using System.Windows.Navigation;
using PIMdeV5.dalnetor.License;

namespace PIMdeV5.dalnetor.Views
{
    public partial class SettingsWindow : System.Windows.Window
    {
        private DalneTor.PIM.PIMdeV5AddIn parent;

        public SettingsWindow(DalneTor.PIM.PIMdeV5AddIn _parent)
        {
            this.InitializeComponent();
            pstFile.Text = PIMdeV5.Properties.Settings.Default.pstFile;
            rootFolder.Text = PIMdeV5.Properties.Settings.Default.rootFolder;
            patientFolder.Text = PIMdeV5.Properties.Settings.Default.patientFolder;
            schedulerFolder.Text = PIMdeV5.Properties.Settings.Default.schedulerFolder;
            schedulerReasons.Text = PIMdeV5.Properties.Settings.Default.schedulerReasons;
            schedulerStatus.Text = PIMdeV5.Properties.Settings.Default.schedulerStatus;
            parent = _parent;
            Loaded += new RoutedEventHandler(SettingsWindow_Loaded);
        }

        void SettingsWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Disabling Save here, after the constructor has filled the boxes, keeps that initial
            // fill from leaving Save enabled.
            saveButton.IsEnabled = false;
            RegistrationAL rc = parent.reg;
            // load must run before strMsg and the status fields below are read.
            rc.load();

            // Any non-empty strMsg is treated as unregistered: the status, the unregistered style
            // and the title change, and both registration buttons stay enabled. Otherwise the
            // level and class are shown and both buttons are disabled.
            if (rc.strMsg != null && rc.strMsg.Length > 0)
            {
                regStatus.Text = rc.strStatus;
                clientStackPanel.Style = FindResource("UnregisteredBackgroundStyle") as Style;
                this.Title = "PIM (Unregistered)";
            }
            else
            {
                regStatus.Text = "Registered ("+rc.strRegisteredLevel+") "+rc.strLicenseClass;
                clientStackPanel.Style = FindResource("RegisteredBackgroundStyle") as Style;
                generateButton.IsEnabled = false;
                registerButton.IsEnabled = false;
            }
        }

        private void registerButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string reglibcode = regLiberationCode.Text;
                string msg = "";
                // The thank-you message follows whenever Register returns without throwing. Only a
                // SystemException leads to the error message.
                parent.reg.MyActiveLock.Register(reglibcode, ref msg);
                System.Windows.MessageBox.Show("Thank you for registering.", "Patient Information Management");

            }
            catch (System.SystemException)
            {
                System.Windows.MessageBox.Show("Registration Error. Please contact support", "Patient Information Management");
            }

        }

        private void generateButton_Click(object sender, RoutedEventArgs e)
        {
            regInstallCode.Text = parent.reg.generateInstallCode();
        }

        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // A null URI or an empty one is ignored. Otherwise the absolute URI goes to
            // Process.Start, and Handled stops the frame from navigating as well.
            if (e.Uri != null && !string.IsNullOrEmpty(e.Uri.OriginalString))
            {
                string webPage = e.Uri.AbsoluteUri;
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(webPage));
                e.Handled = true;
            }
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // Values go into the in-memory Settings.Default object in the same order they were
            // read in the constructor.
            PIMdeV5.Properties.Settings.Default.pstFile = pstFile.Text;
            PIMdeV5.Properties.Settings.Default.rootFolder = rootFolder.Text;
            PIMdeV5.Properties.Settings.Default.patientFolder = patientFolder.Text;
            PIMdeV5.Properties.Settings.Default.schedulerFolder = schedulerFolder.Text;
            PIMdeV5.Properties.Settings.Default.schedulerReasons = schedulerReasons.Text;
            PIMdeV5.Properties.Settings.Default.schedulerStatus = schedulerStatus.Text;
            Close();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each of the six TextChanged handlers does only this one thing.
        /// </summary>
        private void patientFolder_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            saveButton.IsEnabled = true;
        }

        private void pstFile_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            saveButton.IsEnabled = true;
        }

        private void rootFolder_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            saveButton.IsEnabled = true;
        }

        private void schedulerFolder_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            saveButton.IsEnabled = true;
        }

        private void schedulerReasons_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            saveButton.IsEnabled = true;
        }

        private void schedulerStatus_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            saveButton.IsEnabled = true;
        }
    }
}
