using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static WindowsXAppRemover.Tests.Packages;

namespace WindowsXAppRemover.Tests
{
    /// <summary>
    /// The start, the Current User and Local Machine tabs, the log and the links.
    /// </summary>
    public class AppListTests
    {
        /// <summary>
        /// The whole program is started here, not just the form, so the test also covers
        /// Program.Main and the icon, the two tab controls and the two links that formMain builds.
        /// </summary>
        [Fact]
        public void StartOpensTheMainWindow()
        {
            // Main is invoked by reflection on a thread of its own because Application.Run blocks
            // until the main form closes. STAThread on Main has no effect on a thread started this
            // way, so the apartment is set explicitly before Start.
            var start = new Thread(() => typeof(formMain).Assembly.EntryPoint.Invoke(null, null));
            start.SetApartmentState(ApartmentState.STA);
            start.Start();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            Form main = null;
            // The window is created on the other thread, so Application.OpenForms is polled every
            // 50 ms for up to 30 seconds until a visible formMain shows up; a null after that
            // fails the NotNull below.
            while (main == null && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Thread.Sleep(50);
                main = Application.OpenForms.OfType<formMain>().FirstOrDefault(f => f.Visible);
            }
            Assert.NotNull(main);
            // Windows Forms controls may only be touched on the thread that created them, so the
            // checks and Close are marshalled there with Invoke.
            main.Invoke((Action)(() =>
            {
                Assert.NotNull(main.Icon);
                Assert.Equal(2, main.Controls.OfType<TabControl>().Count());
                Assert.Equal(new[] { "Help", "Info" }, main.Controls.OfType<LinkLabel>().Select(l => l.Text).OrderBy(t => t));
                // Closing the only main form ends Application.Run, so Main returns and the Join
                // below succeeds within its 30 seconds.
                main.Close();
            }));
            Assert.True(start.Join(TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void CurrentUserGetAppsListsShortNamesSorted()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.UserApps, Calculator, News, Tool);
                ui.ClickAndWait("CUbtnReadApps");

                // The order comes from sorting by shortname, which xapp.createshortname derives by
                // cutting the name after its first '.': "BingNews" < "ToolWithoutPublisher" <
                // "WindowsCalculator".
                Assert.Equal(new[] { "BingNews", "ToolWithoutPublisher", "WindowsCalculator" }, ui.Items("CUclbXapp"));
                Assert.Equal("#Apps: 3", ui.Get<Label>("CUlblAppCount").Text);
                Assert.EndsWith("Current User apps have been updated\n", ui.Log);
                // Index 2 is the third row of the sorted list above, the Calculator package.
                Assert.Equal("WindowsCalculator", ui.Hover("CUclbXapp", 2));
            }
        }

        [Fact]
        public void CurrentUserCheckAllAndUncheckAll()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.UserApps, Calculator, News);
                ui.ClickAndWait("CUbtnReadApps");

