/*
 * Holds one systolic reading with its date text. Both can be read and changed through properties,
 * and the reading is nullable, so a date can carry no value.
 */
using System;
using System.Windows;
using System.Xml.Serialization;


namespace PIMdeV5.dalnetor.Model
{
    public class SystolicResultsData
    {
        private string _Date;
        private int? _Systolic;

        /// <summary>
        /// Both arguments are stored as given, with no parsing or range check.
        /// </summary>
        public SystolicResultsData(string date, int? sys)
        {
            _Date = date;
            _Systolic = sys;


        }

        public String Date
        {
            get
            {
                return _Date;
            }
            set
            {
                _Date = value;
            }
        }

   
        public int? Systolic
        {
            get
            {
                return _Systolic;
            }
            set
            {
                _Systolic = value;
            }
        }
    }
}
