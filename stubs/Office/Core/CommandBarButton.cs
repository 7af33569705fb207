// Stand-in for Office's CommandBarButton: a control that raises Click.
namespace Microsoft.Office.Core
{
	public interface CommandBarButton : CommandBarControl
	{
		event _CommandBarButtonEvents_ClickEventHandler Click;
	}
}
