// Stand-in for Outlook's Inspectors collection: NewInspector is raised for every item opened.
namespace Microsoft.Office.Interop.Outlook
{
	public interface Inspectors
	{
		event InspectorsEvents_NewInspectorEventHandler NewInspector;

		Inspector Add(object Item);
	}
}
