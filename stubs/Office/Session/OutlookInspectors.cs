// Stand-in for Outlook's inspectors: Add opens an item as the user would, and Display raises the
// item's Open event; Outlook's own form is not drawn.
namespace Stubs.Office
{
    using System;
    using Microsoft.Office.Interop.Outlook;

    public class OutlookInspectors : Inspectors
    {
        public event InspectorsEvents_NewInspectorEventHandler NewInspector;

        public Inspector Add(object Item)
        {
            var inspector = new OutlookInspector(Item);
            if (NewInspector != null)
                NewInspector(inspector);
            return inspector;
        }
    }

    public class OutlookInspector : Inspector
    {
        public OutlookInspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; private set; }

        public void Display(object Modal)
        {
            var item = CurrentItem as OutlookItem;
            if (item != null && !item.RaiseOpen())
                Console.WriteLine("Outlook shows its own form for " + item.MessageClass);
        }
    }
}
