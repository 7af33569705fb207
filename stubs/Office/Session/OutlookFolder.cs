// Stand-in for an Outlook folder, its subfolders and its items, all in memory.
namespace Stubs.Office
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using Microsoft.Office.Interop.Outlook;

    public class OutlookFolder : MAPIFolder
    {
        private readonly OutlookFolders folders = new OutlookFolders();
        private readonly OutlookItems items = new OutlookItems();

        public OutlookFolder(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public Folders Folders
        {
            get { return folders; }
        }

        public Items Items
        {
            get { return items; }
        }
    }

    public class OutlookFolders : Folders
    {
        private readonly List<OutlookFolder> folders = new List<OutlookFolder>();

        /// <summary>
        /// Like Outlook, a name that no folder has gives a COMException.
        /// </summary>
        public MAPIFolder this[object Index]
        {
            get
            {
                // Index is cast to string, so a numeric index throws InvalidCastException here;
                // Outlook's Folders also accepts a one-based position.
                OutlookFolder folder = folders.FirstOrDefault(f => f.Name == (string)Index);
                if (folder == null)
                    throw new COMException("The folder " + Index + " could not be found.");
                return folder;
            }
        }

        /// <summary>
        /// Type is ignored, so every folder is alike; in Outlook it sets the new folder's default
        /// item type.
        /// </summary>
        public MAPIFolder Add(string Name, object Type)
        {
            var folder = new OutlookFolder(Name);
            folders.Add(folder);
            return folder;
        }

        internal void Attach(OutlookFolder folder)
        {
            if (!folders.Contains(folder))
                folders.Add(folder);
        }

        internal bool Contains(OutlookFolder folder)
        {
            return folders.Contains(folder);
        }

        internal void Remove(OutlookFolder folder)
        {
            folders.Remove(folder);
        }

        public IEnumerator GetEnumerator()
        {
            return folders.GetEnumerator();
        }
    }

    public class OutlookItems : Items
    {
        private static readonly Regex filter = new Regex(@"^\[(.+)\]\s*=\s*'(.*)'$");
        private readonly List<OutlookItem> saved = new List<OutlookItem>();

        /// <summary>
        /// Makes an unsaved item of the given message class: IPM.Appointment... or IPM.Contact...
        /// </summary>
        public object Add(object Type)
        {
            // An OlItemType value throws InvalidCastException here; Outlook's Items.Add accepts
            // it.
            string messageClass = (string)Type;
            if (messageClass.StartsWith("IPM.Appointment"))
                return new OutlookAppointmentItem(this, messageClass);
            if (messageClass.StartsWith("IPM.Contact"))
                return new OutlookContactItem(this, messageClass);
            throw new COMException("The stand-in makes no " + messageClass + " items.");
        }

        /// <summary>
        /// Understands "[property] = 'value'" on a user property; null when no saved item matches.
        /// </summary>
        public object Find(string Filter)
        {
            Match match = filter.Match(Filter);
            if (!match.Success)
                throw new COMException("The stand-in does not understand the filter " + Filter);
            return saved.FirstOrDefault(item => Convert.ToString(item.UserProperties[match.Groups[1].Value].Value) == match.Groups[2].Value);
        }

        internal void Keep(OutlookItem item)
        {
            if (!saved.Contains(item))
                saved.Add(item);
        }

        internal void Remove(OutlookItem item)
        {
            saved.Remove(item);
        }

        public IEnumerator GetEnumerator()
        {
            return saved.GetEnumerator();
        }
    }
}
