/*
 * Gives the wizard's texts by key from a ResourceManager built for this class. Every property
 * looks up its own key with Culture, which comes from the thread unless it is set.
 */
using System.Globalization;
using System.Resources;

namespace Telririo.Map.Tools.Export.Wizard.Properties
{
    /// <summary>
    /// The wizard's texts from Resources.resx, in the current UI culture.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            // Built on first access and reused by every later lookup.
            get { return _resourceManager ?? (_resourceManager = new ResourceManager(typeof(Resources))); }
        }

        /// <summary>
        /// Null unless set, and a null culture makes each lookup use the thread's current UI
        /// culture, which Program sets from the command line.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string MapExportWizard_Buildversion
        {
            // A key missing from the resources gives null rather than an exception.
            get { return ResourceManager.GetString("MapExportWizard_Buildversion", Culture); }
        }

        internal static string MapExportWizard_Title_And_Version
        {
            get { return ResourceManager.GetString("MapExportWizard_Title_And_Version", Culture); }
        }

        /// <summary>
        /// Used as a format string with the SOP file name as its first argument.
        /// </summary>
        internal static string MapExportViewModel_SopFileMissing
        {
            get { return ResourceManager.GetString("MapExportViewModel_SopFileMissing", Culture); }
        }

        /// <summary>
        /// Formatted with the SOP file name and the exception's message.
        /// </summary>
        internal static string MapExportViewModel_SopFileUnreadable
        {
            get { return ResourceManager.GetString("MapExportViewModel_SopFileUnreadable", Culture); }
        }

        internal static string MapExportViewModel_NoIntersection
        {
            get { return ResourceManager.GetString("MapExportViewModel_NoIntersection", Culture); }
        }

        internal static string MapExportViewModel_NoOutputFolder
        {
            get { return ResourceManager.GetString("MapExportViewModel_NoOutputFolder", Culture); }
        }

        internal static string MapExportViewModel_NothingRead
        {
            get { return ResourceManager.GetString("MapExportViewModel_NothingRead", Culture); }
        }

        internal static string MapExportViewModel_Written
        {
            get { return ResourceManager.GetString("MapExportViewModel_Written", Culture); }
        }

        /// <summary>
        /// Formatted with the output file name and the exception's message.
        /// </summary>
        internal static string MapExportViewModel_NotWritten
        {
            get { return ResourceManager.GetString("MapExportViewModel_NotWritten", Culture); }
        }

        internal static string WaitForm_Text
        {
            get { return ResourceManager.GetString("WaitForm_Text", Culture); }
        }
    }
}
