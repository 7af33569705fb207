/*
 * Holds a fixed, alphabetical list of 51 names, the 50 states plus the District of Columbia. The
 * static constructor builds it once, and GetNames hands it out for the province boxes.
 */
namespace PIMdeV5.dalnetor.Model
{
    using System.Collections.Generic;

    ///<summary>
    ///Provides the US state names for the province boxes.
    ///</summary>
    public static class States
    {
        private static readonly List<string> _names;

        static States()
        {
            // Kept in alphabetical order. The list is filled once, before the first call to
            // GetNames.
            _names = new List<string>
                {
                    "Alabama", "Alaska", "Arizona", "Arkansas", "California", "Colorado", "Connecticut",
                    "Delaware", "District of Columbia", "Florida", "Georgia", "Hawaii", "Idaho", "Illinois",
                    "Indiana", "Iowa", "Kansas", "Kentucky", "Louisiana", "Maine", "Maryland",
                    "Massachusetts", "Michigan", "Minnesota", "Mississippi", "Missouri", "Montana",
                    "Nebraska", "Nevada", "New Hampshire", "New Jersey", "New Mexico", "New York",
                    "North Carolina", "North Dakota", "Ohio", "Oklahoma", "Oregon", "Pennsylvania",
                    "Rhode Island", "South Carolina", "South Dakota", "Tennessee", "Texas", "Utah",
                    "Vermont", "Virginia", "Washington", "West Virginia", "Wisconsin", "Wyoming"
                };
        }

        ///<summary>
        ///Gets the list of names.
        ///</summary>
        public static IList<string> GetNames()
        {
            // Returns the one shared list rather than a copy, so every caller gets the same
            // instance.
            return _names;
        }
    }
}
