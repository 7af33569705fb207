/*
 * Loads the scheduler reasons once, from a semicolon-separated application setting, and hands out
 * the resulting list.
 */
namespace PIMdeV5.dalnetor.Model
{
    using System.Collections.Generic;
    using Properties;

    public static class Reasons
    {
        private static readonly List<string> _values;
        private static string schedulerReasons;

        static Reasons()
        {
            schedulerReasons = Settings.Default.schedulerReasons;
            _values = new List<string>(100);
            // Entries keep their order in the setting; duplicates and blank pieces between
            // semicolons are kept as they are.
            string[] reasons = schedulerReasons.Split(';');
            foreach (string reason in reasons)
            {
                _values.Add(reason);
            }
        }
        public static IList<string> GetNames()
        {
            return _values;
        }
    }
}
