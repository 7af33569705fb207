/*
 * Exposes an Outlook folder as an embedded COM interface with two read-only properties, its
 * subfolders and its items, each fetched by dispatch id.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[TypeIdentifier]
	[Guid("00063006-0000-0000-C000-000000000046")]
	public interface MAPIFolder
	{
		Folders Folders
		{
			[DispId(8451)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		Items Items
		{
			[DispId(12544)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
