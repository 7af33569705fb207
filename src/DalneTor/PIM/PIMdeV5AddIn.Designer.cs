namespace DalneTor.PIM
{
    /// <summary>
    /// The part of the add-in that its host hands on: the Outlook application and the VSTO factory.
    /// </summary>
    public sealed partial class PIMdeV5AddIn
    {
        internal Microsoft.Office.Interop.Outlook.Application Application;

        public PIMdeV5AddIn(Microsoft.Office.Tools.Outlook.Factory factory, Microsoft.Office.Interop.Outlook.Application application)
        {
            Application = application;
            Globals.Factory = factory;
            Globals.PIMdeV5AddIn = this;
        }

        /// <summary>
        /// The add-in has no form regions.
        /// </summary>
        internal System.Collections.IList GetFormRegions()
        {
            return new System.Collections.ArrayList();
        }
    }

    internal sealed partial class Globals
    {
        private static PIMdeV5AddIn _PIMdeV5AddIn;

        private static Microsoft.Office.Tools.Outlook.Factory _factory;

        private static ThisRibbonCollection _ThisRibbonCollection;

        private static ThisFormRegionCollection _ThisFormRegionCollection;
    }

    /// <summary>
    /// The add-in's ribbons: it has none.
    /// </summary>
    internal sealed partial class ThisRibbonCollection
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
        {
        }
    }

    /// <summary>
    /// The add-in's form regions: it has none.
    /// </summary>
    internal sealed partial class ThisFormRegionCollection
    {
        internal ThisFormRegionCollection(System.Collections.IList formRegions)
        {
        }
    }
}
