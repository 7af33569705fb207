/*
 * Keeps Assessment records in a binary state file and mirrors each one as an appointment in an
 * Outlook folder named by settings. The constructor loads the list. Save adds or replaces a
 * record, creates or updates its appointment, then rewrites the file; Delete removes both. Each
 * appointment is tied to its record through a systemId user property holding the record's Id,
 * which is how updates and deletes find it again. Queries run over the in-memory list only.
 */
namespace PIMdeV5.dalnetor.Model.Repository
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms;
    using System.Windows.Interop;

    // Outlook API
    using Microsoft.Office.Interop.Outlook;

    // PIMdeV5 properties
    using PIMdeV5.Properties;
    
    public class AssessmentRepository
    {
        /// <summary>
        /// In-memory copy of every assessment, filled by Deserialize in the constructor and written
        /// back whole after each change.
        /// </summary>
        private List<Assessment> _assessmentStore;
        private readonly string _stateFile;

        public AssessmentRepository()
        {
            // Resolves to a PIM subfolder of the user's documents folder, e.g.
            // ...\PIM\ContactManagerAssessment.state; nothing here creates that folder.
            _stateFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\PIM\", "ContactManagerAssessment.state");
            Deserialize();
        }

        public void Save(Assessment assessment)
        {
            // A record without an Id gets a fresh one here, so the lookup below treats it as new.
            if (assessment.Id == Guid.Empty)
            {
                assessment.Id = Guid.NewGuid();
            }
            // Matching is by Id only, so a different object carrying the same Id replaces the
            // stored one.
            int index = _assessmentStore.FindIndex(p => p.Id == assessment.Id);
            if (index < 0)
            {
                _assessmentStore.Add(assessment);
                createAppt(assessment);
            }
            else
            {
                _assessmentStore[index] = assessment;
                updateOLAssessment(assessment);
            }
            Serialize();
        }

        private void createAppt(Assessment assessment)
        {
            // Each Outlook operation starts its own Application and logs on to the MAPI namespace
            // with empty profile arguments before reaching the folder.
            Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
            NameSpace oNS = oApp.GetNamespace("MAPI");
            oNS.Logon("", "", Type.Missing, Type.Missing);
            oNS = null;

            string pimDirEntry = Settings.Default.rootFolder;
            string pimSubDir = Settings.Default.schedulerFolder;

            oNS = oApp.GetNamespace("MAPI");
            // Folders are looked up by display name: rootFolder among the top-level stores,
            // schedulerFolder inside it.
            MAPIFolder oFolder = oNS.Folders[pimDirEntry].Folders[pimSubDir];
            // The message class selects the custom Assessment appointment form, and the systemId
            // user property set below must exist on that form.
            AppointmentItem appointment = oFolder.Items.Add("IPM.Appointment.Assessment") as AppointmentItem;
            appointment.Start = assessment.Start;
            appointment.End = assessment.End;
            appointment.Subject = assessment.FullName + " (" + assessment.Reason + ") - " + assessment.Status;
            appointment.UserProperties["systemId"].Value = assessment.Id.ToString();
            appointment.Save();
        }

        public void updateOLAssessment(Assessment assessment)
        {
            Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
            NameSpace oNS = oApp.GetNamespace("MAPI");
            oNS.Logon("", "", Type.Missing, Type.Missing);
            oNS = null;

            string pimDirEntry = Settings.Default.rootFolder;
            string pimSubDir = Settings.Default.schedulerFolder;

            oNS = oApp.GetNamespace("MAPI");
            MAPIFolder oFolder = oNS.Folders[pimDirEntry].Folders[pimSubDir];

            string systemId = assessment.Id.ToString();
            // Finds the appointment whose systemId equals the record's Id; when none matches,
            // Outlook is left alone but the file is still saved.
            AppointmentItem appointment = (AppointmentItem)oFolder.Items.Find("[systemId] = '" + systemId + "'");
            if (appointment != null)
            {
                appointment.Start = assessment.Start;
                appointment.End = assessment.End;
                appointment.Subject = assessment.FullName + " (" + assessment.Reason + ") - " + assessment.Status;
                appointment.UserProperties["systemId"].Value = assessment.Id.ToString();
                appointment.Save();
            }
            Serialize();
        }

        /// <summary>
        /// Removes the Outlook appointment first, then the record from the list, then rewrites the
        /// state file.
        /// </summary>
        public void Delete(Assessment assessment)
        {
            Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
            NameSpace oNS = oApp.GetNamespace("MAPI");
            oNS.Logon("", "", Type.Missing, Type.Missing);
            oNS = null;

            string pimDirEntry = Settings.Default.rootFolder;
            string pimSubDir = Settings.Default.schedulerFolder;

            oNS = oApp.GetNamespace("MAPI");
            MAPIFolder oFolder = oNS.Folders[pimDirEntry].Folders[pimSubDir];

            string systemId = assessment.Id.ToString();
            AppointmentItem appointment = (AppointmentItem)oFolder.Items.Find("[systemId] = '" + systemId + "'");
            if (appointment != null)
            {
                appointment.Delete();
            }

            if (assessment != null)
                _assessmentStore.Remove(assessment);
            Serialize();
        }

        /// <summary>
        /// Case-insensitive prefix match on LookupName; e.g. "smi" matches both "Smith" and
        /// "SMITHERS".
        /// </summary>
        public List<Assessment> FindByLookup(string lookupName)
        {
            IEnumerable<Assessment> result =
                from c in _assessmentStore
                where c.LookupName.StartsWith(lookupName, StringComparison.OrdinalIgnoreCase)
                select c;
            return result.ToList();
        }

        public List<Assessment> FindById(Guid id)
        {
            IEnumerable<Assessment> result =
                from c in _assessmentStore
                where c.Id.Equals(id)
                select c;
            return result.ToList();
        }

        /// <summary>
        /// Returns every assessment whose PatientId equals the given contact Id, in stored order.
        /// </summary>
        public List<Assessment> FindByContactId(Guid id)
        {
            IEnumerable<Assessment> result =
                from c in _assessmentStore
                where c.PatientId.Equals(id)
                select c;
            return result.ToList();
        }
        public List<Assessment> FindAll()
        {
            // A new list, so callers can add or remove entries without touching the store; the
            // Assessment objects themselves are shared.
            return new List<Assessment>(_assessmentStore);
        }

        private void Serialize()
        {
            // The whole list is written as one BinaryFormatter graph from the start of the file.
            using (Stream stream = File.Open(_stateFile, FileMode.OpenOrCreate))
            {
                var binary = new BinaryFormatter();
                binary.Serialize(stream, _assessmentStore);
            }
        }

        private void Deserialize()
        {
            if (File.Exists(_stateFile))
            {
                using (Stream stream = File.Open(_stateFile, FileMode.Open))
                {
                    var binary = new BinaryFormatter();
                    // Type resolution while reading goes through the binder defined on
                    // InsuranceCompanyRepository.
                    binary.Binder = new InsuranceCompanyRepository.StateFileBinder();
                    _assessmentStore = (List<Assessment>)binary.Deserialize(stream);
                }
            }
            else
            {
                // With no state file the store starts empty; the file first appears when a save or
                // delete writes it.
                _assessmentStore = new List<Assessment>();
            }
        }
    }
}
