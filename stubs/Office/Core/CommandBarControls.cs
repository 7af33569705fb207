// Stand-in for Office's CommandBarControls collection: the controls on one bar.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
	public interface CommandBarControls : IEnumerable
	{
		CommandBarControl Add([Optional] object Type, [Optional] object Id, [Optional] object Parameter, [Optional] object Before, [Optional] object Temporary);
	}
}
