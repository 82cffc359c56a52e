/*
 * Reads the command line, sets the thread's UI and formatting cultures from it, sets up basic
 * log4net logging and runs the wizard form on the given SOP file path.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using log4net.Config;
using Telririo.Shared.SopReader;

namespace Telririo.Map.Tools.Export.Wizard
{
    internal static class Program
    {
        /// <summary>
        /// Starts the wizard: mono Telririo.Map.Tools.Export.Wizard.exe [sop6-file] [language].
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            var arguments = new CommandLineArgumentReader(args);
            // Set before any form or resource text is made, so the texts come in the chosen
            // language.
            Thread.CurrentThread.CurrentUICulture = arguments.Ci;
            Thread.CurrentThread.CurrentCulture = arguments.Culture;
            BasicConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MapExportWizard(arguments.SopFilePath));
        }
    }
}
