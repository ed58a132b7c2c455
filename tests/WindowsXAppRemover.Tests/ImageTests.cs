using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Windows.Forms;
using Xunit;
using static WindowsXAppRemover.Tests.Packages;

namespace WindowsXAppRemover.Tests
{
    /// <summary>
    /// The Image and Image Management tabs, on a real .wim file made with wimlib.
    /// </summary>
    public class ImageTests
    {
        /// <summary>
        /// Image 1 holds News and Calculator, image 2 Music too; each package holds 4 KB.
        /// </summary>
        private static string MakeImage(Ui ui)
        {
            // Capture runs after Calculator and News are in the folder and append after Music
            // joins them, so image 1 holds two packages and image 2 holds three; at 4096 bytes
            // each that is 8 KB and 12 KB, as ScanImage expects.
            string folder = Path.Combine(ui.Root, "capture");
            string wim = Path.Combine(ui.Root, "test.wim");
            foreach (string package in new[] { Calculator, News, Music })
            {
                Ui.AddPackages(Path.Combine(folder, "Program Files", "WindowsApps"), package);
                File.WriteAllBytes(Path.Combine(folder, "Program Files", "WindowsApps", package, "app"), new byte[4096]);
                if (package == News)
                    Run("capture", folder, wim, "Windows Pro", "The test image");
            }
            Run("append", folder, wim, "Windows Home");
            return wim;
        }

