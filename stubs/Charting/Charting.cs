// Stand-in for the chart controls RadChart and ChartLegend: the types MainPage names; they draw nothing.
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadChart : Control
    {
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public class ChartLegend : Control
    {
    }
}
