// Stand-in for the VSTO runtime's Outlook Factory, which the host hands to the add-in.
namespace Microsoft.Office.Tools.Outlook
{
	public class Factory
	{
		public Microsoft.Office.Tools.Ribbon.RibbonFactory GetRibbonFactory()
		{
			return new Microsoft.Office.Tools.Ribbon.RibbonFactory();
		}
	}
}
