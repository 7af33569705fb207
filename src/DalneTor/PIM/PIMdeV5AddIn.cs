namespace DalneTor.PIM
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Outlook;
    using PIMdeV5.dalnetor.License;
    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Model.Repository;
    using PIMdeV5.dalnetor.Presenters;
    using PIMdeV5.dalnetor.Views;
    using PIMdeV5.Properties;

    /// <summary>
    /// The add-in Outlook loads: it attaches the PIM data file, adds the PIM and Settings buttons,
    /// and shows a PIM appointment or patient contact opened in Outlook in the PIM window.
    /// </summary>
    public sealed partial class PIMdeV5AddIn
    {
        public RegistrationAL reg;

        /// <summary>
        /// The PIM items opened in Outlook whose Open event is hooked; null when none is.
        /// </summary>
        public AppointmentItem apptItem;
        public ContactItem contactItem;

        private MAPIFolder pimRoot;
        private Inspectors inspectors;
        private CommandBarButton pimButton;
        private CommandBarButton settingsButton;

        public void Startup()
        {
            reg = new RegistrationAL();

            // The repositories keep their state files in Documents\PIM and never make it.
            string pimDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PIM");
            Directory.CreateDirectory(pimDir);

            NameSpace oNS = Application.GetNamespace("MAPI");
            oNS.AddStoreEx(Path.Combine(pimDir, Settings.Default.pstFile), OlStoreType.olStoreDefault);
            pimRoot = oNS.Folders[Settings.Default.rootFolder];
            addFolder(pimRoot, Settings.Default.patientFolder);
            addFolder(pimRoot, Settings.Default.schedulerFolder);

            inspectors = Application.Inspectors;
            inspectors.NewInspector += Inspectors_NewInspector;

            CommandBar bar = Application.ActiveExplorer().CommandBars.Add("PIM", Type.Missing, false, true);
            pimButton = addButton(bar, "PIM");
            pimButton.Click += PimButton_Click;
            settingsButton = addButton(bar, "Settings");
            settingsButton.Click += SettingsButton_Click;
            bar.Visible = true;
        }

        public void Shutdown()
        {
            // What the Settings window changed is in force from the next start.
            Settings.Default.Save();
            inspectors.NewInspector -= Inspectors_NewInspector;
            Application.GetNamespace("MAPI").RemoveStore(pimRoot);
        }

        private static void addFolder(MAPIFolder parent, string name)
        {
            try
            {
                MAPIFolder existing = parent.Folders[name];
            }
            catch (COMException)
            {
                // Outlook answers a missing folder with a COMException.
                parent.Folders.Add(name, Type.Missing);
            }
        }

        private static CommandBarButton addButton(CommandBar bar, string caption)
        {
            CommandBarButton button = (CommandBarButton)bar.Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            button.Caption = caption;
            return button;
        }

        private void PimButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            new ContactShell(this).Show();
        }

        private void SettingsButton_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            new SettingsWindow(this).Show();
        }

        /// <summary>
        /// Watches an appointment or contact that carries a systemId, that is a PIM record; any
        /// other item is left to Outlook. The add-in holds one appointment and one contact at a
        /// time, so the one held before is unhooked first.
        /// </summary>
        private void Inspectors_NewInspector(Inspector Inspector)
        {
            AppointmentItem appointment = Inspector.CurrentItem as AppointmentItem;
            if (appointment != null && systemId(appointment.UserProperties) != null)
            {
                if (apptItem != null)
                    apptItem.Open -= ApptItem_Open;
                apptItem = appointment;
                apptItem.Open += ApptItem_Open;
            }
            ContactItem contact = Inspector.CurrentItem as ContactItem;
            if (contact != null && systemId(contact.UserProperties) != null)
            {
                if (contactItem != null)
                    contactItem.Open -= ContactItem_Open;
                contactItem = contact;
                contactItem.Open += ContactItem_Open;
            }
        }

        private static string systemId(UserProperties properties)
        {
            UserProperty property = properties["systemId"];
            return property == null ? null : (string)property.Value;
        }

        /// <summary>
        /// Shows the assessment in the PIM window instead of Outlook's form.
        /// </summary>
        private void ApptItem_Open(ref bool Cancel)
        {
            List<Assessment> found = new AssessmentRepository().FindById(new Guid(systemId(apptItem.UserProperties)));
            if (found.Count == 0) return;
            Cancel = true;
            ContactShell shell = new ContactShell(this);
            ((ApplicationPresenter)shell.DataContext).OpenAssessment(found[0]);
            shell.Show();
        }

        /// <summary>
        /// Shows the patient in the PIM window instead of Outlook's form.
        /// </summary>
        private void ContactItem_Open(ref bool Cancel)
        {
            List<Contact> found = new ContactRepository().FindById(new Guid(systemId(contactItem.UserProperties)));
            if (found.Count == 0) return;
            Cancel = true;
            ContactShell shell = new ContactShell(this);
            ((ApplicationPresenter)shell.DataContext).OpenContact(found[0]);
            shell.Show();
        }

        /// <summary>
        /// Unhooks the watched items' Open events; ContactShell calls it when it closes.
        /// </summary>
        public void removeEvents()
        {
            if (apptItem != null)
                apptItem.Open -= ApptItem_Open;
            if (contactItem != null)
                contactItem.Open -= ContactItem_Open;
            apptItem = null;
            contactItem = null;
        }
    }
}