                ui.CheckAllThenUncheckAll("CU", 2);
            }
        }

        [Fact]
        public void CurrentUserRemoveRemovesTheCheckedApps()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.UserApps, Calculator, News);
                ui.ClickAndWait("CUbtnReadApps");
                // After sorting, row 0 is BingNews, so the News folder must go and only the
                // Calculator folder stays.
                ui.Get<CheckedListBox>("CUclbXapp").SetItemChecked(0, true);

                ui.Answer(Ui.Press("Yes"));
                ui.ClickAndWait("CUbtnRemoveApps", 2);

                Assert.Equal(new[] { Calculator }, Directory.GetDirectories(ui.UserApps).Select(Path.GetFileName));
                Assert.Equal(new[] { "WindowsCalculator" }, ui.Items("CUclbXapp"));
                Assert.Contains("The following Current User apps have been removed: BingNews\n", ui.Log);
            }
        }

        [Fact]
        public void CurrentUserRemoveAnsweredNoOrWithNothingCheckedRemovesNothing()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.UserApps, Calculator, News);
                ui.ClickAndWait("CUbtnReadApps");

                // With nothing checked the app only logs; no message box opens, so no answer is
                // queued for this click.
                ui.Click("CUbtnRemoveApps");
                Assert.EndsWith("No Current User apps were selected to remove\n", ui.Log);
                Assert.Empty(ui.Messages);

                ui.Get<CheckedListBox>("CUclbXapp").SetItemChecked(0, true);
                ui.Answer(Ui.Press("No"));
                ui.Click("CUbtnRemoveApps");
                Assert.EndsWith("Current User apps have not been removed\n", ui.Log);
                Assert.Equal(2, Directory.GetDirectories(ui.UserApps).Length);
            }
        }

        [Fact]
        public void CurrentUserRemoveOfAPackageThatIsGoneIsLoggedAsError()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.UserApps, Calculator, News);
                ui.ClickAndWait("CUbtnReadApps");
                ui.Get<CheckedListBox>("CUclbXapp").SetItemChecked(0, true);
                Directory.Delete(Path.Combine(ui.UserApps, News));

                // Yes confirms the removal, OK dismisses the error message that the missing
                // package causes.
                ui.Answer(Ui.Press("Yes"), Ui.Press("OK"));
                ui.ClickAndWait("CUbtnRemoveApps", 2);

                Assert.StartsWith("Error: One or more Apps could not be removed.", ui.Messages.Last());
                Assert.Contains("The following Current User apps have been removed: Error: BingNews\n", ui.Log);
            }
        }

        [Fact]
        public void LocalMachineGetAppsByF5ListsProvisionedApps()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.MachineApps, Calculator, News);
                // A package placed only under the user folder must not show on the Local Machine
                // tab, which reads the provisioned apps under Program Files\WindowsApps.
                Ui.AddPackages(ui.UserApps, Tool);
                var tabs = ui.Get<TabControl>("tabControl1");
                tabs.SelectedTab = ui.Get<TabPage>("tabpLM");
                // F5 on the first tab control reads the apps of whichever page is selected, here
                // Local Machine.
                ui.AndWait(() => Ui.Raise(tabs, "OnKeyDown", new KeyEventArgs(Keys.F5)));

                Assert.Equal(new[] { "BingNews", "WindowsCalculator" }, ui.Items("LMclbXapp"));
                Assert.Equal("#Apps: 2", ui.Get<Label>("LMlblAppCount").Text);
                Assert.EndsWith("Local machine apps have been updated\n", ui.Log);
            }
        }

        [Fact]
        public void LocalMachineCheckAllAndUncheckAll()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.MachineApps, Calculator, News);
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabpLM");
                ui.ClickAndWait("LMbtnReadApps");

                ui.CheckAllThenUncheckAll("LM", 2);
            }
        }

        [Fact]
        public void LocalMachineRemoveRemovesTheCheckedApps()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.MachineApps, Calculator, News);
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabpLM");
                ui.ClickAndWait("LMbtnReadApps");
                // Sorted, the rows are BingNews then WindowsCalculator, so row 1 removes the
                // Calculator folder and leaves News.
                ui.Get<CheckedListBox>("LMclbXapp").SetItemChecked(1, true);

                ui.Answer(Ui.Press("Yes"));
                ui.ClickAndWait("LMbtnRemoveApps", 2);

                Assert.Equal(new[] { News }, Directory.GetDirectories(ui.MachineApps).Select(Path.GetFileName));
                Assert.Equal(new[] { "BingNews" }, ui.Items("LMclbXapp"));
                Assert.Contains("The following Local machine apps have been removed: WindowsCalculator\n", ui.Log);
            }
        }

        [Fact]
        public void LocalMachineRemoveOfTheLastRowWhenItsPackageIsGoneIsLoggedAsError()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.MachineApps, Calculator, News);
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabpLM");
                ui.ClickAndWait("LMbtnReadApps");
                ui.Get<CheckedListBox>("LMclbXapp").SetItemChecked(1, true);
                Directory.Delete(Path.Combine(ui.MachineApps, Calculator));

                ui.Answer(Ui.Press("Yes"), Ui.Press("OK"));
                ui.ClickAndWait("LMbtnRemoveApps", 2);

                Assert.Contains("The following Local machine apps have been removed: Error: WindowsCalculator\n", ui.Log);
            }
        }

        [Fact]
        public void LogExportSavesTheLogToTheChosenFileAndCancelSavesNothing()
        {
            using (var ui = new Ui())
            {
                ui.Get<TabControl>("tabControl2").SelectedTab = ui.Get<TabPage>("tabpLOG");
                string file = Path.Combine(ui.Root, "log.txt");
                ui.Answer(Ui.Type(file, "Save"));
                ui.Click("LOGbtnExport");
                // The exported file must hold exactly the lines of the rich text box the log is
                // kept in.
                Assert.Equal(ui.Get<RichTextBox>("rtbLog").Lines, File.ReadAllLines(file));

                // The working directory is pointed at the root so that a file saved under the
                // default name despite Cancel would land there and fail the assert; it is restored
                // before the check.
                string cwd = Environment.CurrentDirectory;
                Environment.CurrentDirectory = ui.Root;
                ui.Answer(Ui.Press("Cancel"));
                ui.Click("LOGbtnExport");
                Environment.CurrentDirectory = cwd;
                Assert.False(File.Exists(Path.Combine(ui.Root, "WinXAppLog")));
            }
        }

        [Fact]
        public void LogClearLeavesOnlyTheHeaderAfterYes()
        {
            using (var ui = new Ui())
            {
                Ui.AddPackages(ui.UserApps, Calculator);
                ui.ClickAndWait("CUbtnReadApps");
                ui.Get<TabControl>("tabControl2").SelectedTab = ui.Get<TabPage>("tabpLOG");

                // No keeps the log, so the "updated" entry from the read above must still be
                // there.
                ui.Answer(Ui.Press("No"));
                ui.Click("LOGbtnClear");
                Assert.Contains("have been updated", ui.Log);

                ui.Answer(Ui.Press("Yes"));
                ui.Click("LOGbtnClear");
                // After Yes only the header line and a blank line remain.
                Assert.Equal("Windows X App Remover 1.02\n\n", ui.Log);
            }
        }

        [Fact]
        public void HelpAndInfoLinksOpenTheirWindows()
        {
            using (var ui = new Ui())
            {
                // Both links are clicked before either window is checked, so neither may open its
                // window modally: a modal window would block this loop.
                foreach (string link in new[] { "lnklblHelp", "lnklblInfo" })
                {
                    var label = ui.Get<LinkLabel>(link);
                    Ui.Raise(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
                }
                Form help = Application.OpenForms.OfType<formHelp>().Single();
                Form info = Application.OpenForms.OfType<formInfo>().Single();
                Assert.True(help.Visible && info.Visible);
                // Each window holds a single label, whose text is set in its designer file.
                Assert.Contains("Get Mounts", help.Controls[0].Text);
                Assert.Contains("Version 1.02", info.Controls[0].Text);
                help.Close();
                info.Close();
            }
        }
    }
}
