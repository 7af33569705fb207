/*
 * Wraps an Outlook item collection. Add creates a new item, optionally of a given type, and Find
 * looks one up by a filter string; both return late-bound IDispatch objects that the caller must
 * cast.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[TypeIdentifier]
	[Guid("00063041-0000-0000-C000-000000000046")]
	[DefaultMember("Item")]
	public interface _Items : IEnumerable
	{
		[DispId(95)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Type);

		[DispId(98)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Find([In][MarshalAs(UnmanagedType.BStr)] string Filter);
	}
}
