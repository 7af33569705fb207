namespace PIMdeV5.dalnetor.Model
{
    using System;

    ///<summary>
    ///Represents a postal address.
    ///</summary>
    [Serializable]
    public class Address : Notifier
    {
        private string _line1;
        private string _line2;
        private string _city;
        private string _province;
        private string _postalCode;
        private string _country;

        ///<summary>
        ///Gets or sets the first line.
        ///</summary>
        public string Line1
        {
            get { return _line1; }
            set
            {
                _line1 = value;
                OnPropertyChanged("Line1");
            }
        }

        ///<summary>
        ///Gets or sets the second line.
        ///</summary>
        public string Line2
        {
            get { return _line2; }
            set
            {
                _line2 = value;
                OnPropertyChanged("Line2");
            }
        }

        ///<summary>
        ///Gets or sets the city.
        ///</summary>
        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                OnPropertyChanged("City");
            }
        }

        ///<summary>
        ///Gets or sets the province or state.
        ///</summary>
        public string Province
        {
            get { return _province; }
            set
            {
                _province = value;
                OnPropertyChanged("Province");
            }
        }

        ///<summary>
        ///Gets or sets the postal code.
        ///</summary>
        public string PostalCode
        {
            get { return _postalCode; }
            set
            {
                _postalCode = value;
                OnPropertyChanged("PostalCode");
            }
        }

        ///<summary>
        ///Gets or sets the country.
        ///</summary>
        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                OnPropertyChanged("Country");
            }
        }
    }
}
