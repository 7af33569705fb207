// Stand-in for Outlook's NameSpace interface; its members are those of the first commit's _NameSpace.
namespace Microsoft.Office.Interop.Outlook
{
	public interface NameSpace : _NameSpace
	{
	}
}
