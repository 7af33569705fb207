namespace DalneTor.PIM
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "10.0.0.0")]
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static PIMdeV5AddIn PIMdeV5AddIn
        {
            get { return _PIMdeV5AddIn; }
            set
            {
                if (_PIMdeV5AddIn == null)
                    _PIMdeV5AddIn = value;
                else
                    throw new System.NotSupportedException();
            }
        }

        internal static Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get { return _factory; }
            set
            {
                if (_factory == null)
                    _factory = value;
                else
                    throw new System.NotSupportedException();
            }
        }

        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if (_ThisRibbonCollection == null)
                    _ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
                return _ThisRibbonCollection;
            }
        }

        internal static ThisFormRegionCollection FormRegions
        {
            get
            {
                if (_ThisFormRegionCollection == null)
                    _ThisFormRegionCollection = new ThisFormRegionCollection(PIMdeV5AddIn.GetFormRegions());
                return _ThisFormRegionCollection;
            }
        }
    }
}
