/*
 * Supplies six fixed marital status names, with NA first, built once when the class is first used;
 * GetNames returns that one shared list, so any change a caller makes to it is visible to all
 * later callers.
 */
namespace PIMdeV5.dalnetor.Model
{
    using System.Collections.Generic;

    ///<summary>
    ///Provides maritalstatus names.
    ///</summary>
    public static class MaritalStatus
    {
        private static readonly List<string> _names;

        static MaritalStatus()
        {
            _names = new List<string>(7);
            _names.Add("NA");
            _names.Add("Single");
            _names.Add("Married");
            _names.Add("Civil Union");
            _names.Add("Divorced");
            _names.Add("Widowed");
        }

        ///<summary>
        ///Gets the list of names.
        ///</summary>
        public static IList<string> GetNames()
        {
            return _names;
        }
    }
}
