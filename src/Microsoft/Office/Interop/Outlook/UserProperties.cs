/*
 * An enumerable COM collection of user-defined properties. Its indexer passes the index across as
 * a variant and returns one UserProperty.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("0006303D-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface UserProperties : IEnumerable
	{
		UserProperty this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
