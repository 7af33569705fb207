/*
 * Holds one appointment's data for binding: patient identity and contacts, the time slot and visit
 * text, vital signs, and claim and payment figures. Every property setter stores the value in its
 * backing field and then raises a change notification through OnPropertyChanged from Notifier, so
 * bound views refresh. FirstName, LastName, FullName and Reason also raise LookupName, which joins
 * FullName and Reason and is what ToString shows. Equals and GetHashCode rest on Id alone. The
 * IDataErrorInfo members report no errors for any property.
 */
using System;
using System.ComponentModel;

namespace PIMdeV5.dalnetor.Model
{
    /// <summary>
    /// Marked serializable so instances can go through binary serialization; every field type
    /// declared here (Guid, DateTime, string, int?) is serializable, and any field added must be as
    /// well.
    /// </summary>
    [Serializable]
    public class Assessment : Notifier, IDataErrorInfo
    {
        /// <summary>
        /// Both ids start as Guid.Empty; Equals and GetHashCode use _id, so all assessments whose
        /// Id was never set compare equal to each other.
        /// </summary>
        Guid _id = Guid.Empty;
        Guid _patientId = Guid.Empty;
        string _firstName;
        string _lastName;
        string _dateOfBirth;
        string _doctor;
        string _emergencyContact;
        string _emergencyContactTelephone;
        string _officePhone;
        string _cellPhone;
        string _homePhone;
        /// <summary>
        /// From here on the fields are public, so code that writes them directly, for example
        /// _start, skips OnPropertyChanged and bound views are not told of the change.
        /// </summary>
        public DateTime _start;
		public DateTime _end;
        public string _subject;
        public string _duration;
        public string _reason;
        public string _status;
        public string _fullName;
        public string _height;
        public string _weight;
        public string _medication;
        public string _doctorsAdvice;
        public string _bloodpressure;
        /// <summary>
        /// Vital signs are nullable so that a reading not taken stays null rather than showing as
        /// zero.
        /// </summary>
        int? _pulse;
        int? _bloodPressureSystolic;
        int? _bloodPressureDiastolic;
        int? _bloodOxygen;

        /// <summary>
        /// Payer, doctor and claim identifiers and codes are kept as strings, so leading zeros and
        /// letters in them are kept as entered.
        /// </summary>
        public string _payerName;
        public string _payerId;
        public string _doctorFirstName;
        public string _doctorLastName;
        public string _doctorNPI;
        public string _insureeMemberId;
        public string _insureeGroupId;
        public string _claimNumber;
        public string _claimStatus;
        public string _serviceCode;
        /// <summary>
        /// Money amounts are whole-number int? values: null means not filled in, and a fractional
        /// part cannot be stored in these fields.
        /// </summary>
        int? _totalBilled;
        int? _allowedAmount;
        int? _nonCoveredAmount;
        int? _providerForPaid;
        int? _patientsDeductible;
        int? _patientsCostShare;
        int? _patientsCopay;

        /// <summary>
        /// Leaves every field at its default: ids Guid.Empty, Start and End DateTime.MinValue,
        /// strings and nullable numbers null.
        /// </summary>
        public Assessment() { }

        /// <summary>
        /// Goes through the Start and End properties so notifications for both are raised; nothing
        /// checks that end comes after start.
        /// </summary>
        public Assessment(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// Key used by Equals and GetHashCode; changing it on an instance already held in a
        /// hash-based collection leaves it filed under its old hash.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        public Guid PatientId
        {
            get { return _patientId; }
            set
            {
                _patientId = value;
                OnPropertyChanged("PatientId");
            }
        }

        /// <summary>
        /// Raises LookupName as well, so anything bound to LookupName re-reads it when the first
        /// name changes.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                OnPropertyChanged("FirstName");
                OnPropertyChanged("LookupName");
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                OnPropertyChanged("LastName");
                OnPropertyChanged("LookupName");
            }
        }

        /// <summary>
        /// Date of birth is free text; no parsing or format check happens here.
        /// </summary>
        public string DateOfBirth
        {
            get { return _dateOfBirth; }
            set
            {
                _dateOfBirth = value;
                OnPropertyChanged("DateOfBirth");
            }
        }
        
        public string Doctor
        {
            get { return _doctor; }
            set
            {
                _doctor = value;
                OnPropertyChanged("Doctor");
            }
        }

