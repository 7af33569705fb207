// Stand-in for Office's CommandBar: one bar of controls.
namespace Microsoft.Office.Core
{
	public interface CommandBar
	{
		CommandBarControls Controls { get; }

		bool Visible { get; set; }
	}
}
