// Stand-in for a running Outlook: one in-memory session per process, which every
// `new Microsoft.Office.Interop.Outlook.Application()` shares. No data file is written.
namespace Stubs.Office
{
    using System;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    public class OutlookApplication : Application
    {
        private static readonly OutlookNameSpace session = new OutlookNameSpace();
        private static readonly OutlookInspectors inspectors = new OutlookInspectors();
        private static readonly OutlookExplorer explorer = new OutlookExplorer();

        public NameSpace GetNamespace(string Type)
        {
            return session;
        }

        public object CreateItem(OlItemType ItemType)
        {
            // Outlook's CreateItem also makes contacts, appointments and other item types; this
            // stub throws COMException for any type but mail.
            if (ItemType != OlItemType.olMailItem)
                throw new COMException("The stand-in makes mail items only.");
            return new OutlookMailItem();
        }

        public Inspectors Inspectors
        {
            get { return inspectors; }
        }

        public Explorer ActiveExplorer()
        {
            return explorer;
        }
    }
}
