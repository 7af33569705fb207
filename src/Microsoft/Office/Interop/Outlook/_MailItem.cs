/*
 * A mail item interface with subject, recipients, HTML body and body format as read-write
 * properties, plus Display to show the item. Each member is bound by its dispatch id, and strings
 * cross to COM as BSTRs.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Microsoft.Office.Interop.Outlook
{
	[ComImport]
	[TypeIdentifier]
	[Guid("00063034-0000-0000-C000-000000000046")]
	public interface _MailItem
	{
		string Subject
		{
			[DispId(55)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(55)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(61606)]
		void Display([In][Optional][MarshalAs(UnmanagedType.Struct)] object Modal);

		string HTMLBody
		{
			[DispId(62468)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(62468)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		string To
		{
			[DispId(3588)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(3588)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Takes values of OlBodyFormat, such as olFormatHTML, which is 2.
		/// </summary>
		OlBodyFormat BodyFormat
		{
			[DispId(64073)]
			get;
			[DispId(64073)]
			[param: In]
			set;
		}
	}
}
