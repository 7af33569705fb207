/*
 * Supplies a fixed list of six claim status names, built once by the static constructor in the
 * order Accepted through Printed and then shared by every caller.
 */
namespace PIMdeV5.dalnetor.Model
{
    using System.Collections.Generic;

    ///<summary>
    ///Provides claim status names.
    ///</summary>
    public static class ClaimStatus
    {
        private static readonly List<string> _names;

        static ClaimStatus()
        {
            _names = new List<string>(3);
            _names.Add("Accepted");
            _names.Add("Rejected");
            _names.Add("Submitted");
            _names.Add("Rejected/Printed");
            _names.Add("Pending");
            _names.Add("Printed");
        }

        ///<summary>
        ///Gets the list of names.
        ///</summary>
        public static IList<string> GetNames()
        {
            // Returns the shared list itself rather than a copy, so an edit made by one caller is
            // seen by all later callers.
            return _names;
        }
    }
}
