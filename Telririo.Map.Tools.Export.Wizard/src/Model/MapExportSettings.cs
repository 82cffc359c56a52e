/*
 * Holds the four values the export wizard edits and raises PropertyChanged each time one of them
 * takes a different value, naming the property that changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telririo.Map.Geometry.Converter;

namespace Telririo.Map.Tools.Export.Wizard.Model
{
    /// <summary>
    /// What the wizard's edits are bound to; a change is announced so the edits show it.
    /// </summary>
    public class MapExportSettings : INotifyPropertyChanged
    {
        private string _sopFileName;
        /// <summary>
        /// Starts as the exporter's default name and extension joined by a dot, so there is a name
        /// before the user types one.
        /// </summary>
        private string _outputFileName = MapFileExporter.DEFAULT_FILE_NAME + "." + MapFileExporter.DEFAULT_EXTENSION;
        private string _outputFolder;
        private bool _openExplorerAfterExport;

        public event PropertyChangedEventHandler PropertyChanged;

        public string SopFileName
        {
            get { return _sopFileName; }
            set { Set(ref _sopFileName, value); }
        }

        public string OutputFileName
        {
            get { return _outputFileName; }
            set { Set(ref _outputFileName, value); }
        }

        public string OutputFolder
        {
            get { return _outputFolder; }
            set { Set(ref _outputFolder, value); }
        }

        public bool OpenExplorerAfterExport
        {
            get { return _openExplorerAfterExport; }
            set { Set(ref _openExplorerAfterExport, value); }
        }

        /// <summary>
        /// The compiler fills propertyName with the calling property's name; a call from
        /// OutputFolder's setter, for example, raises the event for "OutputFolder".
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // An equal value returns without raising PropertyChanged, so setting the same text
            // twice notifies listeners once.
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
