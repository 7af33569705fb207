/*
 * Shows a height string as feet and inches, and strips it back to digits only when the bound value
 * is written back.
 */
namespace PIMdeV5.dalnetor.Presenters
{
    using System.Globalization;
    using System.Windows.Data;

    public class HeightConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            var val = value as string;
            if (!string.IsNullOrEmpty(val))
            {
                //only if not empty
                string result = FilterNonNumeric(val);
                // Only the first digit is taken as feet and the rest as inches, so "5 ft 11"
                // filters to "511" and shows as 5' 11". Input with no digits leaves an empty
                // string, and Substring(0, 1) then throws ArgumentOutOfRangeException.
                string feet = result.Substring(0, 1);
                string inches = result.Substring(1, result.Length - 1);
                val = feet+ "' " + inches + "\"";
            }
            return val;
        }

        private static string FilterNonNumeric(string stringToFilter)
        {
            if (string.IsNullOrEmpty(stringToFilter))
            {
                return string.Empty;
            }
            else
            {
                string result = string.Empty;
                foreach (char currChar in stringToFilter)
                    if (char.IsDigit(currChar))
                        result += currChar;
                return result;
            }
        }

        public object ConvertBack(object value, System.Type targetType,
                   object parameter, CultureInfo culture)
        {
            // Null or non-string values give an empty string, and 5' 11" becomes "511".
            return FilterNonNumeric(value as string);
        }
    }
}