        private static void Run(params string[] args)
        {
            // Every argument is quoted so that paths and names with spaces, such as "Windows Pro",
            // stay single arguments.
            using (Process wimlib = Process.Start(new ProcessStartInfo("wimlib-imagex", string.Join(" ", args.Select(a => "\"" + a + "\""))) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // stall wimlib while the test waits for it to exit.
                wimlib.StandardOutput.ReadToEnd();
                wimlib.WaitForExit();
                Assert.Equal(0, wimlib.ExitCode);
            }
        }

        /// <summary>
        /// An image mounted before the program looks, through the stand-in's own cmdlet.
        /// </summary>
        private static string Mount(Ui ui, string wim, int index, string name)
        {
            string folder = Directory.CreateDirectory(Path.Combine(ui.Root, name)).FullName;
            using (PowerShell mount = PowerShell.Create())
            {
                mount.AddCommand("Mount-WindowsImage").AddParameter("ImagePath", wim).AddParameter("Index", index).AddParameter("Path", folder);
                mount.Invoke();
            }
            return folder;
        }

        private static string[] Apps(string mount)
        {
            // Sorted with the default comparer, the same as the OrderBy calls in the expected
            // arrays, so the comparisons do not depend on folder order.
            return Directory.GetDirectories(Path.Combine(mount, "Program Files", "WindowsApps")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        private static void Empty(string folder)
        {
            Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
        }

        private static void Choose(Ui ui, int image)
        {
            // Selecting an entry in the drop-down is what starts reading the apps of that mount.
            ui.AndWait(() => ui.Get<ComboBox>("IMcmbbxMImages").SelectedIndex = image);
        }

        [Fact]
        public void ChoosingAMountedImageListsItsApps()
        {
            using (var ui = new Ui())
            {
                string mount = Mount(ui, MakeImage(ui), 1, "mount");
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                Choose(ui, 0);

                // Image 1 holds only the News and Calculator packages, shown by their short names
                // in sorted order.
                Assert.Equal(new[] { "BingNews", "WindowsCalculator" }, ui.Items("IMclbXapp"));
                Assert.Equal("#Apps: 2", ui.Get<Label>("IMlblAppCount").Text);
                Assert.EndsWith("Image apps have been updated\n", ui.Log);
            }
        }

        [Fact]
        public void ChoosingAnImageWhoseMountIsNotOkSaysSomethingIsWrong()
        {
            using (var ui = new Ui())
            {
                Empty(Mount(ui, MakeImage(ui), 1, "mount"));
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                ui.Get<ComboBox>("IMcmbbxMImages").SelectedIndex = 0;

                Assert.Equal("Something is wrong\nwith the image", ui.Get<Label>("IMlblAppCount").Text);
                Assert.Empty(ui.Items("IMclbXapp"));
            }
        }

        [Fact]
        public void WithNothingMountedTheDropDownLeadsToImageManagement()
        {
            using (var ui = new Ui())
            {
                var tools = ui.Get<TabControl>("tabControl2");
                tools.SelectedTab = ui.Get<TabPage>("tabpLOG");
                ui.Get<TabControl>("tabControl1").SelectedTab = ui.Get<TabPage>("tabpImage");
                // With no mounts the drop-down holds only a hint pointing to Image Management.
                Assert.Equal(new[] { "Use Image Management \\ Refresh" }, ui.Items("IMcmbbxMImages"));

                // Choosing the hint switches the tools tab to Image Management and reads the
                // mounts again, which still finds none.
                Choose(ui, 0);

                Assert.Same(ui.Get<TabPage>("tabpIMMA"), tools.SelectedTab);
                Assert.EndsWith("Mounted images have been updated\n", ui.Log);
                Assert.Equal(new[] { "Use Image Management \\ Refresh" }, ui.Items("IMcmbbxMImages"));
                Assert.Equal(new[] { "No mounted images found" }, ui.Items("IMclbXapp"));
            }
        }

        [Fact]
        public void ImageCheckAllAndUncheckAll()
        {
            using (var ui = new Ui())
            {
                // Image 2 holds three packages, hence the count of 3 checked and unchecked.
                Mount(ui, MakeImage(ui), 2, "mount");
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                Choose(ui, 0);

                ui.CheckAllThenUncheckAll("IM", 3);
            }
        }

        [Fact]
        public void ImageRemoveRemovesTheCheckedAppsFromTheMount()
        {
            using (var ui = new Ui())
            {
                string mount = Mount(ui, MakeImage(ui), 1, "mount");
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                Choose(ui, 0);
                // Row 0 is BingNews, so the News folder is removed from inside the mounted folder
                // and the log names that mountpoint.
                ui.Get<CheckedListBox>("IMclbXapp").SetItemChecked(0, true);

                ui.Answer(Ui.Press("Yes"));
                ui.ClickAndWait("IMbtnRemoveApps", 2);

                Assert.Equal(new[] { Calculator }, Apps(mount));
                Assert.Equal(new[] { "WindowsCalculator" }, ui.Items("IMclbXapp"));
                Assert.Contains("The following Image apps have been removed: (from mountpoint: " + mount + ") BingNews\n", ui.Log);
            }
        }

        [Fact]
        public void GetMountsByF5ListsTheMountedImages()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string first = Mount(ui, wim, 1, "first");
                string second = Mount(ui, wim, 2, "second");

                // F5 on the second tab control reads the mounts; both lists follow the order in
                // which the mounts were recorded, and the Image tab is brought to the front.
                ui.AndWait(() => Ui.Raise(ui.Get<TabControl>("tabControl2"), "OnKeyDown", new KeyEventArgs(Keys.F5)));

                Assert.Equal(new[] { first, second }, ui.Items("IMMAclbMimage"));
                Assert.Equal(new[] { first, second }, ui.Items("IMcmbbxMImages"));
                Assert.Same(ui.Get<TabPage>("tabpImage"), ui.Get<TabControl>("tabControl1").SelectedTab);
                Assert.Equal("Status:\t\tOk\nMode:\t\tReadWrite\nApps #:\t\t3\nPath:\t\t" + second + "\nImage:\t\t" + wim + "\n\n",
                    ui.Hover("IMMAclbMimage", 1));
            }
        }

        [Fact]
        public void MountAsksForTheFileAnEmptyFolderAndTheImage()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string mount = Directory.CreateDirectory(Path.Combine(ui.Root, "mount")).FullName;
                // The folder browser first offers the non-empty capture folder, which the app must
                // refuse with a message before asking again.
                var folders = ui.Get<FolderBrowserDialog>("IMMAfbdMount");
                folders.SelectedPath = Path.Combine(ui.Root, "capture");
                var names = new List<string>();

                // The answers go, in turn, to the file dialog, the folder browser still on the
                // capture folder, the empty-folder message (while it is up the browser is pointed
                // at the empty mount folder), the second folder browser, and the form that lists
                // the images in the file.
                ui.Answer(Ui.Type(wim, "Open"), Ui.Press("OK"),
                    f => { folders.SelectedPath = mount; Ui.Press("OK")(f); },
                    Ui.Press("OK"),
                    f =>
                    {
                        var images = f.Controls.OfType<ComboBox>().Single();
                        names.AddRange(images.Items.Cast<object>().Select(images.GetItemText));
                        // Index 1 is "Windows Home", image 2, so all three packages must end up in
                        // the mount folder.
                        images.SelectedIndex = 1;
                        Ui.Press("OK")(f);
                    });
                ui.ClickAndWait("IMMAbtnMount", 2);

                Assert.Equal(new[] { "Please select an empty folder" }, ui.Messages);
                Assert.Equal(new[] { "Windows Pro", "Windows Home" }, names);
                Assert.Equal(new[] { Music, News, Calculator }.OrderBy(n => n), Apps(mount));
                Assert.Equal(new[] { mount }, ui.Items("IMMAclbMimage"));
                Assert.Contains("Image " + wim + " hase been mounted to: " + mount + "\n", ui.Log);
            }
        }

