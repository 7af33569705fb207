// Stand-in for the charting toolkit's line series.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class LineSeries : Series
    {
    }
}
