/*
 * Holds one contact record: names, phones, emails, an Address, health target ranges, and payer,
 * doctor and insuree details. Every property setter stores its value and then raises
 * PropertyChanged through Notifier, so bound controls refresh. FirstName and LastName also
 * announce LookupName, which is computed from both. LookupName feeds ToString and the cached
 * KeywordStrings used for searching. Identity is the Id alone, for both Equals and GetHashCode.
 * The IDataErrorInfo indexer reports a missing first name, last name or date of birth to the
 * binding engine.
 */
namespace PIMdeV5.dalnetor.Model
{
    using System;
    using System.ComponentModel;
    using PIMdeV5.dalnetor;

    ///<summary>
    ///Represents a contact.
    ///</summary>
    [Serializable]
    public class Contact : Notifier, IDataErrorInfo
    {
        /// <summary>
        /// Starts as a new Address rather than null, so Address members can be read straight away;
        /// the Address setter still accepts null.
        /// </summary>
        private Address _address = new Address();
        private string _cellPhone;
        /// <summary>
        /// Date of birth is kept as free text, not a DateTime; the only check on it is the
        /// non-empty test in the validation indexer.
        /// </summary>
        private string _dateOfBirth;
        private string _diabetic;
        private string _emergencyContact;
        private string _emergencyContactTelephone;
        private string _firstName;
        /// <summary>
        /// Guid.Empty until assigned, and Equals compares only Id, so any two contacts that were
        /// never given an Id count as equal.
        /// </summary>
        private Guid _id = Guid.Empty;
        private string _homePhone;
        private string _gender;
        private string _insuranceNumber;
        private string _imagePath;
        private string _jobTitle;
        private string _lastName;
        private string _maritalStatus;
        private string _officePhone;
        private string _organization;
        private string _primaryEmail;
        private string _secondaryEmail;
        //Health related fields
        
        private double? _bodyMassRange;
        /// <summary>
        /// Health targets are nullable, so null means no value has been set, which differs from
        /// zero; each Min and Max pair is stored independently and nothing in this class compares
        /// them.
        /// </summary>
        private double? _bodyMassTarget;
        private int? _pulseMin;
        private int? _pulseMax;
        private int? _bloodPressureSystolicMin;
        private int? _bloodPressureSystolicMax;
        private int? _bloodPressureDiastolicMin;
        private int? _bloodPressureDiastolicMax;

        //Interoperability
        public string _payerName;
        /// <summary>
        /// These fields are public, so code that writes them directly skips the matching properties
        /// and raises no PropertyChanged; bound views then keep showing the old value.
        /// </summary>
        public string _payerId;
        public string _doctorFirstName;
        public string _doctorLastName;
        /// <summary>
        /// Only this field in the group is private and reached solely through Doctor; it is
        /// separate from the doctor first and last name fields, and nothing keeps them in step.
        /// </summary>
        private string _doctor;
        public string _doctorNPI;
        public string _insureeMemberId;
        public string _insureeGroupId;

        ///<summary>
        ///Default Contructor.
        ///</summary>
        public Contact()
        {
        }

        ///<summary>
        ///Gets or sets an identifier.
        ///</summary>
        public Guid Id
        {
            get { return _id; }
            set
            {
                // Setters assign and notify without comparing to the old value, so writing the
                // same value again still raises PropertyChanged.
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        ///<summary>
        ///Gets or sets an image path.
        ///</summary>
        public string ImagePath
        {
            get { return _imagePath; }
            set
            {
                _imagePath = value;
                OnPropertyChanged("ImagePath");
            }
        }

        ///<summary>
        ///Gets or sets the first name.
        ///</summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                OnPropertyChanged("FirstName");
                // LookupName has no setter of its own, so the name setters raise its change
                // notice; without it, anything bound to LookupName would keep showing stale text.
                OnPropertyChanged("LookupName");
            }
        }

