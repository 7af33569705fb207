using System;

namespace PIMdeV5.dalnetor.Model
{
    /// <summary>
    /// One blood oxygen reading. The date is kept as the given text, and the value may be null.
    /// </summary>
    public class BloodOxygenResultsData
    {
        private String _Date;
        private Nullable<int> _BloodOxygen;

        /// <summary>
        /// The sys argument becomes BloodOxygen.
        /// </summary>
        public BloodOxygenResultsData(String date, Nullable<int> sys)
        {
            _Date = date;
            _BloodOxygen = sys;
        }

        public String Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        public Nullable<Int32> BloodOxygen
        {
            get { return _BloodOxygen; }
            set { _BloodOxygen = value; }
        }
    }
}
