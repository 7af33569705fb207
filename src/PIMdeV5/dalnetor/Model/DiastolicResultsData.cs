namespace PIMdeV5.dalnetor.Model
{
    public class DiastolicResultsData
    {
        private string _Date;
        private int? _Diastolic;

        /// <summary>
        /// sys is stored as the diastolic value.
        /// </summary>
        public DiastolicResultsData(string date, int? sys)
        {
            _Date = date;
            _Diastolic = sys;
        }
        public string Date
        {
            get {return _Date; }
            set { _Date = value; }
        }
        /// <summary>
        /// Null means there is no reading for this date.
        /// </summary>
        public int? Diastolic
        {
            get { return _Diastolic; }
            set { _Diastolic = value; }
        }
    }
}
