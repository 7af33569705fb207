// Stand-in for Outlook's explorer window and Office's command bars: bars and buttons are kept in
// memory, and a button's Execute raises its Click as a press by the user would.
namespace Stubs.Office
{
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Outlook;

    public class OutlookExplorer : Explorer, CommandBars
    {
        private readonly List<OfficeCommandBar> bars = new List<OfficeCommandBar>();

        public CommandBars CommandBars
        {
            get { return this; }
        }

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            var bar = new OfficeCommandBar();
            bars.Add(bar);
            return bar;
        }

        public IEnumerator GetEnumerator()
        {
            return bars.GetEnumerator();
        }
    }

    public class OfficeCommandBar : CommandBar, CommandBarControls
    {
        private readonly List<OfficeCommandBarButton> buttons = new List<OfficeCommandBarButton>();

        public CommandBarControls Controls
        {
            get { return this; }
        }

        public bool Visible { get; set; }

        /// <summary>
        /// Every control made here is a button whatever Type asks for, and Before and Temporary are
        /// ignored, so controls are only appended.
        /// </summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            var button = new OfficeCommandBarButton();
            buttons.Add(button);
            return button;
        }

        public IEnumerator GetEnumerator()
        {
            return buttons.GetEnumerator();
        }
    }

    public class OfficeCommandBarButton : CommandBarButton
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public string Caption { get; set; }

        public void Execute()
        {
            bool cancelDefault = false;
            if (Click != null)
                Click(this, ref cancelDefault);
        }
    }
}
