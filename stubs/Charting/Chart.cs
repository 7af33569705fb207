// Stand-in for the WPF charting toolkit's Chart: it holds the series and draws each one as a plain
// line over the chart's area, with the title above. No axes, legend or styling.
namespace System.Windows.Controls.DataVisualization.Charting
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Markup;
    using System.Windows.Media;

    [ContentProperty("Series")]
    public class Chart : Control
    {
        private static readonly Brush[] brushes = { Brushes.SteelBlue, Brushes.IndianRed, Brushes.SeaGreen };

        private readonly Collection<LineSeries> series = new Collection<LineSeries>();

        public object Title { get; set; }

        public Collection<LineSeries> Series
        {
            get { return series; }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            double top = 0;
            if (Title != null)
            {
                var title = new FormattedText(Title.ToString(), CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    new Typeface("Segoe UI"), 16, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
                drawingContext.DrawText(title, new Point((ActualWidth - title.Width) / 2, 0));
                top = title.Height + 4;
            }

            var lines = Series.Select(s => s.DependentValues().ToList()).ToList();
            var values = lines.SelectMany(l => l).ToList();
            if (values.Count == 0)
                return;
            double min = values.Min(), range = Math.Max(values.Max() - min, 1);
            double height = ActualHeight - top - 8;
            for (int i = 0; i < lines.Count; i++)
            {
                var pen = new Pen(brushes[i % brushes.Length], 2);
                double step = ActualWidth / Math.Max(lines[i].Count, 1);
                Point? last = null;
                for (int j = 0; j < lines[i].Count; j++)
                {
                    // Points sit at equal steps by their position in the list, and
                    // IndependentValuePath is not used. The toolkit's line series instead places
                    // each point by its independent value on an axis.
                    var point = new Point(step * (j + 0.5), top + 4 + height * (1 - (lines[i][j] - min) / range));
                    drawingContext.DrawEllipse(pen.Brush, null, point, 3, 3);
                    if (last != null)
                        drawingContext.DrawLine(pen, last.Value, point);
                    last = point;
                }
            }
        }
    }
}