        public string EmergencyContact
        {
            get { return _emergencyContact; }
            set
            {
                _emergencyContact = value;
                OnPropertyChanged("EmergencyContact");
            }
        }

        public string EmergencyContactTelephone
        {
            get { return _emergencyContactTelephone; }
            set
            {
                _emergencyContactTelephone = value;
                OnPropertyChanged("EmergencyContactTelephone");
            }
        }

        public string OfficePhone
        {
            get { return _officePhone; }
            set
            {
                _officePhone = value;
                OnPropertyChanged("OfficePhone");
            }
        }

        public string CellPhone
        {
            get { return _cellPhone; }
            set
            {
                _cellPhone = value;
                OnPropertyChanged("CellPhone");
            }
        }

        public string HomePhone
        {
            get { return _homePhone; }
            set
            {
                _homePhone = value;
                OnPropertyChanged("HomePhone");
            }
        }

        /// <summary>
        /// Start and End take any DateTime; no ordering or DateTimeKind check between them is done
        /// here.
        /// </summary>
        public DateTime Start
        {
            get { return _start; }
            set { _start = value;
                OnPropertyChanged("Start");
            }
        }

        public DateTime End
        {
            get { return _end; }
            set { _end = value;
            OnPropertyChanged("End");
            }
        }

        public string Subject
        {
            get{return _subject; }
            set
            {
                _subject = value;
                OnPropertyChanged("Subject");
            }
        }

        /// <summary>
        /// Reason feeds the second half of LookupName, so its setter raises that name too.
        /// </summary>
        public string Reason
        {
            get { return _reason; }
            set
            {
                _reason = value;
                OnPropertyChanged("Reason");
                OnPropertyChanged("LookupName");
            }
        }
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// FullName is stored as given, not built from FirstName and LastName; it forms the first
        /// half of LookupName.
        /// </summary>
        public string FullName
        {
            get
            {
                return _fullName;
            }
            set
            {
                _fullName = value;
                OnPropertyChanged("FullName");
                OnPropertyChanged("LookupName");
            }
        }


