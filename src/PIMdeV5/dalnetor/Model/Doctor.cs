namespace PIMdeV5.dalnetor.Model
{
    using System;
    using System.ComponentModel;

    ///<summary>
    ///Represents a doctor.
    ///</summary>
    [Serializable]
    public class Doctor : Notifier, IDataErrorInfo
    {
        private Guid _id = Guid.Empty;
        private string _firstName;
        private string _lastName;
        private string _nationalProviderIdentifier;
        private string _specialty;
        private string _officePhone;
        private string _cellPhone;
        private string _homePhone;
        private string _primaryEmail;
        private Address _address = new Address();
        private string _notes;
        private string _imagePath;
        private string[] keywordStrings;

        ///<summary>
        ///Gets or sets an identifier.
        ///</summary>
        public Guid Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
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
                OnPropertyChanged("LookupName");
            }
        }

        ///<summary>
        ///Gets or sets the National Provider Identifier (NPI).
        ///</summary>
        public string NationalProviderIdentifier
        {
            get { return _nationalProviderIdentifier; }
            set
            {
                _nationalProviderIdentifier = value;
                OnPropertyChanged("NationalProviderIdentifier");
            }
        }

        ///<summary>
        ///Gets or sets the specialty.
        ///</summary>
        public string Specialty
        {
            get { return _specialty; }
            set
            {
                _specialty = value;
                OnPropertyChanged("Specialty");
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
        ///Gets or sets the address.
        ///</summary>
        public Address Address
        {
            get { return _address; }
            set
            {
                _address = value;
                OnPropertyChanged("Address");
            }
        }

        ///<summary>
        ///Gets or sets the notes.
        ///</summary>
        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                OnPropertyChanged("Notes");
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
        ///Gets keywords to be used for searching purposes.
        ///</summary>
        public string[] KeywordStrings
        {
            get
            {
                if (keywordStrings == null || keywordStrings[0] != LookupName)
                {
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
            get { return string.Format("{0}, {1}", _lastName, _firstName); }
        }

        ///<summary>
        ///Overridden ToString()
        ///</summary>
        public override string ToString()
        {
            return LookupName;
        }

        ///<summary>
        ///Overridden Equals
        ///</summary>
        public override bool Equals(object obj)
        {
            var other = obj as Doctor;
            return other != null
                   && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #region InotifyDataError Members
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

                if (columnName == "NationalProviderIdentifier")
                {
                    if (string.IsNullOrEmpty(NationalProviderIdentifier))
                        result = "Please enter an NPI";
                }

                return result;
            }
        }

        public string Error
        {
            get { return null; }
        }
        #endregion
    }
}