        [Fact]
        public void MountCancelledOrFailingLeavesEverythingAsItWas()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string mount = Directory.CreateDirectory(Path.Combine(ui.Root, "mount")).FullName;
                var folders = ui.Get<FolderBrowserDialog>("IMMAfbdMount");
                folders.SelectedPath = mount;
                string log = ui.Log;

                // Cancel at the folder browser must leave the folder empty, write no list of
                // mounts and add nothing to the log.
                ui.Answer(Ui.Type(wim, "Open"), Ui.Press("OK"), Ui.Press("Cancel"));
                ui.Click("IMMAbtnMount");
                ui.Until(() => ui.Get<Button>("IMMAbtnMount").Enabled);

                Assert.Empty(Directory.GetFileSystemEntries(mount));
                Assert.False(File.Exists(Path.Combine(ui.Root, "mounted-images.txt")));
                Assert.Equal(log, ui.Log);

                // A file that is no image, then a folder that an image needing a remount still holds.
                string noImage = Path.Combine(ui.Root, "no.wim");
                File.WriteAllText(noImage, "no image");
                string busy = Mount(ui, wim, 2, "busy");
                Empty(busy);
                // A file that is not a .wim makes wimlib fail, which the app must report as a
                // wrong format.
                ui.Answer(Ui.Type(noImage, "Open"), Ui.Press("OK"), Ui.Press("OK"));
                ui.Click("IMMAbtnMount");
                ui.Until(() => ui.Get<Button>("IMMAbtnMount").Enabled);
                folders.SelectedPath = busy;
                ui.Answer(Ui.Type(wim, "Open"), Ui.Press("OK"), Ui.Press("OK"), Ui.Press("OK"));
                ui.Click("IMMAbtnMount");
                ui.Until(() => ui.Get<Button>("IMMAbtnMount").Enabled);

