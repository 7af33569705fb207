// Stand-in for the charting toolkit's column series; the stand-in Chart draws it as a line too.
namespace System.Windows.Controls.DataVisualization.Charting
{
    public class ColumnSeries : Series
    {
    }
}
