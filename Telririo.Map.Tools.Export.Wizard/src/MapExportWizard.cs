/*
 * Drives a four-page export wizard whose editors are bound to a settings object owned by a view
 * model, and hands the real work to that model from page events. Moving forward off the Sop page
 * runs the reader step behind a wait form. Leaving the export-files page checks the output folder,
 * and arriving at the completion page runs the geometry export and shows its summary. The Sop file
 * path is loaded from user settings at start and saved back when the form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;
using Telririo.Map.Tools.Export.Wizard.Model;
using Telririo.Map.Tools.Export.Wizard.Properties;

namespace Telririo.Map.Tools.Export.Wizard
{
    public partial class MapExportWizard : XtraForm
    {
        /// <summary>
        /// Its Settings object becomes the data source of MapBindingSource, so the editors and
        /// these handlers read and write the same fields.
        /// </summary>
        private readonly MapExportViewModel _model = new MapExportViewModel();

        public MapExportWizard(string sopFilePath)
        {
            InitializeComponent();
            // This must follow InitializeComponent, because it uses MapBindingSource and
            // wizardControl1, which are created there.
            SetBinding(sopFilePath);

            ProgramVersionLabel.Text = string.Format(Properties.Resources.MapExportWizard_Buildversion,
                Assembly.GetExecutingAssembly().GetName().Version);
            // The title joins the designer-set Text with the product version of the calling
            // assembly's file.
            Text = string.Format(Properties.Resources.MapExportWizard_Title_And_Version, Text,
                FileVersionInfo.GetVersionInfo(Assembly.GetCallingAssembly().Location).ProductVersion);
        }

        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        private void SetBinding(string sopFilePath)
        {
            MapBindingSource.DataSource = _model.Settings;
            // Defaults are set first, so that a usable command-line path overrides the saved Sop
            // file.
            SetDefaultSettings();
            SetSopFileFromCommandLine(sopFilePath);
        }

        private void SetDefaultSettings()
        {
            _model.Settings.SopFileName = Properties.Settings.Default.SopFile;
        }

        private void SetSopFileFromCommandLine(string sopFilePath)
        {
            // A null, empty or nonexistent path keeps the saved default and leaves the wizard on
            // the welcome page.
            if (string.IsNullOrEmpty(sopFilePath) || !File.Exists(sopFilePath)) return;
            _model.Settings.SopFileName = sopFilePath;
            MoveToOutputSelectionPage();
        }

        private void MoveToOutputSelectionPage()
        {
            // With the page order set in InitializeComponent, the first call goes from the welcome
            // page to the Sop page and the second to the export-files page.
            wizardControl1.SetNextPage();
            wizardControl1.SetNextPage();
        }

        private void WizardControl1FinishClick(object sender, CancelEventArgs e)
        {
            _model.Finish();
        }

        private void WizardControl1CancelClick(object sender, CancelEventArgs e)
        {
            _model.Cancel();
        }

        private void WizardPageExportFilesPageValidating(object sender,
            DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // Going back skips the check, so the user can leave this page without a valid folder.
            if (e.Direction != DevExpress.XtraWizard.Direction.Forward) return;
            string errorText;
            e.Valid = _model.IsExportFolderValid(out errorText);
            e.ErrorText = errorText;
        }

        private void WizardPageSopPageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (e.Direction != DevExpress.XtraWizard.Direction.Forward) return;
            SplashScreenManager.ShowForm(this, typeof (WaitForm), true, true);
            string errorText;
            e.Valid = _model.DoSopReaderStep(out errorText);
            e.ErrorText = errorText;
            SplashScreenManager.CloseForm();
        }

        private void BtnEditSopFileEditValueChanging(object sender, ChangingEventArgs e)
        {
            // Editing the Sop path clears the model, so results read from the previous file don't
            // carry over.
            _model.Clear();
        }

        private void AimsunExportWizardFormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.SopFile = _model.Settings.SopFileName;
            Properties.Settings.Default.Save();
        }

        private void WizardControl1SelectedPageChanged(object sender,
            DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page != completionWizardPage1 ||
                e.Direction != DevExpress.XtraWizard.Direction.Forward) return;
            string summary;
            _model.DoGeometryExportStep(out summary);
            completionWizardPage1.DescriptionText = summary;
        }

        private void BtnEditOutputFileButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The dialog opens on the current output name, and a cancel changes nothing. For
            // example, choosing C:\out\map.geojson sets the output folder to C:\out.
            saveOutputFileDialog.FileName = _model.Settings.OutputFileName;

            if (saveOutputFileDialog.ShowDialog() != DialogResult.OK) return;
            var saveFileInfo = new FileInfo(saveOutputFileDialog.FileName);
            _model.Settings.OutputFileName = saveFileInfo.FullName;
            _model.Settings.OutputFolder = saveFileInfo.Directory.FullName;
        }

        private void TrafficToolsHomepageLink_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            TrafficToolsHomepageLink.LinkVisited = true;
            Process.Start(e.Link);
        }
    }
}
