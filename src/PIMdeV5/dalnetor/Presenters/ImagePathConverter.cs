using System.Windows.Data;

namespace PIMdeV5.dalnetor.Presenters
{
    using System.Globalization;

    /// <summary>
    /// Converts a null image source to a default image
    /// </summary>
    public class ImagePathConverter : IValueConverter
    {
        /// <summary>
        /// Checks an image source, and if it is null, it sets it to the default image...
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Only null or a non-string value falls back to the bundled default image. An empty
            // string is passed through.
            string imagePath = value as string;
            if (imagePath == null)
                imagePath = "pack://application:,,,/PIMdeV5;component/dalnetor/Resources/gates.png";            
            return imagePath;
        }

        public object ConvertBack(object value, System.Type targetType,
                   object parameter, CultureInfo culture)
        {
            // Strings pass through unchanged, and any other value becomes null.
            return value as string;
        }
    }
}
