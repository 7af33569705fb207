/*
 * Holds one blood oxygen reading: a date kept as a string and a nullable integer value. The
 * constructor sets both fields, and each property reads and writes its field directly.
 */
using System;

namespace PIMdeV5.dalnetor.Model
{
    public class BloodOxygenResultsData
    {
        private String _Date;
        private Nullable<int> _BloodOxygen;

        public BloodOxygenResultsData(String date, Nullable<int> bloodOxygen)
        {
            _Date = date;
            _BloodOxygen = bloodOxygen;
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
