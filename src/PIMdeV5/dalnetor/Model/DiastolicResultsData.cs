/*
 * Holds one diastolic blood pressure reading with its date kept as text; the reading is nullable,
 * so a date may carry no value.
 */
namespace PIMdeV5.dalnetor.Model
{
    public class DiastolicResultsData
    {
        private string _Date;
        private int? _Diastolic;

        public DiastolicResultsData(string date, int? diastolic)
        {
            _Date = date;
            _Diastolic = diastolic;
        }
        public string Date
        {
            get {return _Date; }
            set { _Date = value; }
        }
        public int? Diastolic
        {
            get { return _Diastolic; }
            set { _Diastolic = value; }
        }
    }
}
