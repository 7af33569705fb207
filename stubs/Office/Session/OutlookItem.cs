// Stand-in for Outlook's items: appointments and contacts kept in a folder, their user properties,
// and mail items whose Display prints the message instead of opening a window.
namespace Stubs.Office
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Office.Interop.Outlook;

    public abstract class OutlookItem : ItemEvents_10_Event
    {
        private readonly OutlookItems folder;
        private readonly OutlookUserProperties userProperties = new OutlookUserProperties();

        protected OutlookItem(OutlookItems folder, string messageClass)
        {
            this.folder = folder;
            MessageClass = messageClass;
        }

        public event ItemEvents_10_OpenEventHandler Open;

        public string MessageClass { get; private set; }

        public UserProperties UserProperties
        {
            get { return userProperties; }
        }

        public void Save()
        {
            // Save only lists the item in its folder's memory; unlike Outlook, nothing reaches a
            // data file, so items last only while the process runs.
            folder.Keep(this);
        }

        public void Delete()
        {
            folder.Remove(this);
        }

        /// <summary>
        /// Raises Open as an inspector does; true when a handler cancelled it.
        /// </summary>
        internal bool RaiseOpen()
        {
            bool cancel = false;
            if (Open != null)
                Open(ref cancel);
            return cancel;
        }
    }

    public class OutlookAppointmentItem : OutlookItem, AppointmentItem
    {
        public OutlookAppointmentItem(OutlookItems folder, string messageClass) : base(folder, messageClass)
        {
        }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public string Subject { get; set; }
    }

    public class OutlookContactItem : OutlookItem, ContactItem
    {
        public OutlookContactItem(OutlookItems folder, string messageClass) : base(folder, messageClass)
        {
        }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email1Address { get; set; }
    }

    public class OutlookMailItem : MailItem
    {
        public string Subject { get; set; }

        public string HTMLBody { get; set; }

        public string To { get; set; }

        public OlBodyFormat BodyFormat { get; set; }

        public void Display(object Modal)
        {
            Console.WriteLine("To: " + To);
            Console.WriteLine("Subject: " + Subject);
            Console.WriteLine(HTMLBody);
        }
    }

    /// <summary>
    /// An item's user properties by name; a property is made on first use, with no value.
    /// </summary>
    public class OutlookUserProperties : UserProperties
    {
        private readonly Dictionary<string, OutlookUserProperty> properties = new Dictionary<string, OutlookUserProperty>();

        public UserProperty this[object Index]
        {
            get
            {
                string name = (string)Index;
                if (!properties.ContainsKey(name))
                    properties[name] = new OutlookUserProperty();
                return properties[name];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return properties.Values.GetEnumerator();
        }
    }

    public class OutlookUserProperty : UserProperty
    {
        public object Value { get; set; }
    }
}
