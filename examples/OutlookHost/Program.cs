// Does Outlook's part for the add-in and no more: makes the (stand-in) Outlook application and the
// VSTO factory, starts the add-in, shows what its start-up did, presses the command bar button named
// on the command line (PIM or Settings) and shuts the add-in down when that window closes.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using DalneTor.PIM;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;
using OutlookApplication = Microsoft.Office.Interop.Outlook.Application;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        var addIn = new PIMdeV5AddIn(new Factory(), new OutlookApplication());
        addIn.Startup();

        // The first commit's interop types are embedded (NoPIA) types, so the session is read
        // through dynamic.
        dynamic session = ((dynamic)new OutlookApplication()).GetNamespace("MAPI");
        foreach (string store in session.Stores)
            Console.WriteLine("Data file attached: " + store);
        foreach (dynamic root in session.Folders)
            foreach (dynamic folder in root.Folders)
                Console.WriteLine("Folder: " + root.Name + "/" + folder.Name);
        var buttons = new OutlookApplication().ActiveExplorer().CommandBars.Cast<CommandBar>()
            .SelectMany(bar => bar.Controls.Cast<CommandBarControl>()).ToList();
        Console.WriteLine("Buttons: " + string.Join(", ", buttons.Select(b => b.Caption)));

        string caption = args.Length > 0 ? args[0] : "PIM";
        Console.WriteLine("Pressing " + caption);
        try
        {
            Press(addIn, buttons.Single(b => b.Caption == caption));
            return 0;
        }
        catch (FileNotFoundException e)
        {
            Console.WriteLine("No window: " + e.Message + " WPF runs on Windows only.");
            return 1;
        }
    }

    /// <summary>
    /// Presses the button on a WPF dispatcher thread; the add-in shuts down when its window closes.
    /// </summary>
    private static void Press(PIMdeV5AddIn addIn, CommandBarControl button)
    {
        var application = new Application { ShutdownMode = ShutdownMode.OnLastWindowClose };
        application.Startup += delegate { button.Execute(); };
        application.Run();
        addIn.Shutdown();
    }
}
