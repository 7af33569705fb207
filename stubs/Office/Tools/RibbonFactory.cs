// Stand-in for the VSTO runtime's RibbonFactory; the add-in has no ribbons, so it makes none.
namespace Microsoft.Office.Tools.Ribbon
{
	public class RibbonFactory
	{
	}
}
