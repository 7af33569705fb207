/*
 * The Outlook session namespace. Logon opens a session and takes only optional variant arguments.
 * Folders and Stores reach the session's data, and AddStoreEx and RemoveStore attach or detach a
 * store file.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[Guid("00063002-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface _NameSpace
	{
		Folders Folders
		{
			[DispId(8451)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(8453)]
		void Logon([In][Optional][MarshalAs(UnmanagedType.Struct)] object Profile, 
			[In][Optional][MarshalAs(UnmanagedType.Struct)] object Password,
			[In][Optional][MarshalAs(UnmanagedType.Struct)] object ShowDialog, 
			[In][Optional][MarshalAs(UnmanagedType.Struct)] object NewSession);

		[DispId(8474)]
		void RemoveStore([In][MarshalAs(UnmanagedType.Interface)] MAPIFolder Folder);

		/// <summary>
		/// Type picks the store format from OlStoreType, and Store is passed across as a variant.
		/// </summary>
		[DispId(64197)]
		void AddStoreEx([In][MarshalAs(UnmanagedType.Struct)] object Store, [In] OlStoreType Type);

		Stores Stores
		{
			[DispId(64216)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
