/*
 * A single user-defined property whose Value is read and written as a variant through dispatch id
 * 0, which is also the interface's default member.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[TypeIdentifier]
	[Guid("00063042-0000-0000-C000-000000000046")]
	[DefaultMember("Value")]
	public interface UserProperty
	{
		object Value
		{
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(0)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}
}
