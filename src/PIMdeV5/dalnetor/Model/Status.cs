/*
 * Supplies the status names read from the schedulerStatus application setting, split on semicolons
 * into one shared list when the class is first used. Empty segments are kept, so "Open;;Done"
 * yields three entries, the middle one empty.
 */
namespace PIMdeV5.dalnetor.Model
{
    using System.Collections.Generic;
    using PIMdeV5.Properties;

    ///<summary>
    ///Provides status names.
    ///</summary>
    public static class Status
    {
        private static readonly List<string> _values;
        private static string schedulerStatuses = Settings.Default.schedulerStatus;
        static Status()
        {
            _values = new List<string>(100);
            string[] statuses = schedulerStatuses.Split(';');
            foreach (string item in statuses)
            {
                _values.Add(item);
            }
        }

        ///<summary>
        ///Gets the list of values.
        ///</summary>
        public static IList<string> GetNames()
        {
            return _values;
        }
    }
}