                Assert.Equal(new[] { "Image has wrong format", "The folder " + busy + " is in use by another mounted image." }, ui.Messages);
                // The refused mount must not have written into the busy folder.
                Assert.Empty(Directory.GetFileSystemEntries(busy));
                Assert.Equal(log, ui.Log);
            }
        }

        [Fact]
        public void DismountWithYesSavesTheChangesIntoTheImage()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string mount = Mount(ui, wim, 1, "mount");
                string gone = Mount(ui, wim, 2, "gone");
                // The second mount's folder is deleted, so its status is Invalid and saving it
                // fails because wimupdate cannot add a folder that is gone.
                Directory.Delete(gone, true);
                Directory.Delete(Path.Combine(mount, "Program Files", "WindowsApps", News), true);
                ui.ClickAndWait("IMMAbtnMountedWimInfo");

                // The changes of a mount whose folder is gone can't be saved.
                ui.Get<CheckedListBox>("IMMAclbMimage").SetItemChecked(1, true);
                // Yes asks to save the changes, OK dismisses the failure message; both mounts must
                // still be listed.
                ui.Answer(Ui.Press("Yes"), Ui.Press("OK"));
                ui.ClickAndWait("IMMAbtnDismount");
                Assert.StartsWith("Dismount failed: ", ui.Messages.Last());
                Assert.Equal(new[] { mount, gone }, ui.Items("IMMAclbMimage"));

                ui.Get<CheckedListBox>("IMMAclbMimage").SetItemChecked(0, true);
                ui.Answer(Ui.Press("Yes"));
                ui.ClickAndWait("IMMAbtnDismount", 2);

                Assert.Contains("The following images have been dismounted: " + mount + ", \n", ui.Log);
                Assert.Equal(new[] { gone }, ui.Items("IMMAclbMimage"));
                Assert.Empty(Directory.GetFileSystemEntries(mount));
                // Saving rewrote image 1 from the folder without News, so mounting it again shows
                // only Calculator.
                Assert.Equal(new[] { Calculator }, Apps(Mount(ui, wim, 1, "again")));
            }
        }

        [Fact]
        public void DismountWithNoDiscardsTheChangesAndCancelKeepsTheMount()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string mount = Mount(ui, wim, 1, "mount");
                Directory.Delete(Path.Combine(mount, "Program Files", "WindowsApps", News), true);
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                ui.Get<CheckedListBox>("IMMAclbMimage").SetItemChecked(0, true);

                // Cancel must keep the mount and the deleted News folder as they are.
                ui.Answer(Ui.Press("Cancel"));
                ui.Click("IMMAbtnDismount");
                Assert.Equal(new[] { mount }, ui.Items("IMMAclbMimage"));
                Assert.Equal(new[] { Calculator }, Apps(mount));

                ui.Answer(Ui.Press("No"));
                ui.ClickAndWait("IMMAbtnDismount", 2);

                Assert.Empty(ui.Items("IMMAclbMimage"));
                Assert.Equal(new[] { News, Calculator }.OrderBy(n => n), Apps(Mount(ui, wim, 1, "again")));
            }
        }

        [Fact]
        public void RemountMountsAnEmptiedFolderAgainAndReportsTheOthers()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string ok = Mount(ui, wim, 1, "ok");
                string emptied = Mount(ui, wim, 2, "emptied");
                Empty(emptied);
                ui.ClickAndWait("IMMAbtnMountedWimInfo");

                // No mount is checked yet, so the app only shows a message, answered OK.
                ui.Answer(Ui.Press("OK"));
                ui.Click("IMMAbtnRemount");
                Assert.Equal(new[] { "You did not select a mounted image" }, ui.Messages);

                // Reading the apps of an image first must not keep Remount from finding the mounts.
                Choose(ui, 0);
                var mounts = ui.Get<CheckedListBox>("IMMAclbMimage");
                mounts.SetItemChecked(0, true);
                mounts.SetItemChecked(1, true);
                ui.Answer(Ui.Press("OK"));
                ui.ClickAndWait("IMMAbtnRemount", 2);

                // Both mounts are checked, but only the emptied one comes back; the mount that was
                // still Ok is reported as failed.
                Assert.Equal("The following images could not be remounted: " + ok, ui.Messages.Last());
                Assert.Contains("Images have been remounted, but " + ok + " failed\n", ui.Log);
                Assert.Equal(new[] { Music, News, Calculator }.OrderBy(n => n), Apps(emptied));

                // An emptied mount whose image file is gone can't be mounted again.
                string moved = Path.Combine(ui.Root, "moved.wim");
                // The copy is mounted, emptied and then deleted, so applying it again has no image
                // file to read.
                File.Copy(wim, moved);
                string lost = Mount(ui, moved, 1, "lost");
                Empty(lost);
                File.Delete(moved);
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                // Row 2 is the third mount in the list, after ok and emptied.
                ui.Get<CheckedListBox>("IMMAclbMimage").SetItemChecked(2, true);
                ui.Answer(Ui.Press("OK"));
                ui.ClickAndWait("IMMAbtnRemount");
                Assert.StartsWith("Remount failed: ", ui.Messages.Last());
            }
        }

        [Fact]
        public void ScanImageListsTheImagesInTheFile()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);

                ui.Answer(Ui.Type(wim, "Open"), Ui.Press("OK"));
                ui.ClickAndWait("IMMAbtnCheckWim");

                // Sizes are the package bytes: 2 × 4096 gives 8 KB and 3 × 4096 gives 12 KB. Image
                // 2 was appended without a description, so that field is empty.
                Assert.Equal("Index\t1\nName\tWindows Pro\nDesc.\tThe test image\nSize\t8 KB\n\n" +
                    "Index\t2\nName\tWindows Home\nDesc.\t\nSize\t12 KB\n\n", ui.Messages.Single());
                Assert.EndsWith("The image: " + wim + " has been viewed.\n", ui.Log);

                string noImage = Path.Combine(ui.Root, "no.wim");
                File.WriteAllText(noImage, "no image");
                string log = ui.Log;
                ui.Answer(Ui.Type(noImage, "Open"), Ui.Press("OK"));
                ui.Click("IMMAbtnCheckWim");
                ui.Until(() => ui.Get<Button>("IMMAbtnCheckWim").Enabled);

                // A file that is not a .wim must give the format message and leave the log
                // unchanged.
                Assert.Equal("Image has wrong format", ui.Messages.Last());
                Assert.Equal(log, ui.Log);
            }
        }

        [Fact]
        public void RepairMPDropsTheMountsWhoseFolderIsGone()
        {
            using (var ui = new Ui())
            {
                string wim = MakeImage(ui);
                string kept = Mount(ui, wim, 1, "kept");
                string gone = Mount(ui, wim, 2, "gone");
                // With its folder deleted the second mount is Invalid, which the hover text shows.
                Directory.Delete(gone, true);
                ui.ClickAndWait("IMMAbtnMountedWimInfo");
                Assert.StartsWith("Status:\t\tInvalid\n", ui.Hover("IMMAclbMimage", 1));

                ui.Answer(Ui.Press("OK"));
                ui.ClickAndWait("IMMAbtnCleanUp", 2);

                Assert.Equal(new[] { "Corrupted mountpoints cleaned up." }, ui.Messages);
                Assert.Equal(new[] { kept }, ui.Items("IMMAclbMimage"));
            }
        }
    }
}
