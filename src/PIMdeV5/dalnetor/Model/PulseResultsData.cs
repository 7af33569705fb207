namespace PIMdeV5.dalnetor.Model
{
    public class PulseResultsData
    {
        private string _Date;
        private int? _Pulse;

        /// <summary>
        /// Pulse may be null. Date is kept as the caller's text.
        /// </summary>
        public PulseResultsData(string date, int? pulse)
        {
            this._Date = date;
            this._Pulse = pulse;
        }

        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public int? Pulse
        {
            get { return _Pulse; }
            set { _Pulse = value; }
        }
    }
}
