/*
 * Supplies a fixed list of three answer labels, filled once by the static constructor; GetNames
 * returns that shared list itself, so changes made through it reach every caller.
 */
using System.Collections.Generic;

namespace PIMdeV5.dalnetor.Model
{
    public static class Diabetic
    {
        private static readonly List<string> _names;

        static Diabetic()
        {
            _names = new List<string>(3);
            _names.Add("NA");
            _names.Add("Yes");
            _names.Add("No");
        }

        public static System.Collections.Generic.IList<string> GetNames()
        {
            return _names;
        }
    }
}
