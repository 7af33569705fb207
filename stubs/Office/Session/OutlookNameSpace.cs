// Stand-in for Outlook's MAPI namespace: the data files attached to the session, each shown as a
// root folder named after its file.
namespace Stubs.Office
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Office.Interop.Outlook;

    public class OutlookNameSpace : NameSpace, Stores
    {
        private readonly Dictionary<string, OutlookFolder> files = new Dictionary<string, OutlookFolder>();
        private readonly OutlookFolders roots = new OutlookFolders();

        public Folders Folders
        {
            get { return roots; }
        }

        public Stores Stores
        {
            get { return this; }
        }

        public void Logon(object Profile, object Password, object ShowDialog, object NewSession)
        {
        }

        /// <summary>
        /// Attaches a data file once; a file attached before comes back with what it held.
        /// </summary>
        public void AddStoreEx(object Store, OlStoreType Type)
        {
            string path = (string)Store;
            if (!files.ContainsKey(path))
                files[path] = new OutlookFolder(Path.GetFileNameWithoutExtension(path));
            roots.Attach(files[path]);
        }

        public void RemoveStore(MAPIFolder Folder)
        {
            roots.Remove((OutlookFolder)Folder);
        }

        public IEnumerator GetEnumerator()
        {
            return files.Where(file => roots.Contains(file.Value)).Select(file => file.Key).GetEnumerator();
        }
    }
}
