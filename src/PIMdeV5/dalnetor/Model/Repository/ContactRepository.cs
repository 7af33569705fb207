namespace PIMdeV5.dalnetor.Model.Repository
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;

    // Outlook API
    using Microsoft.Office.Interop.Outlook;

    // PIMdeV5 properties
    using PIMdeV5.Properties;

    /// <summary>
    /// Keeps patients in a list persisted with BinaryFormatter. Each one is mirrored as an Outlook
    /// contact in the rootFolder/patientFolder folder and linked by its Id in the systemId user
    /// property.
    /// </summary>
    public class ContactRepository
    {
        private List<Contact> _contactStore;
        private readonly string _stateFile;

        public ContactRepository()
        {
            // Uses the user's Documents folder. The PIM subfolder must already exist for Serialize
            // to open the file.
            _stateFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\PIM\", "ContactManager.state");
            Deserialize();
        }

        public void Save(Contact contact)
        {
            // An empty Id marks a new contact, which is then added rather than replaced.
            if (contact.Id == Guid.Empty)
            {
                contact.Id = Guid.NewGuid();
            }
            int index = _contactStore.FindIndex(p => p.Id == contact.Id);
            if (index < 0)
            {
                _contactStore.Add(contact);
            }
            else
            {
                _contactStore[index] = contact;
            }
            saveOLContact(contact);
            Serialize();
        }

        /// <summary>
        /// Updates the Outlook contact whose systemId is the contact's Id, or makes one.
        /// </summary>
        private void saveOLContact(Contact contact)
        {
            MAPIFolder oFolder = patientFolder();
            ContactItem item = (ContactItem)oFolder.Items.Find("[systemId] = '" + contact.Id + "'");
            if (item == null)
            {
                item = (ContactItem)oFolder.Items.Add("IPM.Contact");
                item.UserProperties["systemId"].Value = contact.Id.ToString();
            }
            item.FirstName = contact.FirstName;
            item.LastName = contact.LastName;
            item.Email1Address = contact.PrimaryEmail;
            item.Save();
        }

        public void Delete(Contact contact)
        {
            ContactItem item = (ContactItem)patientFolder().Items.Find("[systemId] = '" + contact.Id + "'");
            if (item != null)
            {
                item.Delete();
            }
            _contactStore.Remove(contact);
            Serialize();
        }

        /// <summary>
        /// The folder named by the rootFolder and patientFolder settings; both must exist in Outlook.
        /// </summary>
        private static MAPIFolder patientFolder()
        {
            Microsoft.Office.Interop.Outlook.Application oApp = new Microsoft.Office.Interop.Outlook.Application();
            NameSpace oNS = oApp.GetNamespace("MAPI");
            oNS.Logon("", "", Type.Missing, Type.Missing);
            return oNS.Folders[Settings.Default.rootFolder].Folders[Settings.Default.patientFolder];
        }

        public List<Contact> FindByLookup(string lookupName)
        {
            // Prefix match on "Last, First" that ignores case. An empty lookup returns every contact.
            IEnumerable<Contact> result =
                from c in _contactStore
                where c.LookupName.StartsWith(lookupName, StringComparison.OrdinalIgnoreCase)
                select c;
            return result.ToList();
        }

        public List<Contact> FindById(Guid id)
        {
            IEnumerable<Contact> result =
                from c in _contactStore
                where c.Id.Equals(id)
                select c;
            return result.ToList();
        }

        public List<Contact> FindAll()
        {
            // Returns a copy, so callers cannot add to or remove from the store.
            return new List<Contact>(_contactStore);
        }

        private void Serialize()
        {
            using (Stream stream = File.Open(_stateFile, FileMode.OpenOrCreate))
            {
                var binary = new BinaryFormatter();
                binary.Serialize(stream, _contactStore);
            }
        }

        private void Deserialize()
        {
            // With no state file, the store starts empty.
            if (File.Exists(_stateFile))
            {
                using (Stream stream = File.Open(_stateFile, FileMode.Open))
                {
                    var binary = new BinaryFormatter();
                    binary.Binder = new InsuranceCompanyRepository.StateFileBinder();
                    _contactStore = (List<Contact>)binary.Deserialize(stream);
                }
            }
            else
            {
                _contactStore = new List<Contact>();
            }
        }
    }
}
