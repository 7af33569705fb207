namespace PIMdeV5.dalnetor.Model
{
    using System;
    using System.ComponentModel;

    ///<summary>
    ///Represents an insurance company.
    ///</summary>
    [Serializable]
    public class InsuranceCompany : Notifier, IDataErrorInfo
    {
        private Guid _id = Guid.Empty;
        private string _companyName;
        private string _companyId;
        private string _contactName;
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
        ///Gets or sets the company name.
        ///</summary>
        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                OnPropertyChanged("CompanyName");
                OnPropertyChanged("LookupName");
            }
        }

        ///<summary>
        ///Gets or sets the company's payer identifier.
        ///</summary>
        public string CompanyId
        {
            get { return _companyId; }
            set
            {
                _companyId = value;
                OnPropertyChanged("CompanyId");
            }
        }

        ///<summary>
        ///Gets or sets the name of the contact person.
        ///</summary>
        public string ContactName
        {
            get { return _contactName; }
            set
            {
                _contactName = value;
                OnPropertyChanged("ContactName");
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
        ///Provides the company name.  Useful for locating and searching purposes.
        ///</summary>
        public string LookupName
        {
            get { return _companyName; }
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
            var other = obj as InsuranceCompany;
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

                if (columnName == "CompanyName")
                {
                    if (string.IsNullOrEmpty(CompanyName))
                        result = "Please enter a Company Name";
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
