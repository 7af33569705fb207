// Stand-in for the charting toolkit's line series: the items and the property paths that name each
// item's independent (x) and dependent (y) value.
namespace System.Windows.Controls.DataVisualization.Charting
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class LineSeries : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public string IndependentValuePath { get; set; }

        public string DependentValuePath { get; set; }

        /// <summary>
        /// The items' dependent values as numbers; an item without one is left out.
        /// </summary>
        internal IEnumerable<double> DependentValues()
        {
            if (ItemsSource == null || DependentValuePath == null)
                return Enumerable.Empty<double>();
            return ItemsSource.Cast<object>()
                .Select(item => item.GetType().GetProperty(DependentValuePath).GetValue(item, null))
                .Where(value => value != null)
                .Select(Convert.ToDouble);
        }
    }
}