        ///<summary>
        ///Gets or sets the last name.
        ///</summary>
        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                OnPropertyChanged("LastName");
                // Same LookupName notice as in FirstName, since the last name is the first part of
                // it.
                OnPropertyChanged("LookupName");
            }
        }

        ///<summary>
        ///Gets or sets the date of birth.
        ///</summary>
        public string DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                _dateOfBirth = value;
                OnPropertyChanged("DateOfBirth");
            }
        }

        ///<summary>
        ///Gets or sets the gender.
        ///</summary>
        public string Gender
        {
            get { return _gender; }
            set
            {
                _gender = value;
                OnPropertyChanged("Gender");
            }
        }

        ///<summary>
        ///Gets or sets the diabetic status.
        ///</summary>
        public string Diabetic
        {
            get { return _diabetic; }
            set
            {
                _diabetic = value;
                OnPropertyChanged("Diabetic");
            }
        }

        ///<summary>
        ///Gets or sets the marital status.
        ///</summary>
        public string MaritalStatus
        {
            get { return _maritalStatus; }
            set
            {
                _maritalStatus = value;
                OnPropertyChanged("MaritalStatus");
            }
        }

        ///<summary>
        ///Gets or sets the insurance number.
        ///</summary>
        public string InsuranceNumber
        {
            get { return _insuranceNumber; }
            set
            {
                _insuranceNumber = value;
                OnPropertyChanged("InsuranceNumber");
            }
        }

        ///<summary>
        ///Gets or sets the doctor.
        ///</summary>
        public string Doctor
        {
            get { return _doctor; }
            set
            {
                _doctor = value;
                OnPropertyChanged("Doctor");
            }
        }

        ///<summary>
        ///Gets or sets the emergency contact.
        ///</summary>
        public string EmergencyContact
        {
            get { return _emergencyContact; }
            set
            {
                _emergencyContact = value;
                OnPropertyChanged("EmergencyContact");
            }
        }

        ///<summary>
        ///Gets or sets the emergency Contact telephone.
        ///</summary>
        public string EmergencyContactTelephone
        {
            get { return _emergencyContactTelephone; }
            set
            {
                _emergencyContactTelephone = value;
                OnPropertyChanged("EmergencyContactTelephone");
            }
        }

        ///<summary>
        ///Gets or sets the organization name.
        ///</summary>
        public string Organization
        {
            get { return _organization; }
            set
            {
                _organization = value;
                OnPropertyChanged("Organization");
            }
        }

        ///<summary>
        ///Gets or sets the job title.
        ///</summary>
        public string JobTitle
        {
            get { return _jobTitle; }
            set
            {
                _jobTitle = value;
                OnPropertyChanged("JobTitle");
            }
        }

        ///<summary>
        ///Gets or sets the Office Phone number.
        ///</summary>
        public string OfficePhone
        {
            get { return _officePhone; }
            set
            {
                _officePhone = value;
                OnPropertyChanged("OfficePhone");
            }
        }

        ///<summary>
        ///Gets or sets the Cell Phone number.
        ///</summary>
        public string CellPhone
        {
            get { return _cellPhone; }
            set
            {
                _cellPhone = value;
                OnPropertyChanged("CellPhone");
            }
        }

        ///<summary>
        ///Gets or sets the Home Phone number.
        ///</summary>
        public string HomePhone
        {
            get { return _homePhone; }
            set
            {
                _homePhone = value;
                OnPropertyChanged("HomePhone");
            }
        }

        ///<summary>
        ///Gets or sets the primary email address.
        ///</summary>
        public string PrimaryEmail
        {
            get { return _primaryEmail; }
            set
            {
                _primaryEmail = value;
                OnPropertyChanged("PrimaryEmail");
            }
        }

        ///<summary>
        ///Gets or sets the secondary email address.
        ///</summary>
        public string SecondaryEmail
        {
            get { return _secondaryEmail; }
            set
            {
                _secondaryEmail = value;
                OnPropertyChanged("SecondaryEmail");
            }
        }

        ///<summary>
        ///Gets or sets the address.
        ///</summary>
        public Address Address
        {
            get { return _address; }
            set
            {
                // Replacing the whole Address object raises only Address; changes made inside the
                // current Address are not reported by this class.
                _address = value;
                OnPropertyChanged("Address");
            }
        }
        public double? BodyMassTarget
        {
            get { return _bodyMassTarget; }
            set
            {
                _bodyMassTarget = value;
                OnPropertyChanged("BodyMassTarget");
            }
        }

        public double? BodyMassRange
        {
            get { return _bodyMassRange; }
            set
            {
                _bodyMassRange = value;
                OnPropertyChanged("BodyMassRange");
            }
        }
        /// <summary>
        /// A pulse range is kept as two nullable ints, and either bound may be null on its own.
        /// </summary>
        public int? PulseMin
        {
            get { return _pulseMin; }
            set
            {
                _pulseMin = value;
                OnPropertyChanged("PulseMin");
            }
        }

        public int? PulseMax
        {
            get { return _pulseMax; }
            set
            {
                _pulseMax = value;
                OnPropertyChanged("PulseMax");
            }
        }
        public int? BloodPressureSystolicMin
        {
            get { return _bloodPressureSystolicMin; }
            set
            {
                _bloodPressureSystolicMin = value;
                OnPropertyChanged("BloodPressureSystolicMin");
            }
        }

        public int? BloodPressureSystolicMax
        {
            get { return _bloodPressureSystolicMax; }
            set
            {
                _bloodPressureSystolicMax = value;
                OnPropertyChanged("BloodPressureSystolicMax");
            }
        }
        public int? BloodPressureDiastolicMin
        {
            get { return _bloodPressureDiastolicMin; }
            set
            {
                _bloodPressureDiastolicMin = value;
                OnPropertyChanged("BloodPressureDiastolicMin");
            }
        }

        public int? BloodPressureDiastolicMax
        {
            get { return _bloodPressureDiastolicMax; }
            set
            {
                _bloodPressureDiastolicMax = value;
                OnPropertyChanged("BloodPressureDiastolicMax");
            }
        }

        /// <summary>
        /// PayerName and the properties after it wrap the public fields declared under
        /// Interoperability; only writes made through these properties notify bindings.
        /// </summary>
        public string PayerName
        {
            get { return _payerName; }
            set
            {
                _payerName = value;
                OnPropertyChanged("PayerName");
            }
        }
        public string PayerId
        {
            get { return _payerId; }
            set
            {
                _payerId = value;
                OnPropertyChanged("PayerId");
            }
        }

    public string DoctorFirstName
    {
        get { return _doctorFirstName; }
        set
        {
            _doctorFirstName = value;
            OnPropertyChanged("DoctorFirstName");
        }
    }

    public string DoctorLastName
    {
        get { return _doctorLastName; }
        set
        {
            _doctorLastName = value;
            OnPropertyChanged("DoctorLastName");
        }
    }

    public string DoctorNPI
        {
        get { return _doctorNPI; }
        set
        {
            _doctorNPI = value;
            OnPropertyChanged("DoctorNPI");
        }
    }

    public string InsureeMemberId
        {
        get { return _insureeMemberId; }
        set
        {
            _insureeMemberId = value;
            OnPropertyChanged("InsureeMemberId");
        }
    }

    public string InsureeGroupId
        {
        get { return _insureeGroupId; }
        set
        {
            _insureeGroupId = value;
            OnPropertyChanged("InsureeGroupId");
        }
    }

    /// <summary>
    /// Cached on first read, and built again when the LookupName has changed since.
    /// </summary>
    private string[] keywordStrings;
        ///<summary>
        ///Gets keywords to be used for searching purposes.
        ///</summary>
        public string[] KeywordStrings
        {
            get
            {
                // Rebuilds when nothing is cached yet or when the cached keyword no longer equals
                // the current LookupName, compared by string value. For example, after LastName
                // changes from Lee to Li, the next read builds a new array holding "Li, Ann".
                // Otherwise the same array instance is returned on every read, so a caller that
                // edits it changes the cache.
                if (keywordStrings == null || keywordStrings[0] != LookupName)
                {
                    // One-element array holding the lookup name; index 0 is what the check above
                    // compares.
                    keywordStrings = new[]
                        {
                            LookupName
                        };
                }
                return keywordStrings;
            }
        }

        ///<summary>
        ///Provides a "LastName, FirstName" value.  Useful for locating and searching purposes.
        ///</summary>
        public string LookupName
        {
            // string.Format writes null arguments as empty text, so FirstName Ann and LastName Lee
            // give "Lee, Ann", and two unset names give ", " rather than throwing. A new string is
            // built on each read.
            get { return string.Format("{0}, {1}", _lastName, _firstName); }
        }

        ///<summary>
        ///Overridden ToString()
        ///</summary>
        ///<returns></returns>
        public override string ToString()
        {
            // Lists that show a contact without an item template display this "LastName,
            // FirstName" text.
            return LookupName;
        }

        ///<summary>
        ///Overridden Equals
        ///</summary>
        ///<param name="obj"></param>
        ///<returns></returns>
        public override bool Equals(object obj)
        {
            // Any object that is not a Contact, including null, compares unequal; names and all
            // other fields are ignored.
            var contact = obj as Contact;
            return contact != null
                   && contact.Id == Id;
        }

        /// <summary>
        /// The hash follows Id so it agrees with Equals; changing Id while the contact sits in a
        /// hash-based collection leaves it under the wrong hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #region InotifyDataError Members
        /// <summary>
        /// The binding engine calls this with a property name. It returns a message for FirstName,
        /// LastName or DateOfBirth when that value is null or empty, and null otherwise, including
        /// for any other name. The checks are separate ifs, but the names are distinct, so at most
        /// one of them sets result.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;
                if (columnName == "FirstName")
                {
                    if (string.IsNullOrEmpty(FirstName))
                        result = "Please enter a First Name";
                }

                if (columnName == "LastName")
                {
                    if (string.IsNullOrEmpty(LastName))
                        result = "Please enter a Last Name";
                }

                if (columnName == "DateOfBirth")
                {
                    if (string.IsNullOrEmpty(DateOfBirth))
                        result = "Please enter a Date of Birth";
                }

                return result;
            }
        }
        /// <summary>
        /// The object-level error is always null; all validation is per property through the
        /// indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }
        #endregion

    }
}
