/*
 * Keeps the patients, doctors and insurance companies in observable collections loaded from their
 * repositories at construction. Every open, save, delete and close request from the tab presenters
 * is routed through here. Opening an item builds a new edit presenter and view and hands them to
 * the shell's AddTab. Saves and deletes update the in-memory collection and the repository
 * together, and the list tabs read those same collections. Assessments have no such collection and
 * are read from their repository per patient when asked for.
 */
namespace PIMdeV5.dalnetor.Presenters
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using PIMdeV5.dalnetor.Model;
    using PIMdeV5.dalnetor.Model.Repository;
    using PIMdeV5.dalnetor.Views;

    /// <summary>
    /// The shell's DataContext. It owns the repositories and the Current collections that the side
    /// bar and list tabs show, and opens and closes the shell's tabs.
    /// </summary>
    public class ApplicationPresenter : PresenterBase<ContactShell>
    {
        /// <summary>
        /// Supplied by the caller, unlike the other three repositories, which this class builds
        /// itself.
        /// </summary>
        private readonly ContactRepository _contactRepository;
        private readonly DoctorRepository _doctorRepository = new DoctorRepository();
        private readonly InsuranceCompanyRepository _insuranceCompanyRepository = new InsuranceCompanyRepository();
        private readonly AssessmentRepository _assessmentRepository = new AssessmentRepository();
        /// <summary>
        /// Only the contacts collection is ever replaced, by Search; the doctor and insurance
        /// collections keep one instance for the presenter's life.
        /// </summary>
        private ObservableCollection<Contact> _currentContacts;
        private ObservableCollection<Doctor> _currentDoctors;
        private ObservableCollection<InsuranceCompany> _currentInsuranceCompanies;

        public ApplicationPresenter(ContactShell view, ContactRepository contactRepository)
            : base(view, null)
        {
            _contactRepository = contactRepository;
            // Each collection starts as a snapshot of its repository's FindAll; later changes come
            // only through the Save and Delete methods below.
            _currentContacts = new ObservableCollection<Contact>(_contactRepository.FindAll());
            _currentDoctors = new ObservableCollection<Doctor>(_doctorRepository.FindAll());
            _currentInsuranceCompanies = new ObservableCollection<InsuranceCompany>(_insuranceCompanyRepository.FindAll());
        }

        public ObservableCollection<Contact> CurrentContacts
        {
            get { return _currentContacts; }
            set
            {
                _currentContacts = value;
                // Raised because Search swaps in a new collection, and bindings held on the old
                // instance would otherwise keep showing it.
                OnPropertyChanged("CurrentContacts");
            }
        }

        public ObservableCollection<Doctor> CurrentDoctors
        {
            get { return _currentDoctors; }
        }

        public ObservableCollection<InsuranceCompany> CurrentInsuranceCompanies
        {
            get { return _currentInsuranceCompanies; }
        }

        /// <summary>
        /// Shows the patients whose "Last, First" starts with the text; empty text shows them all.
        /// </summary>
        public void Search(string criteria)
        {
            // Whatever FindByLookup returns becomes the new list; SaveContact and DeleteContact
            // then act on this filtered collection.
            CurrentContacts = new ObservableCollection<Contact>(_contactRepository.FindByLookup(criteria));
        }

        public void NewContact()
        {
            OpenContact(new Contact());
        }

        public void OpenContact(Contact contact)
        {
            // A null item opens no tab; NewContact never passes null because it makes a fresh
            // Contact.
            if (contact == null) return;
            View.AddTab(new EditContactPresenter(this, new EditContactView(), contact));
        }

        public void SaveContact(Contact contact)
        {
            // Contains uses Contact's Equals, so a contact already listed is not added twice; a
            // new one from NewContact joins the list on its first save.
            if (!CurrentContacts.Contains(contact))
                CurrentContacts.Add(contact);
            _contactRepository.Save(contact);
        }

        public void DeleteContact(Contact contact)
        {
            // The in-memory list goes first; Remove on an item that is not listed just returns
            // false, and the repository delete still runs.
            CurrentContacts.Remove(contact);
            _contactRepository.Delete(contact);
        }

        public void DisplayAllContacts()
        {
            View.AddTab(new ContactListPresenter(this, new ContactListView()));
        }

        public void NewDoctor()
        {
            OpenDoctor(new Doctor());
        }

        public void OpenDoctor(Doctor doctor)
        {
            if (doctor == null) return;
            View.AddTab(new EditDoctorPresenter(this, new EditDoctorView(), doctor));
        }

        public void SaveDoctor(Doctor doctor)
        {
            if (!CurrentDoctors.Contains(doctor))
                CurrentDoctors.Add(doctor);
            _doctorRepository.Save(doctor);
        }

        public void DeleteDoctor(Doctor doctor)
        {
            CurrentDoctors.Remove(doctor);
            _doctorRepository.Delete(doctor);
        }

        public void DisplayAllDoctors()
        {
            View.AddTab(new DoctorListPresenter(this, new DoctorListView()));
        }

        public void NewInsuranceCompany()
        {
            OpenInsuranceCompany(new InsuranceCompany());
        }

        public void OpenInsuranceCompany(InsuranceCompany insuranceCompany)
        {
            if (insuranceCompany == null) return;
            View.AddTab(new EditInsuranceCompanyPresenter(this, new EditInsuranceCompanyView(), insuranceCompany));
        }

        public void SaveInsuranceCompany(InsuranceCompany insuranceCompany)
        {
            if (!CurrentInsuranceCompanies.Contains(insuranceCompany))
                CurrentInsuranceCompanies.Add(insuranceCompany);
            _insuranceCompanyRepository.Save(insuranceCompany);
        }

        public void DeleteInsuranceCompany(InsuranceCompany insuranceCompany)
        {
            CurrentInsuranceCompanies.Remove(insuranceCompany);
            _insuranceCompanyRepository.Delete(insuranceCompany);
        }

        public void DisplayAllInsuranceCompanies()
        {
            View.AddTab(new InsuranceCompanyListPresenter(this, new InsuranceCompanyListView()));
        }

        public void OpenAssessment(Assessment assessment)
        {
            if (assessment == null) return;
            View.AddTab(new EditAssessmentPresenter(this, new EditAssessmentView(), assessment));
        }

        /// <summary>
        /// Assessments are saved straight to the repository, with no in-memory list to update.
        /// </summary>
        public void SaveAssessment(Assessment assessment)
        {
            _assessmentRepository.Save(assessment);
        }

        public void DeleteAssessment(Assessment assessment)
        {
            _assessmentRepository.Delete(assessment);
        }

        /// <summary>
        /// The assessments of one patient.
        /// </summary>
        public List<Assessment> FindAssessments(Guid contactId)
        {
            return _assessmentRepository.FindByContactId(contactId);
        }

        /// <summary>
        /// T is only needed to accept any PresenterBase; the shell receives the presenter itself.
        /// </summary>
        public void CloseTab<T>(PresenterBase<T> presenter)
        {
            View.RemoveTab(presenter);
        }
    }
}
