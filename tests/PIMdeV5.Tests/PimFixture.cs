using System;
using System.IO;
using DalneTor.PIM;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using PIMdeV5.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PIMdeV5.Tests
{
    /// <summary>
    /// Starts the add-in once for the whole run, as Outlook would, on the default settings and a
    /// Documents\PIM of the run's own (test.runsettings points HOME at it), and removes that folder
    /// at the end.
    /// </summary>
    public sealed class PimFixture : IDisposable
    {
        public static readonly string PimDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PIM");

        public PimFixture()
        {
            if (Directory.Exists(PimDir))
                Directory.Delete(PimDir, true);
            Settings.Default.Reset();
            AddIn = new PIMdeV5AddIn(new Factory(), new Application());
            AddIn.Startup();
        }

        public PIMdeV5AddIn AddIn { get; private set; }

        /// <summary>
        /// Outlook's MAPI namespace. The first commit's interop types are embedded (NoPIA) types
        /// that another assembly can't name, so the tests reach them through dynamic.
        /// </summary>
        public static dynamic Session
        {
            get { return ((dynamic)new Application()).GetNamespace("MAPI"); }
        }

        public static dynamic Folder(string name)
        {
            return Session.Folders["PIM"].Folders[name];
        }

        public static dynamic Find(string folder, Guid id)
        {
            return Folder(folder).Items.Find("[systemId] = '" + id + "'");
        }

        public void Dispose()
        {
            Directory.Delete(PimDir, true);
        }
    }

    [CollectionDefinition("PIM")]
    public class PimCollection : ICollectionFixture<PimFixture>
    {
    }
}
