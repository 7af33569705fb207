// Stand-in for Office's CommandBarControl: Execute acts as a click by the user.
namespace Microsoft.Office.Core
{
	public interface CommandBarControl
	{
		string Caption { get; set; }

		void Execute();
	}
}