         /// <summary>
         /// Height, Weight, Medication, DoctorsAdvice and BloodPressure are free-text strings with
         /// no unit or range check.
         /// </summary>
         public string Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
                OnPropertyChanged("Height");
            }
        }
         public string Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                _weight = value;
                OnPropertyChanged("Weight");
            }
        }
         public string Medication
        {
            get
            {
                return _medication;
            }
            set
            {
                _medication = value;
                OnPropertyChanged("Medication");
            }
        }
         public string DoctorsAdvice
         {
             get
             {
                 return _doctorsAdvice;
             }
             set
             {
                 _doctorsAdvice = value;
                 OnPropertyChanged("DoctorsAdvice");
             }
         }
         /// <summary>
         /// This text value lives in _bloodpressure and is independent of the numeric
         /// BloodPressureSystolic and BloodPressureDiastolic; setting one does not update the
         /// others.
         /// </summary>
         public string BloodPressure
        {
            get
            {
                return _bloodpressure;
            }
            set
            {
                _bloodpressure = value;
                OnPropertyChanged("BloodPressure");
            }
        }

        /// <summary>
        /// Pulse and the readings below accept any int or null, negatives included; no range is
        /// enforced.
        /// </summary>
        public int? Pulse
        {
            get { return _pulse; }
            set { _pulse = value;
            OnPropertyChanged("Pulse");
            }
        }
        public int? BloodPressureSystolic
        {
            get { return _bloodPressureSystolic; }
            set { _bloodPressureSystolic = value;
            OnPropertyChanged("BloodPressureSystolic");
            }
        }
        public int? BloodPressureDiastolic
        {
            get { return _bloodPressureDiastolic; }
            set { _bloodPressureDiastolic = value;
            OnPropertyChanged("BloodPressureDiastolic");
            }
        }
        public int? BloodOxygen
        {
            get { return _bloodOxygen; }
            set { _bloodOxygen = value;
            OnPropertyChanged("BloodOxygen");
            }
        }




        // X12 
        // 2010BA
        public string PayerName
        {
            get { return _payerName; }
            set
            {
                _payerName = value;
                OnPropertyChanged("PayerName");
            }
        }

        // 2010BA
        public string PayerId
        {
            get { return _payerId; }
            set
            {
                _payerId = value;
                OnPropertyChanged("PayerId");
            }
        }

        /// <summary>
        /// The doctor name parts are separate from the free-text Doctor property; neither is
        /// derived from the other.
        /// </summary>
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

        // 2010BA
        public string DoctorNPI
        {
            get { return _doctorNPI; }
            set
            {
                _doctorNPI = value;
                OnPropertyChanged("DoctorNPI");
            }
        }



        /// <summary>
        /// Member and group ids are plain strings with no format check.
        /// </summary>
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

        // 2010BB
        public string ClaimNumber
        {
            get { return _claimNumber; }
            set
            {
                _claimNumber = value;
                OnPropertyChanged("ClaimNumber");
            }
        }

        // 2010BB
        public string ClaimStatus
        {
            get { return _claimStatus; }
            set
            {
                _claimStatus = value;
                OnPropertyChanged("ClaimStatus");
            }
        }

        // 2300 SV101-2, Claim Adjustement Code
        public string ServiceCode
        {
            get { return _serviceCode; }
            set
            {
                _serviceCode = value;
                OnPropertyChanged("ServiceCode");
            }
        }

        //2430 SVD02
        public int? TotalBilled
        {
            get { return _totalBilled; }
            set
            {
                // Totals and amounts below are stored as given; nothing here checks that
                // AllowedAmount or the patient shares fit within TotalBilled.
                _totalBilled = value;
                OnPropertyChanged("TotalBilled");
            }
        }
        
         //2430 SVD03 HP (Organization Identified)	1073	DETRMNTN NON COVERD SRVC   
         public int? NonCoveredAmount
         {
             get{ return _nonCoveredAmount;}
             set
             {
                 _nonCoveredAmount = value;
                 OnPropertyChanged("NonCoveredAmount");
             }
         }

        //2430 SVD02 AD (Organization Identified)	5404	AD (Organization Identified)
        public int? AllowedAmount
        {
            get { return _allowedAmount; }
            set
            {
                _allowedAmount = value;
                OnPropertyChanged("AllowedAmount");
            }
        }

        //2330A NM1 19 AREA DETRMNTN PROVIDER
        public int? PaidToProvider
        {
            // PaidToProvider reads and writes the field _providerForPaid; the notification uses
            // the property name PaidToProvider, which is the name bindings must use.
            get { return _providerForPaid; }
            set
            {
                _providerForPaid = value;
                OnPropertyChanged("PaidToProvider");
            }
        }

        // CAS DEDUCTEBLE AMOUNT PATIENT
        public int? PatientsDeductible
        {
            // The three patient-share amounts are separate nullable values; nothing here sums
            // them.
            get { return _patientsDeductible; }
            set
            {
                _patientsDeductible = value;
                OnPropertyChanged("PatientsDeductible");
            }
        }

        // CAS COIN AMT PT LIABLTY
        public int? PatientsCostShare
        {
            get { return _patientsCostShare; }
            set
            {
                _patientsCostShare = value;
                OnPropertyChanged("PatientsCostShare");
            }
        }

        // CAS COPAY AMT PT LIABILITY
        public int? PatientsCopay
        {
            get { return _patientsCopay; }
            set
            {
                _patientsCopay = value;
                OnPropertyChanged("PatientsCopay");
            }
        }



        /// <summary>
        /// Built from the fields on each read: FullName, one space, Reason. FullName "Doe" and
        /// Reason "Checkup" give "Doe Checkup"; string.Format turns null into empty, so both null
        /// give a single space.
        /// </summary>
        public string LookupName
        {
            get
            {
                //Order matters!
                return string.Format("{0} {1}",
                                     this._fullName,
                                     this._reason);
            }
        }

        /// <summary>
        /// Returns LookupName so lists and combo boxes that show the object without a template
        /// display name and reason.
        /// </summary>
        public override string ToString()
        {
            return LookupName;
        }

        /// <summary>
        /// Equal when the other object is an Assessment with the same Id, whatever its other
        /// fields; null or a non-Assessment gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Assessment;
            return other != null && other.Id == Id;
        }

        /// <summary>
        /// Hashes Id only, matching Equals, so equal objects always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #region [ IDataErrorInfo ]

        /// <summary>
        /// Null here means the object as a whole reports no error.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Returns null for every column name, so bindings that validate through IDataErrorInfo
        /// never see an error from this class.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}
