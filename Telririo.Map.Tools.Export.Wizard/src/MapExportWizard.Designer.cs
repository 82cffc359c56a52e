namespace Telririo.Map.Tools.Export.Wizard
{
    partial class MapExportWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MapExportWizard));
            wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            TrafficToolsHomepageLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ProgramVersionLabel = new DevExpress.XtraEditors.LabelControl();
            welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            WizardPageSop = new DevExpress.XtraWizard.WizardPage();
            layoutControlOfficeData = new DevExpress.XtraLayout.LayoutControl();
            btnEditSopFile = new DevExpress.XtraEditors.ButtonEdit();
            MapBindingSource = new System.Windows.Forms.BindingSource(components);
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            WizardPageExportFiles = new DevExpress.XtraWizard.WizardPage();
            layoutControlExportSettings = new DevExpress.XtraLayout.LayoutControl();
            CheckEditOpenAfterExport = new DevExpress.XtraEditors.CheckEdit();
            btnEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlTaConfiguration = new DevExpress.XtraLayout.LayoutControl();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            LabelNoOfficeInstallation = new DevExpress.XtraEditors.LabelControl();
            btnEditWtt = new DevExpress.XtraEditors.ButtonEdit();
            btnEditTaConfig = new DevExpress.XtraEditors.ButtonEdit();
            btnEditBaseConfig = new DevExpress.XtraEditors.ButtonEdit();
            BtnEditSimExe = new DevExpress.XtraEditors.ButtonEdit();
            spinEditSpNr = new DevExpress.XtraEditors.SpinEdit();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            saveOutputFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)wizardControl1).BeginInit();
            wizardControl1.SuspendLayout();
            WizardPageSop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlOfficeData).BeginInit();
            layoutControlOfficeData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnEditSopFile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)MapBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            WizardPageExportFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlExportSettings).BeginInit();
            layoutControlExportSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)CheckEditOpenAfterExport.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnEditOutputFile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlTaConfiguration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnEditWtt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnEditTaConfig.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnEditBaseConfig.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BtnEditSimExe.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSpNr.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager1).BeginInit();
            SuspendLayout();
            // 
            // wizardControl1
            // 
            wizardControl1.Controls.Add(TrafficToolsHomepageLink);
            wizardControl1.Controls.Add(ProgramVersionLabel);
            wizardControl1.Controls.Add(welcomeWizardPage1);
            wizardControl1.Controls.Add(WizardPageSop);
            wizardControl1.Controls.Add(completionWizardPage1);
            wizardControl1.Controls.Add(WizardPageExportFiles);
            resources.ApplyResources(wizardControl1, "wizardControl1");
            wizardControl1.Name = "wizardControl1";
            wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[]
            {
                welcomeWizardPage1,
                WizardPageSop,
                WizardPageExportFiles,
                completionWizardPage1
            });
            wizardControl1.SelectedPageChanged += WizardControl1SelectedPageChanged;
            wizardControl1.CancelClick += WizardControl1CancelClick;
            wizardControl1.FinishClick += WizardControl1FinishClick;
            // 
            // TrafficToolsHomepageLink
            // 
            resources.ApplyResources(TrafficToolsHomepageLink, "TrafficToolsHomepageLink");
            TrafficToolsHomepageLink.Name = "TrafficToolsHomepageLink";
            TrafficToolsHomepageLink.HyperlinkClick += TrafficToolsHomepageLink_HyperlinkClick;
            // 
            // ProgramVersionLabel
            // 
            resources.ApplyResources(ProgramVersionLabel, "ProgramVersionLabel");
            ProgramVersionLabel.Name = "ProgramVersionLabel";
            // 
            // welcomeWizardPage1
            // 
            resources.ApplyResources(welcomeWizardPage1, "welcomeWizardPage1");
            welcomeWizardPage1.Name = "welcomeWizardPage1";
            // 
            // WizardPageSop
            // 
            WizardPageSop.Controls.Add(layoutControlOfficeData);
            resources.ApplyResources(WizardPageSop, "WizardPageSop");
            WizardPageSop.Name = "WizardPageSop";
            WizardPageSop.PageValidating += WizardPageSopPageValidating;
            // 
            // layoutControlOfficeData
            // 
            layoutControlOfficeData.Controls.Add(btnEditSopFile);
            resources.ApplyResources(layoutControlOfficeData, "layoutControlOfficeData");
            layoutControlOfficeData.Name = "layoutControlOfficeData";
            layoutControlOfficeData.Root = layoutControlGroup4;
            // 
            // btnEditSopFile
            // 
            behaviorManager1.SetBehaviors(btnEditSopFile, new DevExpress.Utils.Behaviors.Behavior[]
            {
                DevExpress.Utils.Behaviors.Common.OpenFileBehavior.Create(
                    typeof(DevExpress.XtraEditors.Behaviors.OpenFileBehaviorSourceForButtonEdit), true,
                    DevExpress.Utils.Behaviors.Common.FileIconSize.Small, null, null,
                    DevExpress.Utils.Behaviors.Common.CompletionMode.FilesAndDirectories, null,
                    "Telririo Office File (*.sop6)|*.sop6",
                    DevExpress.Utils.CommonDialogs.FileBrowserStyle.Default)
            });
            btnEditSopFile.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", MapBindingSource, "SopFileName", true));
            resources.ApplyResources(btnEditSopFile, "btnEditSopFile");
            btnEditSopFile.Name = "btnEditSopFile";
            btnEditSopFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            btnEditSopFile.StyleController = layoutControlOfficeData;
            btnEditSopFile.EditValueChanging += BtnEditSopFileEditValueChanging;
            // 
            // MapBindingSource
            // 
            MapBindingSource.DataSource = typeof(Telririo.Map.Tools.Export.Wizard.Model.MapExportSettings);
            // 
            // layoutControlGroup4
            // 
            layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup4.GroupBordersVisible = false;
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem6,
                emptySpaceItem4
            });
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(645, 289);
            layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = btnEditSopFile;
            resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
            layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(625, 40);
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(204, 13);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(0, 40);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(625, 229);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // completionWizardPage1
            // 
            resources.ApplyResources(completionWizardPage1, "completionWizardPage1");
            completionWizardPage1.Name = "completionWizardPage1";
            // 
            // WizardPageExportFiles
            // 
            WizardPageExportFiles.Controls.Add(layoutControlExportSettings);
            resources.ApplyResources(WizardPageExportFiles, "WizardPageExportFiles");
            WizardPageExportFiles.Name = "WizardPageExportFiles";
            WizardPageExportFiles.PageValidating += WizardPageExportFilesPageValidating;
            // 
            // layoutControlExportSettings
            // 
            layoutControlExportSettings.Controls.Add(CheckEditOpenAfterExport);
            layoutControlExportSettings.Controls.Add(btnEditOutputFile);
            resources.ApplyResources(layoutControlExportSettings, "layoutControlExportSettings");
            layoutControlExportSettings.Name = "layoutControlExportSettings";
            layoutControlExportSettings.Root = layoutControlGroup1;
            // 
            // CheckEditOpenAfterExport
            // 
            CheckEditOpenAfterExport.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", MapBindingSource, "OpenExplorerAfterExport", true));
            resources.ApplyResources(CheckEditOpenAfterExport, "CheckEditOpenAfterExport");
            CheckEditOpenAfterExport.Name = "CheckEditOpenAfterExport";
            CheckEditOpenAfterExport.Properties.Caption = resources.GetString("CheckEditOpenAfterExport.Properties.Caption");
            CheckEditOpenAfterExport.StyleController = layoutControlExportSettings;
            // 
            // btnEditOutputFile
            // 
            btnEditOutputFile.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", MapBindingSource, "OutputFileName", true));
            resources.ApplyResources(btnEditOutputFile, "btnEditOutputFile");
            btnEditOutputFile.Name = "btnEditOutputFile";
            btnEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            btnEditOutputFile.StyleController = layoutControlExportSettings;
            btnEditOutputFile.ButtonClick += BtnEditOutputFileButtonClick;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem1,
                emptySpaceItem1,
                layoutControlItem8
            });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(645, 289);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = btnEditOutputFile;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(625, 40);
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(54, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 40);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(625, 206);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = CheckEditOpenAfterExport;
            layoutControlItem8.Location = new System.Drawing.Point(0, 246);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(625, 23);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlTaConfiguration
            // 
            resources.ApplyResources(layoutControlTaConfiguration, "layoutControlTaConfiguration");
            layoutControlTaConfiguration.Name = "layoutControlTaConfiguration";
            layoutControlTaConfiguration.Root = layoutControlGroup2;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(180, 120);
            // 
            // LabelNoOfficeInstallation
            // 
            resources.ApplyResources(LabelNoOfficeInstallation, "LabelNoOfficeInstallation");
            LabelNoOfficeInstallation.Name = "LabelNoOfficeInstallation";
            LabelNoOfficeInstallation.StyleController = layoutControlTaConfiguration;
            // 
            // btnEditWtt
            // 
            resources.ApplyResources(btnEditWtt, "btnEditWtt");
            btnEditWtt.Name = "btnEditWtt";
            // 
            // btnEditTaConfig
            // 
            resources.ApplyResources(btnEditTaConfig, "btnEditTaConfig");
            btnEditTaConfig.Name = "btnEditTaConfig";
            // 
            // btnEditBaseConfig
            // 
            btnEditBaseConfig.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", MapBindingSource, "GvConfig", true));
            resources.ApplyResources(btnEditBaseConfig, "btnEditBaseConfig");
            btnEditBaseConfig.Name = "btnEditBaseConfig";
            btnEditBaseConfig.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            btnEditBaseConfig.StyleController = layoutControlTaConfiguration;
            // 
            // BtnEditSimExe
            // 
            BtnEditSimExe.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", MapBindingSource, "SimExe", true));
            resources.ApplyResources(BtnEditSimExe, "BtnEditSimExe");
            BtnEditSimExe.Name = "BtnEditSimExe";
            BtnEditSimExe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            BtnEditSimExe.StyleController = layoutControlTaConfiguration;
            // 
            // spinEditSpNr
            // 
            spinEditSpNr.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", MapBindingSource, "StartSignalprogramNumber", true));
            resources.ApplyResources(spinEditSpNr, "spinEditSpNr");
            spinEditSpNr.Name = "spinEditSpNr";
            spinEditSpNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("spinEditSpNr.Properties.Buttons"))
            });
            spinEditSpNr.StyleController = layoutControlTaConfiguration;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = LabelNoOfficeInstallation;
            layoutControlItem11.Location = new System.Drawing.Point(0, 160);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(625, 17);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = spinEditSpNr;
            layoutControlItem15.Location = new System.Drawing.Point(0, 245);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(625, 24);
            layoutControlItem15.TextSize = new System.Drawing.Size(149, 13);
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup3.GroupBordersVisible = false;
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem3,
                emptySpaceItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem9
            });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "Root";
            layoutControlGroup3.Size = new System.Drawing.Size(645, 289);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = BtnEditSimExe;
            layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(625, 40);
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(149, 13);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(0, 160);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(625, 109);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnEditBaseConfig;
            layoutControlItem4.Location = new System.Drawing.Point(0, 40);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(625, 40);
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(149, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = btnEditTaConfig;
            layoutControlItem5.Location = new System.Drawing.Point(0, 80);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(625, 40);
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(149, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btnEditWtt;
            layoutControlItem9.Location = new System.Drawing.Point(0, 120);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(625, 40);
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new System.Drawing.Size(149, 13);
            // 
            // saveOutputFileDialog
            // 
            saveOutputFileDialog.DefaultExt = "geojson";
            resources.ApplyResources(saveOutputFileDialog, "saveOutputFileDialog");
            saveOutputFileDialog.RestoreDirectory = true;
            saveOutputFileDialog.SupportMultiDottedExtensions = true;
            // 
            // MapExportWizard
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(wizardControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MapExportWizard";
            FormClosed += AimsunExportWizardFormClosed;
            ((System.ComponentModel.ISupportInitialize)wizardControl1).EndInit();
            wizardControl1.ResumeLayout(false);
            wizardControl1.PerformLayout();
            WizardPageSop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlOfficeData).EndInit();
            layoutControlOfficeData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnEditSopFile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)MapBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            WizardPageExportFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlExportSettings).EndInit();
            layoutControlExportSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)CheckEditOpenAfterExport.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnEditOutputFile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlTaConfiguration).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnEditWtt.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnEditTaConfig.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnEditBaseConfig.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)BtnEditSimExe.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSpNr.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem15).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)behaviorManager1).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage WizardPageSop;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.ButtonEdit btnEditSopFile;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private System.Windows.Forms.BindingSource MapBindingSource;
        private DevExpress.XtraEditors.ButtonEdit BtnEditSimExe;
        private DevExpress.XtraEditors.ButtonEdit btnEditTaConfig;
        private DevExpress.XtraEditors.ButtonEdit btnEditBaseConfig;
        private DevExpress.XtraWizard.WizardPage WizardPageExportFiles;
        private DevExpress.XtraEditors.ButtonEdit btnEditOutputFile;
        private DevExpress.XtraLayout.LayoutControl layoutControlOfficeData;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControl layoutControlTaConfiguration;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControl layoutControlExportSettings;
        private DevExpress.XtraEditors.CheckEdit CheckEditOpenAfterExport;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.ButtonEdit btnEditWtt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.LabelControl LabelNoOfficeInstallation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SpinEdit spinEditSpNr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private System.Windows.Forms.SaveFileDialog saveOutputFileDialog;
        private DevExpress.XtraEditors.HyperlinkLabelControl TrafficToolsHomepageLink;
        private DevExpress.XtraEditors.LabelControl ProgramVersionLabel;
    }
}
