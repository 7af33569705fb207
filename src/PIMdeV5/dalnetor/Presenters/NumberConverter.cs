/*
 * Passes a number string through unchanged for display and returns only its digits when the bound
 * value is written back.
 */
namespace PIMdeV5.dalnetor.Presenters
{
    using System.Globalization;
    using System.Windows.Data;

    public class NumberConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            var val = value as string;
            if (!string.IsNullOrEmpty(val))
            {
                //only if not empty
                string result = FilterNonNumeric(val);
                // The parsed value is not used. The call throws FormatException when no digits
                // remain, and OverflowException when the digits exceed the Int64 range, for
                // example twenty nines.
                System.Convert.ToInt64(result);
                return val;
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
            // Null or non-string values give an empty string.
            return FilterNonNumeric(value as string);
        }
    }
}
