// Stand-in for Office's CommandBars collection: the bars of an explorer window.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	public interface CommandBars : IEnumerable
	{
		CommandBar Add([Optional] object Name, [Optional] object Position, [Optional] object MenuBar, [Optional] object Temporary);
	}
}
