// Stand-in for Office's MsoControlType: the kind of control CommandBarControls.Add makes.
namespace Microsoft.Office.Core
{
	public enum MsoControlType
	{
		msoControlButton = 1
	}
}
