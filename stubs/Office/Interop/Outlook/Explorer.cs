// Stand-in for Outlook's Explorer: the main window, which holds the command bars.
namespace Microsoft.Office.Interop.Outlook
{
	public interface Explorer
	{
		Microsoft.Office.Core.CommandBars CommandBars { get; }
	}
}
