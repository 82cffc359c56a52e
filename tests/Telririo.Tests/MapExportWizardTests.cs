/*
 * Tests the export wizard in two ways. MapExportViewModel is driven directly for the read,
 * folder-check and export steps. MapExportWizard is then driven as a form, with its private fields
 * and handlers reached by reflection, for the start page, the user settings and the completion
 * page. Test data is the Fixtures intersection written to a temporary .sop6 file. Settings.Default
 * and the process PATH are changed by several tests, so those changes carry over to later ones.
 * Opening a folder or a link is observed through a shell script standing in for xdg-open, which
 * needs sh, chmod and mv.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using com.telririo.datamodel.ger;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using Newtonsoft.Json.Linq;
using Telririo.Map.Tools.Export.Wizard;
using Telririo.Map.Tools.Export.Wizard.Model;
using Telririo.Map.Tools.Export.Wizard.Properties;
using Xunit;

namespace Telririo.Tests
{
    /// <summary>
    /// The wizard's jobs through its view model and, on a display, through its form. One class, so
    /// forms, user settings and PATH serve one test at a time.
    /// </summary>
    public class MapExportWizardTests
    {
        /// <summary>
        /// Each call writes a fresh file whose only entry is KnotenGv_1.bin.
        /// </summary>
        private static string IntersectionSop() =>
            Fixtures.WriteSop(Fixtures.TempFile(".sop6"), ("KnotenGv_1.bin", Fixtures.Xml(Fixtures.Intersection())));

        /// <summary>
        /// Unlike TempFile, this creates the folder and returns its full path.
        /// </summary>
        private static string TempFolder() => Directory.CreateDirectory(Fixtures.TempFile("")).FullName;

        /// <summary>
        /// GetField on the runtime type finds the fields that type declares, but not private fields
        /// of its base classes. A wrong name gives null, and the cast then throws.
        /// </summary>
        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// Finds a non-public instance method, including a protected one that is inherited. Any
        /// exception thrown by the method arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static void Call(object owner, string method, params object[] arguments) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);

        /// <summary>
        /// Puts an xdg-open first on PATH that writes what it is given into the returned file.
        /// </summary>
        private static string FakeXdgOpen()
        {
            var folder = TempFolder();
            var opened = Path.Combine(folder, "opened.txt");
            // The script writes its arguments to a .tmp file and then renames it, so Opened, which
            // waits for the final name, never reads a half-written file.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$@\" > '" + opened + ".tmp' && mv '" + opened + ".tmp' '" + opened + "'\n");
            // Makes the script executable so it can run from PATH, and waits until the bit is set
            // before the script is used.
            Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            // Putting the folder first makes this xdg-open win for the rest of the process. Each
            // call adds another folder in front.
            System.Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + System.Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        private static string Opened(string opened)
        {
            // Checks up to 50 × 100 ms = 5 s. If the file never appears, ReadAllText throws and
            // the test fails there.
            for (var i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
            return File.ReadAllText(opened).Trim();
        }

        private static string ShownDescription(WizardControl wizardControl) =>
            string.Join("\n", wizardControl.Controls.OfType<Label>().Select(label => label.Text));

        [Fact]
        public void SopStepReadsTheIntersection_AndNamesAMissingUnreadableOrEmptyFile()
        {
            var model = new MapExportViewModel();
            var notZip = Fixtures.TempFile(".sop6");
            File.WriteAllText(notZip, "no zip");
            var noIntersection = Fixtures.WriteSop(Fixtures.TempFile(".sop6"), ("Furt_1.bin", Fixtures.Xml(new Furt())));
            string errorText;

            // Three failures, each checked by a phrase in the error text: a path never created, a
            // text file that is not a zip, and a .sop6 whose only entry is a Furt. The same model
            // is reused for all three.
            foreach (var (file, expected) in new[] { (Fixtures.TempFile(".sop6"), "does not exist"), (notZip, "could not be read"), (noIntersection, "holds no intersection data") })
            {
                model.Settings.SopFileName = file;
                Assert.False(model.DoSopReaderStep(out errorText));
                Assert.Contains(expected, errorText);
            }
            model.Settings.SopFileName = IntersectionSop();
            Assert.True(model.DoSopReaderStep(out errorText));
            Assert.Null(errorText);
        }

        [Fact]
        public void ExportFolderMustExist_TheFileNameIsProposed()
        {
            var model = new MapExportViewModel();

            // The file name is proposed before any folder is set. An unset folder is invalid with
            // a non-empty message, and so is a folder that does not exist.
            Assert.Equal("Geometry.geojson", model.Settings.OutputFileName);
            Assert.False(model.IsExportFolderValid(out var errorText));
            Assert.NotEmpty(errorText);
            model.Settings.OutputFolder = Path.Combine(TempFolder(), "missing");
            Assert.False(model.IsExportFolderValid(out errorText));
            model.Settings.OutputFolder = TempFolder();
            Assert.True(model.IsExportFolderValid(out errorText));
        }

        [Fact]
        public void ExportStepWritesWhatWasRead_AndNothingOnceItIsDropped()
        {
            var model = new MapExportViewModel();
            model.Settings.SopFileName = IntersectionSop();
            model.Settings.OutputFileName = Path.Combine(TempFolder(), "Geometry.geojson");

            Assert.True(model.DoSopReaderStep(out _));
            Assert.True(model.DoGeometryExportStep(out var summary));
            Assert.Contains(model.Settings.OutputFileName, summary);
            // The fixture's seven plan objects come out as six features.
            Assert.Equal(6, JObject.Parse(File.ReadAllText(model.Settings.OutputFileName))["features"].Count());
            // Deleting the file first means the later File.Exists check can only pass if the model
            // writes nothing after Cancel.
            File.Delete(model.Settings.OutputFileName);
            model.Cancel();
            Assert.False(model.DoGeometryExportStep(out summary));
            Assert.False(File.Exists(model.Settings.OutputFileName));
        }

        [Fact]
        public void StartReadsTheSopFileGiven_ElseOffersTheLastOneOnTheWelcomePage()
        {
            var sop = IntersectionSop();
            using (var wizard = new MapExportWizard(sop))
            {
                // Given an existing file, the wizard reads it at start and opens on
                // WizardPageExportFiles.
                Assert.Same(Field<WizardPage>(wizard, "WizardPageExportFiles"), Field<WizardControl>(wizard, "wizardControl1").SelectedPage);
                Assert.StartsWith("Map export 1.0.0", wizard.Text);
                Assert.Equal("Build version 1.0.0.0", Field<LabelControl>(wizard, "ProgramVersionLabel").Text);
            }
            // The stored path carries over to the next wizard and to later tests.
            Settings.Default.SopFile = sop;
            // A path that does not exist leaves the wizard on the welcome page, with the stored
            // file offered in btnEditSopFile.
            using (var wizard = new MapExportWizard(Fixtures.TempFile(".sop6")))
            {
                Assert.IsType<WelcomeWizardPage>(Field<WizardControl>(wizard, "wizardControl1").SelectedPage);
                Assert.Equal(sop, Field<ButtonEdit>(wizard, "btnEditSopFile").EditValue);
            }
        }

        [Fact]
        public void EditingTheSopPathDropsWhatWasRead()
        {
            Settings.Default.SopFile = IntersectionSop();
            using (var wizard = new MapExportWizard(null))
            {
                var model = Field<MapExportViewModel>(wizard, "_model");
                var wizardControl = Field<WizardControl>(wizard, "wizardControl1");
                model.Settings.OutputFileName = Path.Combine(TempFolder(), "Geometry.geojson");
                wizard.Show();
                // Two Next steps lead from the welcome page to the export page. In the stub, each
                // step raises PageValidating on the page being left and stops with a message box
                // if that page is invalid.
                wizardControl.SetNextPage();
                wizardControl.SetNextPage();
                Assert.Same(Field<WizardPage>(wizard, "WizardPageExportFiles"), wizardControl.SelectedPage);

                // Editing the path must update the model and drop the intersection read from the
                // stored file, so the export then fails.
                Field<ButtonEdit>(wizard, "btnEditSopFile").EditValue = "other.sop6";

                Assert.Equal("other.sop6", model.Settings.SopFileName);
                Assert.False(model.DoGeometryExportStep(out _));
            }
        }

        [Fact]
        public void CompletionPageWritesTheFile_FinishOpensItsFolder_AndClosingSavesTheSopFile()
        {
            var opened = FakeXdgOpen();
            var folder = TempFolder();
            var sop = IntersectionSop();
            using (var wizard = new MapExportWizard(sop))
            {
                var model = Field<MapExportViewModel>(wizard, "_model");
                var wizardControl = Field<WizardControl>(wizard, "wizardControl1");
                // As the output edit's button sets them from the save dialog.
                model.Settings.OutputFileName = Path.Combine(folder, "Geometry.geojson");
                model.Settings.OutputFolder = folder;
                wizard.Show();
                // The open-after-export box is ticked before the export page is left.
                Field<CheckEdit>(wizard, "CheckEditOpenAfterExport").EditValue = true;

                // Leaving the export page writes the file and puts the outcome into the completion
                // page's description.
                wizardControl.SetNextPage();
                Assert.True(File.Exists(model.Settings.OutputFileName));
                Assert.Contains("was written to \"" + model.Settings.OutputFileName, ShownDescription(wizardControl));
                // The handler is called directly rather than through the stub's Finish button,
                // which would also close the form if not cancelled.
                Call(wizard, "WizardControl1FinishClick", wizardControl, new CancelEventArgs());
                // The fake xdg-open must have been given the output folder, not the file.
                Assert.Equal(folder, Opened(opened));
                // Clearing the stored path before Close means Reload can only find sop if closing
                // the form saved it again.
                Settings.Default.SopFile = null;
                wizard.Close();
            }
            Settings.Default.Reload();
            Assert.Equal(sop, Settings.Default.SopFile);
        }

        [Fact]
        public void CompletionPageSaysWhyTheFileCouldNotBeWritten()
        {
            var folder = TempFolder();
            using (var wizard = new MapExportWizard(IntersectionSop()))
            {
                var model = Field<MapExportViewModel>(wizard, "_model");
                var wizardControl = Field<WizardControl>(wizard, "wizardControl1");
                // A directory with the target's name makes the write fail. The wizard still moves
                // on to the completion page and shows the reason there.
                model.Settings.OutputFileName = Directory.CreateDirectory(Path.Combine(folder, "x.geojson")).FullName;
                model.Settings.OutputFolder = folder;
                wizard.Show();

                wizardControl.SetNextPage();

                Assert.IsType<CompletionWizardPage>(wizardControl.SelectedPage);
                Assert.Contains("could not be written to \"" + model.Settings.OutputFileName, ShownDescription(wizardControl));
            }
        }

        [Fact]
        public void HomepageLinkOpensInTheBrowser()
        {
            var opened = FakeXdgOpen();
            using (var wizard = new MapExportWizard(null))
            {
                var link = Field<HyperlinkLabelControl>(wizard, "TrafficToolsHomepageLink");

                // Raises the click on the first link through the protected OnLinkClicked.
                Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));

                // The fake xdg-open must have been given the homepage address, and the link must
                // be marked as visited.
                Assert.Equal("https://www.telririo.com", Opened(opened));
                Assert.True(link.LinkVisited);
            }
        }
    }
}
