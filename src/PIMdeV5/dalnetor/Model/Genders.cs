/*
 * Builds a fixed list of three gender labels once, "NA" first, and GetNames returns that shared
 * list itself rather than a copy.
 */
using System.Collections.Generic;

namespace PIMdeV5.dalnetor.Model
{
    public static class Genders
    {
        static readonly List<string> _names;

        static Genders()
        {
            _names = new List<string>(3);
            _names.Add("NA");
            _names.Add("Male");
            _names.Add("Female");
        }

        public static IList<string> GetNames()
        {
            return _names;
        }
    }
}
