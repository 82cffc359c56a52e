/*
 * Does the export wizard's work in three calls that must come in order. DoSopReaderStep reads the
 * SOP file named in Settings and keeps its first KnotenGv, IsExportFolderValid checks the chosen
 * folder, and DoGeometryExportStep writes the kept intersection to the output file. Each step
 * reports through a bool and an out text from Resources rather than by throwing. Finish may open
 * the output folder afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using com.telririo.datamodel.ger;
using log4net;
using Telririo.Map.Geometry.Converter;
using Telririo.Map.Tools.Export.Wizard.Properties;
using Telririo.Shared.SopReader;

namespace Telririo.Map.Tools.Export.Wizard.Model
{
    /// <summary>
    /// The wizard's steps: read the SOP file, check the output folder, write the GeoJSON file.
    /// </summary>
    public class MapExportViewModel
    {
        private static readonly ILog LOGGER = LogManager.GetLogger(typeof(MapExportViewModel).Name);
        /// <summary>
        /// Null until a read succeeds, and set back to null by Clear, Cancel and each new read.
        /// </summary>
        private KnotenGv _intersection;

        public MapExportSettings Settings { get; } = new MapExportSettings();

        public void Clear()
        {
            _intersection = null;
        }

        public bool DoSopReaderStep(out string errorText)
        {
            // Clearing first means a failed read leaves nothing from an earlier file for the
            // export step to write.
            Clear();
            var sopFileName = Settings.SopFileName;
            if (string.IsNullOrEmpty(sopFileName) || !File.Exists(sopFileName))
            {
                errorText = string.Format(Resources.MapExportViewModel_SopFileMissing, sopFileName);
                return false;
            }
            try
            {
                // Only the first KnotenGv among the read elements is used; a file without one
                // gives null and the no-intersection text below.
                _intersection = new SopReader(sopFileName).ScalaElements.OfType<KnotenGv>().FirstOrDefault();
            }
            catch (Exception ex)
            {
                errorText = string.Format(Resources.MapExportViewModel_SopFileUnreadable, sopFileName, ex.Message);
                return false;
            }
            errorText = _intersection == null ? string.Format(Resources.MapExportViewModel_NoIntersection, sopFileName) : null;
            return _intersection != null;
        }

        public bool IsExportFolderValid(out string errorText)
        {
            var valid = !string.IsNullOrEmpty(Settings.OutputFolder) && Directory.Exists(Settings.OutputFolder);
            errorText = valid ? null : Resources.MapExportViewModel_NoOutputFolder;
            return valid;
        }

        public bool DoGeometryExportStep(out string summary)
        {
            try
            {
                // Thrown inside the try, so an export called before a successful read returns
                // false with the NotWritten text instead of an exception.
                if (_intersection == null) throw new InvalidOperationException(Resources.MapExportViewModel_NothingRead);
                new MapGeometryExportFactory(_intersection).Exporter.Write(Settings.OutputFileName);
                summary = string.Format(Resources.MapExportViewModel_Written, Settings.OutputFileName);
                LOGGER.Info(summary);
                return true;
            }
            catch (Exception ex)
            {
                summary = string.Format(Resources.MapExportViewModel_NotWritten, Settings.OutputFileName, ex.Message);
                LOGGER.Error(summary);
                return false;
            }
        }

        /// <summary>
        /// Opens the output folder in the system's file browser when that is asked for.
        /// </summary>
        public void Finish()
        {
            if (!Settings.OpenExplorerAfterExport) return;
            // Unix platforms open the folder with xdg-open, all others with explorer.exe; the path
            // is quoted so that spaces keep it one argument.
            var fileBrowser = Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : "explorer.exe";
            Process.Start(fileBrowser, "\"" + Settings.OutputFolder + "\"");
        }

        public void Cancel()
        {
            Clear();
        }
    }
}
