/*
 * Lists and removes AppX packages in three scopes, the current user, the running Windows
 * installation and a mounted Windows image, and manages image files (mount, dismount, remount,
 * inspect, clean up), all through PowerShell cmdlets run in-process. Each button handler disables
 * its controls, shows a marquee bar and starts a BackgroundWorker. Its DoWork runs the cmdlets and
 * fills a List of xapp or mimage, and its RunWorkerCompleted binds that list to a checked list
 * box, re-enables the controls and appends a timestamped line to the log box. A read runs the same
 * cmdlet several times (to count, then for names, then for package ids) and fills the list by
 * position, so it depends on each call returning the same items in the same order. Mounting chains
 * the file and folder pickers, a worker that lists the images in the file for formIndexDialog, and
 * a mount worker that receives the chosen index through the static IMMAindex.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WindowsXAppRemover
{
    public partial class formMain : Form

    {
        /// <summary>
        /// Backing store for IMMAindexcount; the worker that lists the images inside a chosen file
        /// overwrites it with how many images it found.
        /// </summary>
        private static int imgwCount = 5;
        public static int IMMAindexcount
        {
            get { return imgwCount; }
            set { imgwCount = value; }
        }

        /// <summary>
        /// Apps of each scope; after a read completes, entry i is the same object as row i of that
        /// scope's checked list box, and the remove workers rely on this.
        /// </summary>
        private List<xapp> CUapparray = new List<xapp>();
        private List<xapp> LMapparray = new List<xapp>();
        private List<xapp> IMapparray = new List<xapp>();
        /// <summary>
        /// Mounted images from the last refresh, in the same order as the items of IMMAclbMimage
        /// and IMcmbbxMImages, so a combo index can look up MountStatus here.
        /// </summary>
        private List<mimage> mimagearray = new List<mimage>();
        private List<mimage> wimimmagearray = new List<mimage>();
        /// <summary>
        /// Mount folders that the last remount left alone because their status was not
        /// NeedsRemount; cleared at each remount click and reported when the worker completes.
        /// </summary>
        private List<string> IMMAremounts = new List<string>();
        /// <summary>
        /// Images inside the file chosen for mounting, handed to formIndexDialog to pick from.
        /// </summary>
        private List<imginwim> IMMAimginwim = new List<imginwim>();

        /// <summary>
        /// Set from the counting cmdlet calls; the fill, check-all and remove loops use these as
        /// their upper bound.
        /// </summary>
        private int CUappcount;
        private int LMappcount;
        private int IMappcount;
        private int IMMAappcount;
        private int mimagecount;
        /// <summary>
        /// 1 means save and 2 means discard on dismount; the Dismount button sets it before
        /// starting the worker, and any other value makes the worker dismount nothing.
        /// </summary>
        private int saveint;
        /// <summary>
        /// 0 until the first mounted-image refresh completes, then 1; while 0,
        /// IMchangeButtonsEnabled leaves the image tab's Refresh and Remove buttons alone.
        /// </summary>
        private int enableIMbuttons;
        /// <summary>
        /// Static so formIndexDialog can write the chosen image index without a reference to this
        /// form; reset to 1 whenever the dialog is cancelled.
        /// </summary>
        public static int IMMAindex { get; set; }
        /// <summary>
        /// Empty folder chosen as the mount target.
        /// </summary>
        private string IMMApath;
        /// <summary>
        /// Image file chosen for mounting.
        /// </summary>
        private string IMMAipath;

        /// <summary>
        /// One tooltip shared by all four list boxes; the MouseMove handlers set its text for
        /// whichever box is under the mouse.
        /// </summary>
        private ToolTip ttpListboxes = new ToolTip();
        /// <summary>
        /// The row and the list box under the mouse; the tooltip is refreshed when either changes.
        /// </summary>
        private int hoveredIndex = -1;
        private object hoveredListbox;
        /// <summary>
        /// Log fragments joined in pairs, e.g. logsCUapps + logsNoremove gives "Current User apps
        /// have not been removed".
        /// </summary>
        private String logsCUapps = "Current User apps";
        private String logsLMapps = "Local machine apps";
        private String logsIMapps = "Image apps";
        private String logsUpdated = " have been updated";
        private String logsRemove = " have been removed: ";
        private String logsNoremove = " have not been removed";
        private String logsNoselect = " were selected to remove";

        /// <summary>
        /// Main Form
        /// </summary>
        public formMain()
        {
            // Controls must exist before the tooltips and display members below refer to them.
            InitializeComponent();
            
            Tooltips();
            
            Application.EnableVisualStyles();
            // Each list box shows an item's shortname; IMMAclbMimage also has a Format handler
            // that supplies Path.
            CUclbXapp.DisplayMember = "shortname";
            LMclbXapp.DisplayMember = "shortname";
            IMclbXapp.DisplayMember = "shortname";
            IMMAclbMimage.DisplayMember = "Path";
            IMcmbbxMImages.DisplayMember = "Path";

            // Default image index until formIndexDialog supplies one.
            IMMAindex = 1;

            // Remove, Dismount and Remount stay off until a read or refresh has filled their
            // lists; image-tab Refresh stays off until mounted images are listed.
            CUbtnRemoveApps.Enabled = false;
            LMbtnRemoveApps.Enabled = false;
            IMbtnReadApps.Enabled = false;
            IMbtnRemoveApps.Enabled = false;
            IMMAbtnRemount.Enabled = false;
            IMMAbtnDismount.Enabled = false;
        }

        #region Tabcontrol, Paint, LinkLabel, Tooltips, Helping functions
        /// <summary>
        /// Keypoll for F5 function to refresh
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 clicks the read button of the visible tab; only one of the three tests can match.
            if (e.KeyCode == Keys.F5)
            {
                if (tabControl1.SelectedTab == tabpCU)
                {
                    CUbtnReadApps.PerformClick();
                }
                if (tabControl1.SelectedTab == tabpLM)
                {
                    LMbtnReadApps.PerformClick();
                }
                if (tabControl1.SelectedTab == tabpImage)
                {
                    IMbtnReadApps.PerformClick();
                }
            }
        }

        private void tabControl2_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 on the Image Management tab refreshes the list of mounted images.
            if (e.KeyCode == Keys.F5 && tabControl2.SelectedTab == tabpIMMA)
            {
                IMMAbtnMountedWimInfo.PerformClick();
            }
        }

        /// <summary>
        /// GUI Lines
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formMain_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 3-pixel dark gray vertical line at x = 408, between tabControl1 (ending at
            // 10 + 396 = 406) and tabControl2 (starting at 412), from the top to y = 350.
            Pen p = new Pen(Color.DarkGray, 3);
            Graphics g = this.CreateGraphics();

            g.DrawLine(p, 408, 0, 408, 350);

            // Pen and Graphics are created on every paint, so both are disposed here.
            p.Dispose();
            g.Dispose();
        }

        private void lnklblInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a new non-modal window on each click, so several can be open at once.
            formInfo fInf = new formInfo();
            fInf.Show();
        }

        private void lnklblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            formHelp fHelp = new formHelp();
            fHelp.Show();
        }

        /// <summary>
        /// Tooltips for controls
        /// </summary>
        private void Tooltips()
        {
            //CU
            ToolTip CUttip1 = new ToolTip();
            // Each button gets its own ToolTip instance holding a fixed hint.
            CUttip1.SetToolTip(this.CUbtnReadApps, "Get apps from the current user profile.");
            ToolTip CUttip2 = new ToolTip();
            CUttip2.SetToolTip(this.CUbtnRemoveApps, "Remove the selected apps from user profile.");
            //LM
            ToolTip LMttip1 = new ToolTip();
            LMttip1.SetToolTip(this.LMbtnReadApps, "Get apps from currently installed and running Windows.");
            ToolTip LMttip2 = new ToolTip();
            LMttip2.SetToolTip(this.LMbtnRemoveApps, "Remove the selected apps from the machine.");
            //IM
            ToolTip IMttip1 = new ToolTip();
            IMttip1.SetToolTip(this.IMbtnReadApps, "Get apps from the chosen image.");
            ToolTip IMttip2 = new ToolTip();
            IMttip2.SetToolTip(this.IMbtnRemoveApps, "Remove selected apps from the chosen image.");
            ToolTip IMttip3 = new ToolTip();
            IMttip3.SetToolTip(this.IMcmbbxMImages, "Choose one of the mounted images to remove apps from.");
            ToolTip IMttip4 = new ToolTip();
            IMttip4.SetToolTip(this.IMMAbtnMountedWimInfo, "Get info about mounted images.");
            ToolTip IMttip5 = new ToolTip();
            IMttip5.SetToolTip(this.IMMAbtnMount, "Mount images, so you can edit them.");
            ToolTip IMttip6 = new ToolTip();
            IMttip6.SetToolTip(this.IMMAbtnDismount, "Dismount images, to finish app removing process.");
            ToolTip IMttip7 = new ToolTip();
            IMttip7.SetToolTip(this.IMMAbtnRemount, "Sometimes mountpoints get invalid and you need to remount the image.");
            ToolTip IMttip8 = new ToolTip();
            IMttip8.SetToolTip(this.IMMAbtnCheckWim, "Get content of a .wim or .vhd file.");
            ToolTip IMttip9 = new ToolTip();
            IMttip9.SetToolTip(this.IMMAbtnCleanUp, "Use this function to clean up corrupted mount points.");
        }

        /// <summary>
        /// Any stops at the first entry found, so a large folder is not fully listed just to learn
        /// it is not empty.
        /// </summary>
        private bool IsFolderEmpty(string path)
        {
            //not sure if folder exists -> exception
            return !Directory.EnumerateFileSystemEntries(path).Any();
        }

        /// <summary>
        /// Shows the index dialog modally over the images in IMMAimginwim. On OK the dialog has
        /// already set IMMAindex and true is returned; on cancel IMMAindex goes back to 1, the
        /// image controls are re-enabled and false is returned.
        /// </summary>
        public bool ShowIndexDialog()
        {
            formIndexDialog formIndNum = new formIndexDialog(this.IMMAimginwim);
            if (formIndNum.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                formMain.IMMAindex = 1;
                IMchangeButtonsEnabled(true);
                return false;
            }
        }

        /// <summary>
        /// Returns the widest rendered item text in the combo's font, at least 1 pixel; e.g. items
        /// measuring 120 and 180 pixels give 180. Used to widen the drop-down so long mount paths
        /// fit.
        /// </summary>
        private int cmbDropDownWidth(ComboBox cmbBx)
        {
            int maxWidth = 1;
            int temp = 0;

            foreach (Object obj in cmbBx.Items)
            {
                temp = TextRenderer.MeasureText(cmbBx.GetItemText(obj), cmbBx.Font).Width;
                if (temp >= maxWidth)
                {
                    maxWidth = temp;
                }
            }

            return maxWidth;
        }
        #endregion

        #region ##################### Current User Apps ######################

        #region Controls
        /// <summary>
        /// Button to get apps from the current user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CUbtnReadApps_Click(object sender, EventArgs e)
        {
            // Starting a BackgroundWorker while it is busy throws, so repeated clicks during a
            // read are ignored.
            if (!bgwCUReadApps.IsBusy)
            {
                // The worker fills CUapparray by index from zero, so the list and count are
                // emptied first.
                CUclearAll();
                CUpgbLoading.Visible = true;
                // Disables the list and Remove while reading; the read button stays clickable but
                // the IsBusy test guards it.
                CUchangeButtonsEnabled(false);
                bgwCUReadApps.RunWorkerAsync();
                // After the first read the button turns into a plain Refresh button.
                CUbtnReadApps.Text = "Refresh";
                CUbtnReadApps.BackColor = Color.Gainsboro;
            }
        }

        /// <summary>
        /// Remove apps that where checked in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CUbtnRemoveApps_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;

            if (!bgwCURemoveApps.IsBusy)
            {
                // Counts checked rows; with none checked nothing is removed and a line is logged
                // instead.
                for (; i < CUclbXapp.Items.Count; i++)
                {
                    if (CUclbXapp.GetItemChecked(i) == true)
                    {
                        j++;
                    }
                }
                if (j != 0)
                {
                    // Removal starts only after the user confirms with Yes.
                    if (MessageBox.Show("Once you removed an app, you can't get it back\n" +
                        "unless you create a new profile.\n\n" +
                        "Save changes to the current user profile?",
                        "Save changes to profile?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.Yes)
                    {
                        CUpgbLoading.Visible = true;
                        CUchangeButtonsEnabled(false);
                        bgwCURemoveApps.RunWorkerAsync();
                    }
                    else
                    {
                        // On No the controls stay usable and the refusal is logged.
                        CUchangeButtonsEnabled(true);
                        rtbLog.Text += LOGTime() + logsCUapps + logsNoremove + "\n";
                    }
                }
                else
                {
                    rtbLog.Text += LOGTime() + "No " + logsCUapps + logsNoselect + "\n";
                }
            }
        }

        /// <summary>
        /// Check all boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CUbtnChkall_Click(object sender, EventArgs e)
        {
            // Uses CUappcount as the bound, which equals the row count once a read has completed.
            for (int i = 0; i < CUappcount; i++)
            {
                CUclbXapp.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Uncheck all boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CUbtnUnchkall_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < CUappcount; i++)
            {
                CUclbXapp.SetItemChecked(i, false);
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Count apps that are installed for user
        /// </summary>
        private void CUcountApps()
        {
            // Counts the non-null objects Get-AppxPackage returns for the current user; the count
            // sizes CUapparray and bounds the later loops.
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxPackage");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        i++;
                    }
                }
                CUappcount = i;
            }
        }

        /// <summary>
        /// Create empty array of apps
        /// </summary>
        private void CUcreateApparray()
        {
            // Adds empty xapp placeholders so the later passes can assign fields by index.
            for (int i = 0; i < CUappcount; i++)
            {
                CUapparray.Add(new xapp());
            }
        }

        /// <summary>
        /// Get package full name and save it to app array
        /// </summary>
        private void CUgetPackage()
        {
            // Third pass over Get-AppxPackage, storing each PackageFullName in pack, which
            // Remove-AppxPackage takes; it assumes the same count and order as the earlier passes.
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxPackage");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        CUapparray[i].pack = Convert.ToString(outputItem.Properties["PackageFullName"].Value);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// empty apparray, empty appcount
        /// </summary>
        private void CUclearAll()
        {
            // Empties the list, its count, the list box and the count label before a new read.
            CUapparray.Clear();
            CUappcount = 0;
            CUclbXapp.Items.Clear();
            CUlblAppCount.Text = "#";
        }

        /// <summary>
        /// Hides the bar and leaves it as a marquee at value 0, ready for the next operation.
        /// </summary>
        private void CUresetPgbLoading()
        {
            CUpgbLoading.Visible = false;
            CUpgbLoading.Style = ProgressBarStyle.Blocks;
            CUpgbLoading.Value = 0;
            CUpgbLoading.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// The read button is not disabled here, so Refresh stays available.
        /// </summary>
        private void CUchangeButtonsEnabled(Boolean stat)
        {
            CUclbXapp.Enabled = stat;
            CUbtnRemoveApps.Enabled = stat;
        }

        private void CUclbXapp_MouseMove(object sender, MouseEventArgs e)
        {
            var toolTipText = "";
            // IndexFromPoint gives -1 over empty space below the last row.
            int index = CUclbXapp.IndexFromPoint(e.Location);

            // The tooltip is rebuilt only when the row or the list box under the mouse changes,
            // not on every mouse move; the box is compared because hoveredIndex is shared by all
            // four boxes.
            if (hoveredIndex != index || hoveredListbox != sender)
            {
                hoveredIndex = index;
                hoveredListbox = sender;
                // Over empty space the index is stored but the old tooltip text is kept.
                if (hoveredIndex > -1)
                {
                    toolTipText = ((xapp)CUclbXapp.Items[hoveredIndex]).shortname;

                    // Toggling Active makes the changed text show without leaving and re-entering
                    // the control.
                    ttpListboxes.Active = false;
                    ttpListboxes.SetToolTip(this.CUclbXapp, toolTipText);
                    ttpListboxes.Active = true;
                }
            }
        }

        #endregion

        #region Background workers
        /// <summary>
        /// Background worker: Read user apps
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCUReadApps_DoWork(object sender, DoWorkEventArgs e)
        {
            // DoWork runs off the UI thread, so the label is updated through Invoke.
            CUcountApps();
            CUlblAppCount.Invoke((MethodInvoker)delegate
            {
                CUlblAppCount.Text = "#Apps: " + Convert.ToString(CUappcount);
            });

            // Placeholders are created after counting so the name pass below can index into them.
            CUcreateApparray();
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxPackage");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        // The package Name is stored, and createshortname derives the shortname
                        // shown in the list.
                        CUapparray[i].name = Convert.ToString(outputItem.Properties["Name"].Value);
                        CUapparray[i].createshortname();
                        i++;
                    }
                }
            }
            // Package ids come from a separate cmdlet call that fills the same entries by
            // position.
            CUgetPackage();
        }

        /// <summary>
        /// When CU's bgw is complete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCUReadApps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Sorting by shortname before adding keeps row i equal to CUapparray[i], which the
            // remove worker relies on.
            CUapparray.Sort((x, y) => x.shortname.CompareTo(y.shortname));

            //Listbox befüllen
            for (int i = 0; i < CUappcount; i++)
            {
                CUclbXapp.Items.Add(CUapparray[i]);
            }
            CUchangeButtonsEnabled(true);
            CUresetPgbLoading();
            rtbLog.Text += LOGTime() + logsCUapps + logsUpdated + "\n";
        }

        /// <summary>
        /// Background worker: Remove apps for this user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCURemoveApps_DoWork(object sender, DoWorkEventArgs e)
        {
            // Removes each checked app in its own PowerShell instance and builds a comma-separated
            // report; a failure adds an "Error: " entry and shows a message box, and the loop
            // moves on to the next checked app.
            int i = 0;
            string removedApps = "";

            for (; i < CUappcount; i++)
            {
                if (CUclbXapp.GetItemChecked(i) == true)
                {
                    using (PowerShell cmdlt = PowerShell.Create())
                    {
                        cmdlt.AddCommand("Remove-AppxPackage");
                        // The full package name stored by CUgetPackage selects the package to
                        // remove.
                        cmdlt.AddParameter("Package", CUapparray[i].pack);
                        //you're not allowed to remove windows system apps
                        try
                        {
                            cmdlt.Invoke();

                            removedApps += CUapparray[i].shortname + ", ";
                        }
                        catch (Exception)
                        {
                            removedApps += "Error: " + CUapparray[i].shortname + ", ";

                            MessageBox.Show("Error: One or more Apps could not be removed.\n" +
                                "You probably tried to remove a system App,\nwhich is blocked by Microsoft.");
                        }
                    }
                }
            }

            // The report string is passed to RunWorkerCompleted through e.Result.
            e.Result = removedApps;
        }

        /// <summary>
        /// When CU's background worker is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwCURemoveApps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string removedApps = (string)e.Result;
            // Drops the trailing ", "; e.g. "Calc, Maps, " becomes "Calc, Maps". The click handler
            // starts the worker only with at least one checked row, so the string holds at least
            // one entry.
            removedApps = removedApps.Substring(0, removedApps.Length - 2);

            // PerformClick does nothing on a disabled button, so Read is enabled first; the
            // re-read then reloads the list without the removed apps.
            CUbtnReadApps.Enabled = true;
            CUbtnReadApps.PerformClick();

            rtbLog.Text += LOGTime() + "The following " + logsCUapps + logsRemove + removedApps + "\n";
        }
        #endregion
        #endregion ##################### Current User Apps ######################

        #region ##################### Local Machine Apps ######################
        #region Buttons

        /// <summary>
        /// Button: Read LM apps
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LMbtnReadApps_Click(object sender, EventArgs e)
        {
            // Same guard as the current-user read; a second click while busy is ignored.
            if (!bgwLMReadApps.IsBusy)
            {
                LMpgbLoading.Visible = true;
                LMclearAll();
                LMchangeButtonsEnabled(false);


                // The worker reads provisioned packages of the running system.
                bgwLMReadApps.RunWorkerAsync();
                LMbtnReadApps.Text = "Refresh";
                LMbtnReadApps.BackColor = Color.Gainsboro;
            }
        }

        /// <summary>
        /// Button: Remove apps from LM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LMbtnRemoveApps_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;

            if (!bgwLMRemoveApps.IsBusy)
            {
                // Counts checked rows; none checked only logs a line.
                for (; i < LMclbXapp.Items.Count; i++)
                {
                    if (LMclbXapp.GetItemChecked(i) == true)
                    {
                        j++;
                    }
                }
                if (j != 0)
                {
                    if (MessageBox.Show("Once you removed an app, you can't get it back\nunless you reinstall windows.\n\n" +
                        "Save changes to the current machine?","Save changes to machine?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.Yes)
                    {
                        // Shown only after the user confirmed removal from the machine.
                        LMpgbLoading.Visible = true;

                        LMchangeButtonsEnabled(false);

                        bgwLMRemoveApps.RunWorkerAsync();
                    }
                    else
                    {
                        LMchangeButtonsEnabled(true);
                        rtbLog.Text += LOGTime() + logsLMapps + logsNoremove + "\n";
                    }
                }
                else
                {
                    rtbLog.Text += LOGTime() + "No " + logsLMapps + logsNoselect + "\n";
                }
            }
        }

        /// <summary>
        /// Checks all boxes in Local Machine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LMbtnChkall_Click(object sender, EventArgs e)
        {
            // Bounded by LMappcount, equal to the row count after a completed read.
            for (int i = 0; i < LMappcount; i++)
            {
                LMclbXapp.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Uncheck all boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LMbtnUnchkall_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < LMappcount; i++)
            {
                LMclbXapp.SetItemChecked(i, false);
            }
        }
        #endregion
        #region Function

        /// <summary>
        /// Creates one empty xapp per counted package for the index-based fills.
        /// </summary>
        private void LMcreateApparray()
        {
            for (int i = 0; i < LMappcount; i++)
            {
                LMapparray.Add(new xapp());
            }
        }

        /// <summary>
        /// Counts the non-null results of Get-AppxProvisionedPackage -Online.
        /// </summary>
        private void LMcountApps()
        {
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                // AddParameter with only a name adds a switch, here -Online.
                PowerShellInstance.AddParameter("online");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        i++;
                    }
                }
                LMappcount = i;
            }
        }

        /// <summary>
        /// Fills pack with PackageName, the value Remove-AppxProvisionedPackage expects, in the
        /// order of the counting pass.
        /// </summary>
        private void LMgetPackage()
        {
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                PowerShellInstance.AddParameter("online");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        LMapparray[i].pack = Convert.ToString(outputItem.Properties["PackageName"].Value);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the count, label, list and list box before a new read.
        /// </summary>
        private void LMclearAll()
        {
            LMappcount = 0;
            LMlblAppCount.Text = "#";
            LMapparray.Clear();
            LMclbXapp.Items.Clear();
        }

        private void LMresetPgbLoading()
        {
            LMpgbLoading.Visible = false;
            LMpgbLoading.Style = ProgressBarStyle.Blocks;
            LMpgbLoading.Value = 0;
            LMpgbLoading.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Unlike the current-user version, this also disables the check-all and uncheck-all
        /// buttons.
        /// </summary>
        private void LMchangeButtonsEnabled(Boolean stat)
        {
            LMclbXapp.Enabled = stat;
            LMbtnRemoveApps.Enabled = stat;
            LMbtnChkall.Enabled = stat;
            LMbtnUnchkall.Enabled = stat;
        }

        /// <summary>
        /// Same tooltip logic as the current-user box; comparing sender keeps moving between boxes
        /// from leaving a stale tooltip.
        /// </summary>
        private void LMclbXapp_MouseMove(object sender, MouseEventArgs e)
        {
            var toolTipText = "";
            int index = LMclbXapp.IndexFromPoint(e.Location);

            if (hoveredIndex != index || hoveredListbox != sender)
            {
                hoveredIndex = index;
                hoveredListbox = sender;
                if (hoveredIndex > -1)
                {
                    toolTipText = ((xapp)LMclbXapp.Items[hoveredIndex]).shortname;

                    ttpListboxes.Active = false;
                    ttpListboxes.SetToolTip(this.LMclbXapp, toolTipText);
                    ttpListboxes.Active = true;
                }
            }
        }



        #endregion

        #region Background Worker

        /// <summary>
        /// Count, then update the label on the UI thread, then create placeholders, then fill names
        /// and package ids by position.
        /// </summary>
        private void bgwLMReadApps_DoWork(object sender, DoWorkEventArgs e)
        {
            LMcountApps();
            LMlblAppCount.Invoke((MethodInvoker)delegate
            {
                LMlblAppCount.Text = "#Apps: " + Convert.ToString(LMappcount);
            });

            LMcreateApparray();


            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                PowerShellInstance.AddParameter("online");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        // DisplayName is the name used for provisioned packages.
                        LMapparray[i].name = Convert.ToString(outputItem.Properties["DisplayName"].Value);
                        LMapparray[i].createshortname();
                        i++;
                    }
                }
                // LMgetPackage opens its own PowerShell instance; the outer instance stays open
                // until the using block ends.
                LMgetPackage();
            }
        }

        private void bgwLMReadApps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Sorts before binding so row i and LMapparray[i] are the same app.
            LMapparray.Sort((x, y) => x.shortname.CompareTo(y.shortname));
            for (int i = 0; i < LMappcount; i++)
            {
                LMclbXapp.Items.Add(LMapparray[i]);
            }
            LMchangeButtonsEnabled(true);
            LMresetPgbLoading();
            rtbLog.Text += LOGTime() + logsLMapps + logsUpdated + "\n";
        }

        /// <summary>
        /// Removes each checked package from the running system and builds a comma-separated report
        /// with "Error: " marking failures.
        /// </summary>
        private void bgwLMRemoveApps_DoWork(object sender, DoWorkEventArgs e)
        {
            int i = 0;
            string removedApps = "";

            for (; i < LMappcount; i++)
            {
                if (LMclbXapp.GetItemChecked(i) == true)
                {
                    using (PowerShell cmdlt = PowerShell.Create())
                    {
                        // -Online targets the running installation, and PackageName picks the
                        // package stored by LMgetPackage.
                        cmdlt.AddCommand("Remove-AppxProvisionedPackage");
                        cmdlt.AddParameter("online");
                        cmdlt.AddParameter("PackageName", LMapparray[i].pack);
                        //you're not allowed to remove windows system apps
                        try
                        {
                            cmdlt.Invoke();

                            removedApps += LMapparray[i].shortname + ", ";
                        }
                        catch (Exception)
                        {
                            removedApps += "Error: " + LMapparray[i].shortname + ", ";
                            MessageBox.Show("Error: One or more Apps could not be removed.\n" +
                                "You probably tried to remove a system App,\nwhich is blocked by Microsoft.");
                        }
                    }
                }
            }
            // The report reaches the completed handler through e.Result.
            e.Result = removedApps;
        }

        private void bgwLMRemoveApps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string removedApps = (string)e.Result;
            // Trims the trailing ", "; at least one row was checked, so the report is not empty.
            removedApps = removedApps.Substring(0, removedApps.Length - 2);


            // Read is enabled so PerformClick runs, and the re-read shows the remaining apps.
            LMbtnReadApps.Enabled = true;
            LMbtnReadApps.PerformClick();
            rtbLog.Text += LOGTime() + "The following " + logsLMapps + logsRemove + removedApps + "\n";
        }

        #endregion
        #endregion ##################### Local Machine Apps ######################
        #region ##################### IMAGE Apps ######################
        #region Buttons

        /// <summary>
        /// Button: Read IM apps
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMbtnReadApps_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected image.
            if (IMcmbbxMImages.SelectedIndex != -1)
            {
                // The combo was filled from mimagearray in the same order, so the combo index
                // selects the matching mimage.
                if (mimagearray[IMcmbbxMImages.SelectedIndex].MountStatus == "Ok")
                {
                    if (!bgwIMReadApps.IsBusy)
                    {

                        // GetItemText returns the item's Path through DisplayMember, i.e. the
                        // mount folder passed to -Path.
                        string strPathToImgW = IMcmbbxMImages.GetItemText(IMcmbbxMImages.SelectedItem);

                        IMchangeButtonsEnabled(false);
                        IMpgbLoading.Visible = true;
                        IMclearAll();

                        // The path is passed as the worker argument, so the worker never reads the
                        // combo.
                        bgwIMReadApps.RunWorkerAsync(strPathToImgW);
                    }
                }
                else
                {
                    // An image whose status is not Ok is not read; the list is cleared and the
                    // label shows the problem.
                    this.IMclbXapp.Items.Clear();
                    this.IMlblAppCount.Text = "Something is wrong\nwith the image";
                }
            }
        }

        /// <summary>
        /// Button: Remove IM apps
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMbtnRemoveApps_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;

            if (IMcmbbxMImages.SelectedIndex != -1)
            {
                if (!bgwIMRemoveApps.IsBusy)
                {
                    // Counts checked rows; none checked only logs a line.
                    for (; i < IMclbXapp.Items.Count; i++)
                    {
                        if (IMclbXapp.GetItemChecked(i) == true)
                        {
                            j++;
                        }
                    }
                    if (j != 0)
                    {
                        // The confirmation notes that changes reach the image file only when it is
                        // dismounted with save.
                        if (MessageBox.Show("Changes made here will affect the image only\nwhen you choose to save on dismount.\n\n" +
                            "Remove selected apps from the image?",
                            "Remove apps?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                            == DialogResult.Yes)
                        {
                            // The mount folder of the selected image goes to the worker as its
                            // argument.
                            string strPathToImgW = IMcmbbxMImages.GetItemText(IMcmbbxMImages.SelectedItem);
                            IMchangeButtonsEnabled(false);
                            IMpgbLoading.Visible = true;
                            bgwIMRemoveApps.RunWorkerAsync(strPathToImgW);
                        }
                        else
                        {
                            IMchangeButtonsEnabled(true);
                            rtbLog.Text += LOGTime() + logsIMapps + logsNoremove + "\n";
                        }
                    }
                    else
                    {
                        rtbLog.Text += LOGTime() + "No " + logsIMapps + logsNoselect + "\n";
                    }
                }
                
            }
        }

        /// <summary>
        /// Checks all boxes in image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMbtnChkall_Click(object sender, EventArgs e)
        {
            // Bounded by IMappcount, which the read set to the row count.
            for (int i = 0; i < IMappcount; i++)
            {
                IMclbXapp.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Uncheck all boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMbtnUnchkall_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < IMappcount; i++)
            {
                IMclbXapp.SetItemChecked(i, false);
            }
        }

        #endregion

        #region Mounted image stuff
        /// <summary>
        /// Redirect to image management when a image gets chosen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMcmbbxMImages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Attached only while the combo shows its placeholder entry: choosing it opens the
            // Image Management tab, triggers a refresh of mounted images and clears the selection.
            tabControl2.SelectedTab = tabpIMMA;
            IMMAbtnMountedWimInfo.PerformClick();
            IMcmbbxMImages.SelectedIndex = -1;
        }

        /// <summary>
        /// Attached after a refresh lists real images: choosing one enables Refresh and reads that
        /// image's apps.
        /// </summary>
        private void IMcmbbxMImages_SelectedIndexChanged2(object sender, EventArgs e)
        {
            this.IMbtnReadApps.Enabled = true;
            this.IMbtnReadApps.PerformClick();
        }
        #endregion

        #region Function
        /// <summary>
        /// Adds one empty xapp per counted package so names and ids can be set by index.
        /// </summary>
        private void IMcreateApparray()
        {
            for (int i = 0; i < IMappcount; i++)
            {
                IMapparray.Add(new xapp());
            }
        }

        /// <summary>
        /// Counts provisioned packages in the mounted image at path and returns true. If the cmdlet
        /// throws InvalidOperationException or CmdletInvocationException, the count label shows an
        /// error and false is returned with IMappcount left unchanged; other exceptions reach the
        /// caller.
        /// </summary>
        private Boolean IMcountApps(String path)
        {
            try
            {
                using (PowerShell PowerShellInstance = PowerShell.Create())
                {
                    PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                    PowerShellInstance.AddParameter("Path", path);
                    Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                    int i = 0;
                    foreach (PSObject outputItem in PSOutput)
                    {
                        if (outputItem != null)
                        {
                            i++;
                        }
                    }
                    IMappcount = i;
                    return true;
                }
            }
            catch (Exception err) when (err is InvalidOperationException ||
                                        err is CmdletInvocationException)
            {
                // Called from worker threads, so the label is changed through Invoke.
                this.IMlblAppCount.Invoke((MethodInvoker)delegate
                {
                    this.IMlblAppCount.Text = "Something is wrong\nwith the image";
                });
                return false;
            }


        }

        /// <summary>
        /// Stores each PackageName in the image's app list in the same order as the earlier passes.
        /// </summary>
        private void IMgetPackage(String path)
        {
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                PowerShellInstance.AddParameter("Path", path);
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        IMapparray[i].pack = Convert.ToString(outputItem.Properties["PackageName"].Value);
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the count, label, list and list box before reading an image.
        /// </summary>
        private void IMclearAll()
        {
            IMappcount = 0;

            IMlblAppCount.Text = "#";
            IMapparray.Clear();
            IMclbXapp.Items.Clear();

        }

        private void IMresetPgbLoading()
        {
            IMpgbLoading.Visible = false;
            IMpgbLoading.Style = ProgressBarStyle.Blocks;
            IMpgbLoading.Value = 0;
            IMpgbLoading.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Turns the image tab and all Image Management controls on or off together, so no image
        /// operation can start while another worker runs. Refresh and Remove on the image tab
        /// change only once enableIMbuttons is 1.
        /// </summary>
        private void IMchangeButtonsEnabled(Boolean stat)
        {
            if (enableIMbuttons == 1)
            {
                this.IMbtnReadApps.Enabled = stat;
                this.IMbtnRemoveApps.Enabled = stat;
            }

            this.IMcmbbxMImages.Enabled = stat;
            IMclbXapp.Enabled = stat;

            IMMAclbMimage.Enabled = stat;
            IMMAbtnMount.Enabled = stat;
            IMMAbtnDismount.Enabled = stat;
            IMMAbtnRemount.Enabled = stat;
            IMMAbtnMountedWimInfo.Enabled = stat;
            IMMAbtnCheckWim.Enabled = stat;
            IMMAbtnCleanUp.Enabled = stat;
        }

        /// <summary>
        /// Same tooltip logic as the other app lists.
        /// </summary>
        private void IMclbXapp_MouseMove(object sender, MouseEventArgs e)
        {
            var toolTipText = "";
            int index = IMclbXapp.IndexFromPoint(e.Location);

            if (hoveredIndex != index || hoveredListbox != sender)
            {
                hoveredIndex = index;
                hoveredListbox = sender;
                if (hoveredIndex > -1)
                {
                    toolTipText = ((xapp)IMclbXapp.Items[hoveredIndex]).shortname;

                    ttpListboxes.Active = false;
                    ttpListboxes.SetToolTip(this.IMclbXapp, toolTipText);
                    ttpListboxes.Active = true;
                }
            }
        }

        #endregion

        #region Background worker

        private void bgwIMReadApps_DoWork(object sender, DoWorkEventArgs e)
        {
            // Mount folder chosen in the combo, passed in by the click handler.
            string strPathToImgW = (string)e.Argument;

            // If counting fails, the worker stops here and the completed handler binds zero rows.
            if (IMcountApps(strPathToImgW) == true)
            {
                IMlblAppCount.Invoke((MethodInvoker)delegate
                {
                    IMlblAppCount.Text = "#Apps: " + Convert.ToString(IMappcount);
                });

                IMcreateApparray();

                using (PowerShell PowerShellInstance = PowerShell.Create())
                {
                    PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                    PowerShellInstance.AddParameter("Path", strPathToImgW);
                    Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                    int i = 0;
                    foreach (PSObject outputItem in PSOutput)
                    {
                        if (outputItem != null)
                        {
                            IMapparray[i].name = Convert.ToString(outputItem.Properties["DisplayName"].Value);
                            IMapparray[i].createshortname();
                            i++;
                        }
                    }
                }
                // Package ids come from a separate call filling the same entries by position.
                IMgetPackage(strPathToImgW);
            }
        }

        private void bgwIMReadApps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Sorted before binding so row i matches IMapparray[i] for the remove worker.
            this.IMapparray.Sort((x, y) => x.shortname.CompareTo(y.shortname));
            for (int i = 0; i < IMappcount; i++)
            {
                IMclbXapp.Items.Add(IMapparray[i]);
            }

            // Re-enables the image controls and hides the bar.
            this.IMchangeButtonsEnabled(true);
            this.IMresetPgbLoading();
            rtbLog.Text += LOGTime() + logsIMapps + logsUpdated + "\n";
        }

        /// <summary>
        /// Removes each checked package from the mounted image with Remove-AppxProvisionedPackage
        /// -Path and builds a report; failures are marked "Error: " and shown in a message box.
        /// </summary>
        private void bgwIMRemoveApps_DoWork(object sender, DoWorkEventArgs e)
        {
            string strPathToImgW = (string)e.Argument;
            string removedApps = "";

            // Recounts first; the count bounds the loop over rows, and rows still line up with
            // IMapparray from the last read.
            IMcountApps(strPathToImgW);
            for (int i = 0; i < IMappcount; i++)
            {
                if (IMclbXapp.GetItemChecked(i) == true)
                {
                    using (PowerShell cmdlt = PowerShell.Create())
                    {
                        cmdlt.AddCommand("Remove-AppxProvisionedPackage");
                        cmdlt.AddParameter("Path", strPathToImgW);
                        cmdlt.AddParameter("PackageName", IMapparray[i].pack);
                        //you're not allowed to remove windows system apps
                        try
                        {
                            cmdlt.Invoke();

                            removedApps += IMapparray[i].shortname + ", ";
                        }
                        catch (Exception)
                        {
                            removedApps += "Error: " + IMapparray[i].shortname + ", ";

                            MessageBox.Show("Error: One or more Apps could not be removed.\n" +
                                "You probably tried to remove a system App,\nwhich is blocked by Microsoft.");
                        }
                    }
                }
            }

            // Two values go back: index 0 is the report, index 1 the mount folder for the log
            // line.
            List<string> results = new List<string>();
            results.Add(removedApps);
            results.Add(strPathToImgW);

            e.Result = results;
        }

        private void bgwIMRemoveApps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<string> results = (List<string>)e.Result;

            // Trims the trailing ", " from the report; at least one row was checked, so it is not
            // empty.
            string removedApps = results[0].Substring(0, results[0].Length - 2);
            string strPathToImgW = results[1];

            // Re-enabling first lets PerformClick on Refresh run, which re-reads the image.
            this.IMchangeButtonsEnabled(true);
            this.IMbtnReadApps.PerformClick();
            rtbLog.Text += LOGTime() + "The following " + logsIMapps + logsRemove + "(from mountpoint: " + strPathToImgW + ") " + removedApps + "\n";

        }
        #endregion ## IM APPS ##
        #endregion
        #region ########### IM Management ###########
        #region Buttons

        /// <summary>
        /// Button to mount an image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMAbtnMount_Click(object sender, EventArgs e)
        {
            if (!bgwIMMAMount.IsBusy)
            {
                // Image controls stay disabled while the dialogs are open and, on success, until
                // the mount chain ends.
                IMchangeButtonsEnabled(false);

                // Both dialogs accept .wim and .vhd files.
                this.IMMAofdMount.Filter = "Windows Images (.wim)|*.wim|Virtual Hard Disks (.vhd)|*.vhd";
                this.IMMAofdMount.Title = "Choose Image file";
                this.IMMAfbdMount.Description = "Choose an empty folder to mount the image in";

                if (this.IMMAofdMount.ShowDialog() == DialogResult.OK)
                {


                    if (this.IMMAofdMount.FileName != "")
                    {
                        // Stored in a field because the next worker reads it.
                        IMMAipath = this.IMMAofdMount.FileName;

                        // Shows the folder picker again until an empty folder is chosen or the
                        // picker is cancelled; on an empty folder the path is stored, the
                        // image-listing worker starts and the method returns with controls still
                        // disabled.
                        while (this.IMMAfbdMount.ShowDialog() == DialogResult.OK)
                            if (IsFolderEmpty(this.IMMAfbdMount.SelectedPath))
                            {
                                IMMApath = this.IMMAfbdMount.SelectedPath;

                                bgwIMMACheckWimMount.RunWorkerAsync();
                                return;
                            }
                            else
                            {
                                MessageBox.Show("Please select an empty folder");
                            }
                        // Reached when the folder picker is cancelled.
                        IMchangeButtonsEnabled(true);

                    }
                }
                else
                {
                    IMchangeButtonsEnabled(true);
                }
            }
        }

        /// <summary>
        /// Button to dismount an image and save it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMAbtnDismount_Click(object sender, EventArgs e)
        {
            // Controls are disabled before the prompt; Cancel turns them back on.
            this.IMchangeButtonsEnabled(false);
            if (!bgwIMMADismount.IsBusy)
            {

                DialogResult dlgRes = MessageBox.Show("If you save the image now, changes are permanent.\n" +
                    "Save changes to the image?",
                    "Save changes to .wim?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                // Yes means save (saveint 1) and No means discard (saveint 2); the worker reads
                // saveint to choose the switch.
                if (dlgRes == DialogResult.Yes)
                {
                    this.saveint = 1;
                    IMpgbLoading.Visible = true;
                    bgwIMMADismount.RunWorkerAsync();
                }
                else if (dlgRes == DialogResult.No)
                {
                    this.saveint = 2;
                    IMpgbLoading.Visible = true;
                    bgwIMMADismount.RunWorkerAsync();
                }
                else if (dlgRes == DialogResult.Cancel)
                {
                    IMchangeButtonsEnabled(true);
                }
            }
        }

        /// <summary>
        /// Button: Remount image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMAbtnRemount_Click(object sender, EventArgs e)
        {
            if (!bgwIMMARemount.IsBusy)
            {
                int i = 0;
                int j = 0;

                // Cleared before each remount so the completed handler reports only this run.
                this.IMMAremounts.Clear();

                for (; i < IMMAclbMimage.Items.Count; i++)
                {
                    if (IMMAclbMimage.GetItemChecked(i) == true)
                    {
                        j++;
                    }
                }

                // With nothing checked, the user is told and no worker starts.
                if (j == 0)
                {
                    MessageBox.Show("You did not select a mounted image");
                    return;
                }

                IMchangeButtonsEnabled(false);
                IMpgbLoading.Visible = true;

                this.bgwIMMARemount.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Button to read info about mounted images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMAbtnMountedWimInfo_Click(object sender, EventArgs e)
        {
            // Clears the management list, the image app list and its label before the worker
            // rebuilds the mounted-image list.
            if (!bgwIMMAMountedWimInfo.IsBusy)
            {
                IMchangeButtonsEnabled(false);
                this.IMMAclearAll();
                IMclbXapp.Items.Clear();
                IMlblAppCount.Text = "#";
                IMpgbLoading.Visible = true;
                this.bgwIMMAMountedWimInfo.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Button to check a given .wim file for informations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMAbtnCheckWim_Click(object sender, EventArgs e)
        {

            String strPathToImgW = "";

            // The chosen file goes to the worker, which shows its images in a message box.
            if (!bgwIMMACheckWim.IsBusy)
            {
                IMchangeButtonsEnabled(false);
                this.IMMAofdCheckwim.Filter = "Windows Images (.wim)|*.wim|Virtual Hard Disks (.vhd)|*.vhd";
                this.IMMAofdCheckwim.FilterIndex = 1;

                if (this.IMMAofdCheckwim.ShowDialog() == DialogResult.OK)
                {
                    if (this.IMMAofdCheckwim.FileName != "")
                    {
                        strPathToImgW = this.IMMAofdCheckwim.FileName;
                    }
                    IMpgbLoading.Visible = true;
                    bgwIMMACheckWim.RunWorkerAsync(strPathToImgW);
                }
                else
                {
                    IMchangeButtonsEnabled(true);
                }
            }
        }

        /// <summary>
        /// Corrupted mountpoints cleaned up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IMMAbtnCleanUp_Click(object sender, EventArgs e)
        {
            // Controls are disabled before the busy test; the completed handler's refresh
            // re-enables them.
            IMchangeButtonsEnabled(false);
            if (!bgwIMMACleanWim.IsBusy)
            {
                IMpgbLoading.Visible = true;
                bgwIMMACleanWim.RunWorkerAsync();
            }
        }
        #endregion Buttons

        #region Functions
        /// <summary>
        /// counts mounted images
        /// </summary>
        private void countMimage()
        {
            // Counts the non-null results of Get-WindowsImage -Mounted into mimagecount, which
            // sizes mimagearray.
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-WindowsImage");
                PowerShellInstance.AddParameter("Mounted");
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        i++;
                    }
                }
                mimagecount = i;
            }
        }

        /// <summary>
        /// Count actual apps in a image.
        /// </summary>
        /// <param name="path"></param>
        private void IMMAcountApps(String path)
        {
            // Counts provisioned packages at path into IMMAappcount, which the caller reads
            // straight after.
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-AppxProvisionedPackage");
                PowerShellInstance.AddParameter("Path", path);
                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();

                int i = 0;
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        i++;
                    }
                }
                IMMAappcount = i;
            }
        }

        /// <summary>
        /// generates array for every image
        /// </summary>
        private void createMimagearray()
        {
            // Creates one empty mimage per counted mount so the info worker can assign by index.
            for (int i = 0; i < mimagecount; i++)
            {
                mimagearray.Add(new mimage());
            }
        }

        /// <summary>
        /// Dismounts the image at fpath with exactly one of -Save (write changes into the image
        /// file) or -Discard (drop them).
        /// </summary>
        private void dismountImage(String fpath, Boolean save)
        {
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Dismount-WindowsImage");
                PowerShellInstance.AddParameter("Path", fpath);
                if (save)
                {
                    PowerShellInstance.AddParameter("Save");
                }
                if (!save)
                {
                    PowerShellInstance.AddParameter("Discard");
                }
                PowerShellInstance.Invoke();
            }
        }

        /// <summary>
        /// remounts image
        /// </summary>
        /// <param name="path"></param>
        private void remountImage(String path)
        {
            // Looks up the MountStatus of the mount at path; if several mounts match, the last one
            // wins.
            string mstatus = "";


            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-WindowsImage");
                PowerShellInstance.AddParameter("Mounted");

                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        if (Convert.ToString(outputItem.Properties["Path"].Value) == path)
                        {
                            mstatus = Convert.ToString(outputItem.Properties["MountStatus"].Value);
                        }

                    }
                }
            }

            // Only a status of NeedsRemount is remounted; any other status, including a path not
            // found (empty status), is added to IMMAremounts and reported as not remounted.
            if (mstatus == "NeedsRemount")
            {
                using (PowerShell PowerShellInstance = PowerShell.Create())
                {
                    PowerShellInstance.AddCommand("Mount-WindowsImage");
                    PowerShellInstance.AddParameter("Remount");
                    PowerShellInstance.AddParameter("Path", path);
                    PowerShellInstance.Invoke();
                }
            }
            else
            {
                IMMAremounts.Add(path);
            }
        }

        /// <summary>
        /// Resets the mounted-image count, list and management list box before a refresh.
        /// </summary>
        private void IMMAclearAll()
        {
            mimagecount = 0;
            mimagearray.Clear();
            IMMAclbMimage.Items.Clear();
        }

        private void IMMAclbMimage_Format(object sender, ListControlConvertEventArgs e)
        {
            // Each entry shows its mount folder.
            e.Value = ((mimage)e.ListItem).Path;
        }

        private void IMMAclbMimage_MouseMove(object sender, MouseEventArgs e)
        {
            var toolTipText = "";
            // Same change test as the app lists; the tooltip shows status, mode, app count, mount
            // folder and image file of the row under the mouse.
            int index = IMMAclbMimage.IndexFromPoint(e.Location);

            if (hoveredIndex != index || hoveredListbox != sender)
            {
                hoveredIndex = index;
                hoveredListbox = sender;
                if (hoveredIndex > -1)
                {
                    toolTipText = toolTipText + "Status:\t\t" + ((mimage)IMMAclbMimage.Items[hoveredIndex]).MountStatus + "\n";
                    toolTipText = toolTipText + "Mode:\t\t" + ((mimage)IMMAclbMimage.Items[hoveredIndex]).MountMode + "\n";
                    toolTipText = toolTipText + "Apps #:\t\t" + ((mimage)IMMAclbMimage.Items[hoveredIndex]).AppCount + "\n";
                    toolTipText = toolTipText + "Path:\t\t" + ((mimage)IMMAclbMimage.Items[hoveredIndex]).Path + "\n";
                    toolTipText = toolTipText + "Image:\t\t" + ((mimage)IMMAclbMimage.Items[hoveredIndex]).ImagePath + "\n\n";

                    ttpListboxes.Active = false;
                    ttpListboxes.SetToolTip(this.IMMAclbMimage, toolTipText);
                    ttpListboxes.Active = true;
                }
            }
        }

        #endregion

        #region Background Workers
        /// <summary>
        /// Mounts the chosen image with Mount-WindowsImage. A COMException shows a message and
        /// leaves e.Result null, which the completed handler treats as failure; other exceptions
        /// reach RunWorkerCompleted through e.Error.
        /// </summary>
        private void bgwIMMAMount_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The list is built as [image file, index, mount folder] by
                // bgwIMMACheckWimMount_RunWorkerCompleted.
                List<Object> args = e.Argument as List<Object>; // Get the argument

                string strPathToImgF = Convert.ToString(args[0]);
                int IndexOfImgF = Convert.ToInt32(args[1]);
                string strMountpath = Convert.ToString(args[2]);

                using (PowerShell cmdlt = PowerShell.Create())
                {
                    cmdlt.AddCommand("Mount-WindowsImage");
                    cmdlt.AddParameter("ImagePath", strPathToImgF);
                    cmdlt.AddParameter("Index", IndexOfImgF);
                    cmdlt.AddParameter("Path", strMountpath);
                    cmdlt.Invoke();
                }

                // The image file and mount folder go back for the log line.
                List<String> results = new List<string>();
                results.Add(strPathToImgF);
                results.Add(strMountpath);
                e.Result = results;
            }
            catch (Exception exe) when (exe is COMException)
            {
                MessageBox.Show("Image has wrong format");
            }

        }

        private void bgwIMMAMount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A mount error that the worker does not catch (a busy folder, say) is shown here.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            // Reading e.Result throws when e.Error is set, so it is read only without an error;
            // null covers both a failed mount and a caught COMException.
            List<String> results = (e.Error == null) ? (List<String>)e.Result : null;
            if (results == null)
            {
                // On failure the bar is hidden and the controls come back here, since no refresh
                // follows.
                this.IMresetPgbLoading();
                this.IMchangeButtonsEnabled(true);
                return;
            }
            string strPathToImgF = results[0];
            string strMountpath = results[1];

            // On success the mounted-image refresh runs, and its completed handler resets the bar
            // and controls.
            this.IMMAbtnMountedWimInfo.Enabled = true;
            this.IMMAbtnMountedWimInfo.PerformClick();
            rtbLog.Text += LOGTime() + "Image " + strPathToImgF + " hase been mounted to: " + strMountpath + "\n";
        }

        /// <summary>
        /// Dismounts every checked mount, saving or discarding according to saveint, and returns
        /// the affected mount folders as a comma-separated string.
        /// </summary>
        private void bgwIMMADismount_DoWork(object sender, DoWorkEventArgs e)
        {
            //Checked apps
            string finishedPaths = "";

            //PropInfo
            PropertyInfo PInfo = typeof(mimage).GetProperty("Path");

            // Shared by both loops; only one of them runs, as saveint is either 1 or 2.
            int j = 0;

            if (this.saveint == 1)
            {
                for (; j < IMMAclbMimage.Items.Count; j++)
                {
                    if (IMMAclbMimage.GetItemChecked(j) == true)
                    {
                        finishedPaths += Convert.ToString(PInfo.GetValue(IMMAclbMimage.Items[j], null)) + ", ";
                        dismountImage(Convert.ToString(PInfo.GetValue(IMMAclbMimage.Items[j], null)), true);
                    }
                }

            }

            if (this.saveint == 2)
            {
                for (; j < IMMAclbMimage.Items.Count; j++)
                {
                    if (IMMAclbMimage.GetItemChecked(j) == true)
                    {
                        finishedPaths += Convert.ToString(PInfo.GetValue(IMMAclbMimage.Items[j], null)) + ", ";
                        dismountImage(Convert.ToString(PInfo.GetValue(IMMAclbMimage.Items[j], null)), false);
                    }
                }
            }
            e.Result = finishedPaths;
        }

        private void bgwIMMADismount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed dismount is shown, and the refresh resets the UI.
            if (e.Error != null)
            {
                // Reading e.Result here would throw, so a failure returns right after showing the
                // error and refreshing.
                MessageBox.Show("Dismount failed: " + e.Error.Message);
                this.IMMAbtnMountedWimInfo.Enabled = true;
                this.IMMAbtnMountedWimInfo.PerformClick();
                return;
            }
            string finishedpaths = (string)e.Result;

            rtbLog.Text += LOGTime() + "The following images have been dismounted: " + finishedpaths + "\n";

            // The refresh rebuilds the lists without the dismounted images and re-enables the
            // controls.
            this.IMMAbtnMountedWimInfo.Enabled = true;
            this.IMMAbtnMountedWimInfo.PerformClick();
        }

        /// <summary>
        /// Runs Clear-WindowsCorruptMountPoint with no arguments; its output is not used.
        /// </summary>
        private void bgwIMMACleanWim_DoWork(object sender, DoWorkEventArgs e)
        {
            using (PowerShell cmdlt = PowerShell.Create())
            {
                cmdlt.AddCommand("Clear-WindowsCorruptMountPoint");
                cmdlt.Invoke();
            }
        }

        private void bgwIMMACleanWim_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Enabled first so PerformClick runs the refresh, which re-enables the controls.
            this.IMMAbtnMountedWimInfo.Enabled = true;
            this.IMMAbtnMountedWimInfo.PerformClick();
            rtbLog.Text += LOGTime() + "Corrupted mountpoints cleaned up.\n";
            MessageBox.Show("Corrupted mountpoints cleaned up.");

        }

        /// <summary>
        /// Lists the images inside the file in IMMAipath, rebuilding IMMAimginwim with one entry
        /// per image (index, name, description), and stores how many were found.
        /// </summary>
        private void bgwIMMACheckWimMount_DoWork(object sender, DoWorkEventArgs e)
        {
            this.IMMAimginwim.Clear();

            string strPathToImgW = this.IMMAipath;

            int i = 0;
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-WindowsImage");
                PowerShellInstance.AddParameter("ImagePath", strPathToImgW);
                foreach (PSObject outputItem in PowerShellInstance.Invoke())
                {
                    if (outputItem != null)
                    {
                        this.IMMAimginwim.Add(new imginwim());
                        // The index read here is what formIndexDialog writes to IMMAindex and the
                        // mount worker passes to -Index.
                        this.IMMAimginwim[i].index = Convert.ToInt32(outputItem.Properties["ImageIndex"].Value);
                        this.IMMAimginwim[i].name = Convert.ToString(outputItem.Properties["ImageName"].Value);
                        this.IMMAimginwim[i].description = Convert.ToString(outputItem.Properties["ImageDescription"].Value);
                        i++;
                    }
                }
            }
            IMMAindexcount = i;
        }


        private void bgwIMMACheckWimMount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<object> args = new List<object>();

            // Get-WindowsImage fails on a file that is not a valid image; there is nothing to mount.
            if (e.Error != null)
            {
                MessageBox.Show("Image has wrong format");
                IMchangeButtonsEnabled(true);
                return;
            }
            // Controls stay off while the index dialog is open.
            IMchangeButtonsEnabled(false);
            if (ShowIndexDialog())
            {
                // An index of 0 skips mounting.
                if (IMMAindex != 0)
                {
                    // The order must match the indexes the mount worker reads: 0 image file, 1
                    // index, 2 mount folder.
                    args.Add(IMMAipath);
                    args.Add(IMMAindex);
                    args.Add(IMMApath);

                    IMpgbLoading.Visible = true;
                    bgwIMMAMount.RunWorkerAsync(args);
                }
            }
            else
            {
                // ShowIndexDialog has already re-enabled the controls on cancel; this repeats it.
                IMchangeButtonsEnabled(true);
            }
        }

        /// <summary>
        /// Background worker checks if given image is valid and shows informations about it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgwIMMACheckWim_DoWork(object sender, DoWorkEventArgs e)
        {
            // Builds one text block per image (index, name, description, size) and shows it in a
            // message box titled with the file path.
            string strPathToImgW = (string)e.Argument;
            string buildString = "";

            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-WindowsImage");
                PowerShellInstance.AddParameter("ImagePath", strPathToImgW);
                foreach (PSObject outputItem in PowerShellInstance.Invoke())
                {
                    if (outputItem != null)
                    {
                        buildString += "Index\t" + Convert.ToString(outputItem.Properties["ImageIndex"].Value) + "\n";
                        buildString += "Name\t" + Convert.ToString(outputItem.Properties["ImageName"].Value) + "\n";
                        buildString += "Desc.\t" + Convert.ToString(outputItem.Properties["ImageDescription"].Value) + "\n";
                        // Integer division by 1024 gives whole kilobytes; e.g. 4,194,304 bytes
                        // becomes "4096 KB".
                        buildString += "Size\t" + Convert.ToString(Convert.ToInt64(outputItem.Properties["ImageSize"].Value) / 1024) + " KB" + "\n\n";
                    }
                }
            }

            MessageBox.Show(buildString, strPathToImgW);

            // The path goes back for the log line.
            e.Result = strPathToImgW;
        }

        private void bgwIMMACheckWim_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Get-WindowsImage fails on a file that is not a valid image; nothing has been viewed.
            if (e.Error != null)
            {
                MessageBox.Show("Image has wrong format");
                this.IMresetPgbLoading();
                this.IMchangeButtonsEnabled(true);
                return;
            }
            // Only reached without an error, so reading e.Result is allowed.
            string strPathToImgW = (string)e.Result;

            rtbLog.Text += LOGTime() + "The image: " + strPathToImgW + " has been viewed.\n";
            this.IMresetPgbLoading();
            this.IMchangeButtonsEnabled(true);
        }

        /// <summary>
        /// Tries to remount every checked mount; the loop bound is mimagecount, which equals the
        /// row count because the list box was filled from mimagearray.
        /// </summary>
        private void bgwIMMARemount_DoWork(object sender, DoWorkEventArgs e)
        {
            PropertyInfo PInfo = typeof(mimage).GetProperty("Path");
            for (int i = 0; i < mimagecount; i++)
            {

                if (IMMAclbMimage.GetItemChecked(i) == true)
                {
                    // The mount folder is read by reflection, as in the dismount worker.
                    remountImage(Convert.ToString(PInfo.GetValue(IMMAclbMimage.Items[i], null)));
                }

            }
        }

        private void bgwIMMARemount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed remount is shown instead of the summary; the refresh below resets the UI.
            if (e.Error != null)
            {
                MessageBox.Show("Remount failed: " + e.Error.Message);
            }
            else if (IMMAremounts.Count == 0)
            {
                MessageBox.Show("All selected images have been remounted");

                rtbLog.Text += LOGTime() + "All selected images have been remounted\n";
            }
            else
            {
                int i = 0;
                String strFindImagePaths = "";
                for (; i < this.IMMAremounts.Count; i++)
                {
                    strFindImagePaths += this.IMMAremounts[i] + ", ";
                }

                // Joins the skipped mount folders and drops the trailing ", "; e.g. m1 and m2 give
                // "m1, m2".
                strFindImagePaths = strFindImagePaths.Substring(0, strFindImagePaths.Length - 2);
                MessageBox.Show("The following images could not be remounted: " + strFindImagePaths);

                rtbLog.Text += LOGTime() + "Images have been remounted, but " + strFindImagePaths + " failed\n";
            }
            // The refresh shows the new statuses and re-enables the controls.
            this.IMMAbtnMountedWimInfo.Enabled = true;
            this.IMMAbtnMountedWimInfo.PerformClick();
        }

        /// <summary>
        /// Counts the mounted images, creates placeholders, then fills each mimage by position from
        /// a second Get-WindowsImage -Mounted call.
        /// </summary>
        private void bgwIMMAMountedWimInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            countMimage();
            createMimagearray();
            int i = 0;

            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                PowerShellInstance.AddCommand("Get-WindowsImage");
                PowerShellInstance.AddParameter("Mounted");

                Collection<PSObject> PSOutput = PowerShellInstance.Invoke();
                foreach (PSObject outputItem in PSOutput)
                {
                    if (outputItem != null)
                    {
                        mimagearray[i].ImageIndex = Convert.ToInt32(outputItem.Properties["ImageIndex"].Value);
                        mimagearray[i].MountStatus = Convert.ToString(outputItem.Properties["MountStatus"].Value);
                        mimagearray[i].MountMode = Convert.ToString(outputItem.Properties["MountMode"].Value);
                        mimagearray[i].Path = Convert.ToString(outputItem.Properties["Path"].Value);
                        mimagearray[i].ImagePath = Convert.ToString(outputItem.Properties["ImagePath"].Value);


                        //count apps only if image dosent have errors
                        //safeos.mount leads to mount errors, since it's used for mount windows image
                        if ((mimagearray[i].MountStatus == "Ok") && (mimagearray[i].Path != "C:\\$Windows.~BT\\Sources\\SafeOS\\SafeOS.Mount"))
                        {
                            // Apps are counted only for mounts whose status is Ok and that are not
                            // the SafeOS mount path; other entries keep the AppCount of a new
                            // mimage.
                            this.IMMAcountApps(mimagearray[i].Path);
                            mimagearray[i].AppCount = IMMAappcount;
                        }
                        i++;
                    }
                }
            }
        }

        private void bgwIMMAMountedWimInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IMcmbbxMImages.Items.Clear();
            // Both combo handlers are removed so that filling and resetting the selection start
            // neither a read nor a redirect.
            this.IMcmbbxMImages.SelectedIndexChanged -= IMcmbbxMImages_SelectedIndexChanged;
            this.IMcmbbxMImages.SelectedIndexChanged -= IMcmbbxMImages_SelectedIndexChanged2;

            // The same mimage objects fill both lists, keeping their order equal to mimagearray.
            foreach (mimage mimg in mimagearray)
            {
                IMMAclbMimage.Items.Add(mimg);
                IMcmbbxMImages.Items.Add(mimg);
            }
            IMcmbbxMImages.SelectedIndex = -1;
            // With real images listed, choosing one reads its apps.
            this.IMcmbbxMImages.SelectedIndexChanged += IMcmbbxMImages_SelectedIndexChanged2;
            // Widens the drop-down to the longest mount path.
            this.IMcmbbxMImages.DropDownWidth = cmbDropDownWidth(this.IMcmbbxMImages);

            // The first refresh also brings the image tab to the front.
            if (this.enableIMbuttons == 0)
            {
                tabControl1.SelectedTab = tabpImage;
            }

            // Items is never null, so the flag becomes 1 after the first refresh and
            // IMchangeButtonsEnabled then also controls the image tab's Refresh and Remove.
            if (this.IMcmbbxMImages.Items != null)
            {
                this.enableIMbuttons = 1;
            }

            rtbLog.Text += LOGTime() + "Mounted images have been updated\n";
            this.IMresetPgbLoading();
            this.IMchangeButtonsEnabled(true);
            // With no mounts, the combo goes back to its placeholder entry and redirect handler,
            // its default width of 188, and a dummy row saying no images were found.
            if (this.IMcmbbxMImages.Items.Count == 0)
            {
                IMbtnReadApps.Enabled = false;
                this.IMcmbbxMImages.SelectedIndexChanged -= IMcmbbxMImages_SelectedIndexChanged2;
                this.IMcmbbxMImages.SelectedIndexChanged += IMcmbbxMImages_SelectedIndexChanged;
                this.IMcmbbxMImages.DropDownWidth = 188;
                this.IMcmbbxMImages.Items.Add("Use Image Management \\ Refresh");
                xapp app = new xapp();
                app.shortname = "No mounted images found";
                IMclbXapp.Items.Add(app);

            }
            // No entry is selected after a refresh, so Remove stays off until an image is chosen
            // and read.
            if (this.IMcmbbxMImages.SelectedIndex == -1)
            {
                IMbtnRemoveApps.Enabled = false;
            }

        }
        #endregion
        #endregion
        #region ########### Log controls ###########

        /// <summary>
        /// Log export as .txt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LOGbtnExport_Click(object sender, EventArgs e)
        {
            // Suggests the file name WinXAppLog with a .txt filter.
            sfdLog.Filter = "Textfile .txt|*.txt";
            sfdLog.Title = "Export Log to .txt";
            sfdLog.FileName = "WinXAppLog";

            if (sfdLog.ShowDialog() == DialogResult.OK && sfdLog.FileName != "")
            {
                // Writes each line of the log box as a line of the file, replacing an existing
                // file.
                File.WriteAllLines(sfdLog.FileName, rtbLog.Lines);
            }
        }

        private void LOGbtnClear_Click(object sender, EventArgs e)
        {
            // After confirmation the log is emptied and its opening banner is written back.
            if (MessageBox.Show("Do you really want to clear the log?",
            "Clear Log?",
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
            == DialogResult.Yes)
            {
                rtbLog.Clear();
                rtbLog.Text = "Windows X App Remover 1.02\n\n";
            }
        }

        /// <summary>
        /// Returns time for logging
        /// </summary>
        /// <returns></returns>
        private string LOGTime()
        {
            // Prefix for each log line: 24-hour time plus the AM/PM designator and " - ", e.g.
            // "14:05:09 PM - ".
            return DateTime.Now.ToString("HH:mm:ss tt") + " - ";
        }
        #endregion

    }
}
