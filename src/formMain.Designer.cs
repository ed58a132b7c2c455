namespace WindowsXAppRemover
{
    partial class formMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMain));
            this.LMbtnReadApps = new System.Windows.Forms.Button();
            this.LMlblAppCount = new System.Windows.Forms.Label();
            this.LMclbXapp = new System.Windows.Forms.CheckedListBox();
            this.LMbtnChkall = new System.Windows.Forms.Button();
            this.LMbtnUnchkall = new System.Windows.Forms.Button();
            this.LMbtnRemoveApps = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabpCU = new System.Windows.Forms.TabPage();
            this.CUbtnChkall = new System.Windows.Forms.Button();
            this.CUbtnUnchkall = new System.Windows.Forms.Button();
            this.CUclbXapp = new System.Windows.Forms.CheckedListBox();
            this.CUlblAppCount = new System.Windows.Forms.Label();
            this.CUbtnReadApps = new System.Windows.Forms.Button();
            this.CUbtnRemoveApps = new System.Windows.Forms.Button();
            this.tabpLM = new System.Windows.Forms.TabPage();
            this.tabpImage = new System.Windows.Forms.TabPage();
            this.IMbtnChkall = new System.Windows.Forms.Button();
            this.IMbtnUnchkall = new System.Windows.Forms.Button();
            this.IMclbXapp = new System.Windows.Forms.CheckedListBox();
            this.IMlblAppCount = new System.Windows.Forms.Label();
            this.IMbtnReadApps = new System.Windows.Forms.Button();
            this.IMbtnRemoveApps = new System.Windows.Forms.Button();
            this.IMcmbbxMImages = new System.Windows.Forms.ComboBox();
            this.IMMAbtnCheckWim = new System.Windows.Forms.Button();
            this.IMMAbtnRemount = new System.Windows.Forms.Button();
            this.IMMAbtnCleanUp = new System.Windows.Forms.Button();
            this.IMMAclbMimage = new System.Windows.Forms.CheckedListBox();
            this.IMMAbtnMountedWimInfo = new System.Windows.Forms.Button();
            this.IMMAbtnDismount = new System.Windows.Forms.Button();
            this.IMMAbtnMount = new System.Windows.Forms.Button();
            this.LOGbtnExport = new System.Windows.Forms.Button();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.bgwIMMAMount = new System.ComponentModel.BackgroundWorker();
            this.bgwIMMADismount = new System.ComponentModel.BackgroundWorker();
            this.bgwLMReadApps = new System.ComponentModel.BackgroundWorker();
            this.IMpgbLoading = new System.Windows.Forms.ProgressBar();
            this.bgwIMMAMountedWimInfo = new System.ComponentModel.BackgroundWorker();
            this.bgwIMMACleanWim = new System.ComponentModel.BackgroundWorker();
            this.bgwIMMARemount = new System.ComponentModel.BackgroundWorker();
            this.bgwLMRemoveApps = new System.ComponentModel.BackgroundWorker();
            this.bgwCUReadApps = new System.ComponentModel.BackgroundWorker();
            this.bgwCURemoveApps = new System.ComponentModel.BackgroundWorker();
            this.bgwIMReadApps = new System.ComponentModel.BackgroundWorker();
            this.bgwIMRemoveApps = new System.ComponentModel.BackgroundWorker();
            this.bgwIMMACheckWim = new System.ComponentModel.BackgroundWorker();
            this.sfdLog = new System.Windows.Forms.SaveFileDialog();
            this.CUpgbLoading = new System.Windows.Forms.ProgressBar();
            this.LMpgbLoading = new System.Windows.Forms.ProgressBar();
            this.IMMAofdCheckwim = new System.Windows.Forms.OpenFileDialog();
            this.IMMAofdMount = new System.Windows.Forms.OpenFileDialog();
            this.IMMAfbdMount = new System.Windows.Forms.FolderBrowserDialog();
            this.bgwIMMACheckWimMount = new System.ComponentModel.BackgroundWorker();
            this.LOGbtnClear = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabpIMMA = new System.Windows.Forms.TabPage();
            this.tabpLOG = new System.Windows.Forms.TabPage();
            this.lblAppRemoving = new System.Windows.Forms.Label();
            this.lblTools = new System.Windows.Forms.Label();
            this.lnklblInfo = new System.Windows.Forms.LinkLabel();
            this.lnklblHelp = new System.Windows.Forms.LinkLabel();
            this.tabControl1.SuspendLayout();
            this.tabpCU.SuspendLayout();
            this.tabpLM.SuspendLayout();
            this.tabpImage.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabpIMMA.SuspendLayout();
            this.tabpLOG.SuspendLayout();
            this.SuspendLayout();
            // 
            // LMbtnReadApps
            // 
            this.LMbtnReadApps.BackColor = System.Drawing.Color.Gold;
            this.LMbtnReadApps.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMbtnReadApps.Location = new System.Drawing.Point(4, 4);
            this.LMbtnReadApps.Name = "LMbtnReadApps";
            this.LMbtnReadApps.Size = new System.Drawing.Size(75, 23);
            this.LMbtnReadApps.TabIndex = 6;
            this.LMbtnReadApps.Text = "Get Apps";
            this.LMbtnReadApps.UseVisualStyleBackColor = false;
            this.LMbtnReadApps.Click += new System.EventHandler(this.LMbtnReadApps_Click);
            // 
            // LMlblAppCount
            // 
            this.LMlblAppCount.AutoSize = true;
            this.LMlblAppCount.Location = new System.Drawing.Point(3, 30);
            this.LMlblAppCount.Name = "LMlblAppCount";
            this.LMlblAppCount.Size = new System.Drawing.Size(13, 15);
            this.LMlblAppCount.TabIndex = 3;
            this.LMlblAppCount.Text = "#";
            // 
            // LMclbXapp
            // 
            this.LMclbXapp.CheckOnClick = true;
            this.LMclbXapp.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMclbXapp.FormattingEnabled = true;
            this.LMclbXapp.Location = new System.Drawing.Point(180, 6);
            this.LMclbXapp.Name = "LMclbXapp";
            this.LMclbXapp.Size = new System.Drawing.Size(200, 238);
            this.LMclbXapp.TabIndex = 10;
            this.LMclbXapp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LMclbXapp_MouseMove);
            // 
            // LMbtnChkall
            // 
            this.LMbtnChkall.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMbtnChkall.Location = new System.Drawing.Point(94, 192);
            this.LMbtnChkall.Name = "LMbtnChkall";
            this.LMbtnChkall.Size = new System.Drawing.Size(80, 23);
            this.LMbtnChkall.TabIndex = 8;
            this.LMbtnChkall.Text = "Check all";
            this.LMbtnChkall.UseVisualStyleBackColor = true;
            this.LMbtnChkall.Click += new System.EventHandler(this.LMbtnChkall_Click);
            // 
            // LMbtnUnchkall
            // 
            this.LMbtnUnchkall.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMbtnUnchkall.Location = new System.Drawing.Point(94, 221);
            this.LMbtnUnchkall.Name = "LMbtnUnchkall";
            this.LMbtnUnchkall.Size = new System.Drawing.Size(80, 23);
            this.LMbtnUnchkall.TabIndex = 9;
            this.LMbtnUnchkall.Text = "Uncheck all";
            this.LMbtnUnchkall.UseVisualStyleBackColor = true;
            this.LMbtnUnchkall.Click += new System.EventHandler(this.LMbtnUnchkall_Click);
            // 
            // LMbtnRemoveApps
            // 
            this.LMbtnRemoveApps.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LMbtnRemoveApps.Location = new System.Drawing.Point(100, 4);
            this.LMbtnRemoveApps.Name = "LMbtnRemoveApps";
            this.LMbtnRemoveApps.Size = new System.Drawing.Size(75, 23);
            this.LMbtnRemoveApps.TabIndex = 7;
            this.LMbtnRemoveApps.Text = "Remove";
            this.LMbtnRemoveApps.UseVisualStyleBackColor = true;
            this.LMbtnRemoveApps.Click += new System.EventHandler(this.LMbtnRemoveApps_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabpCU);
            this.tabControl1.Controls.Add(this.tabpLM);
            this.tabControl1.Controls.Add(this.tabpImage);
            this.tabControl1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(10, 46);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(396, 290);
            this.tabControl1.TabIndex = 5;
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            // 
            // tabpCU
            // 
            this.tabpCU.BackColor = System.Drawing.Color.LightGray;
            this.tabpCU.Controls.Add(this.CUbtnChkall);
            this.tabpCU.Controls.Add(this.CUbtnUnchkall);
            this.tabpCU.Controls.Add(this.CUclbXapp);
            this.tabpCU.Controls.Add(this.CUlblAppCount);
            this.tabpCU.Controls.Add(this.CUbtnReadApps);
            this.tabpCU.Controls.Add(this.CUbtnRemoveApps);
            this.tabpCU.Location = new System.Drawing.Point(4, 27);
            this.tabpCU.Name = "tabpCU";
            this.tabpCU.Size = new System.Drawing.Size(388, 259);
            this.tabpCU.TabIndex = 2;
            this.tabpCU.Text = "Current User";
            // 
            // CUbtnChkall
            // 
            this.CUbtnChkall.Location = new System.Drawing.Point(94, 192);
            this.CUbtnChkall.Name = "CUbtnChkall";
            this.CUbtnChkall.Size = new System.Drawing.Size(80, 23);
            this.CUbtnChkall.TabIndex = 2;
            this.CUbtnChkall.Text = "Check all";
            this.CUbtnChkall.UseVisualStyleBackColor = true;
            this.CUbtnChkall.Click += new System.EventHandler(this.CUbtnChkall_Click);
            // 
            // CUbtnUnchkall
            // 
            this.CUbtnUnchkall.Location = new System.Drawing.Point(94, 221);
            this.CUbtnUnchkall.Name = "CUbtnUnchkall";
            this.CUbtnUnchkall.Size = new System.Drawing.Size(80, 23);
            this.CUbtnUnchkall.TabIndex = 3;
            this.CUbtnUnchkall.Text = "Uncheck all";
            this.CUbtnUnchkall.UseVisualStyleBackColor = true;
            this.CUbtnUnchkall.Click += new System.EventHandler(this.CUbtnUnchkall_Click);
            // 
            // CUclbXapp
            // 
            this.CUclbXapp.CheckOnClick = true;
            this.CUclbXapp.FormattingEnabled = true;
            this.CUclbXapp.Location = new System.Drawing.Point(180, 6);
            this.CUclbXapp.Name = "CUclbXapp";
            this.CUclbXapp.Size = new System.Drawing.Size(200, 238);
            this.CUclbXapp.TabIndex = 4;
            this.CUclbXapp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CUclbXapp_MouseMove);
            // 
            // CUlblAppCount
            // 
            this.CUlblAppCount.AutoSize = true;
            this.CUlblAppCount.Location = new System.Drawing.Point(3, 30);
            this.CUlblAppCount.Name = "CUlblAppCount";
            this.CUlblAppCount.Size = new System.Drawing.Size(13, 15);
            this.CUlblAppCount.TabIndex = 4;
            this.CUlblAppCount.Text = "#";
            // 
            // CUbtnReadApps
            // 
            this.CUbtnReadApps.BackColor = System.Drawing.Color.Gold;
            this.CUbtnReadApps.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CUbtnReadApps.Location = new System.Drawing.Point(4, 4);
            this.CUbtnReadApps.Name = "CUbtnReadApps";
            this.CUbtnReadApps.Size = new System.Drawing.Size(75, 23);
            this.CUbtnReadApps.TabIndex = 0;
            this.CUbtnReadApps.Text = "Get Apps";
            this.CUbtnReadApps.UseVisualStyleBackColor = false;
            this.CUbtnReadApps.Click += new System.EventHandler(this.CUbtnReadApps_Click);
            // 
            // CUbtnRemoveApps
            // 
            this.CUbtnRemoveApps.Location = new System.Drawing.Point(100, 4);
            this.CUbtnRemoveApps.Name = "CUbtnRemoveApps";
            this.CUbtnRemoveApps.Size = new System.Drawing.Size(75, 23);
            this.CUbtnRemoveApps.TabIndex = 1;
            this.CUbtnRemoveApps.Text = "Remove";
            this.CUbtnRemoveApps.UseVisualStyleBackColor = true;
            this.CUbtnRemoveApps.Click += new System.EventHandler(this.CUbtnRemoveApps_Click);
            // 
            // tabpLM
            // 
            this.tabpLM.BackColor = System.Drawing.Color.LightGray;
            this.tabpLM.Controls.Add(this.LMbtnReadApps);
            this.tabpLM.Controls.Add(this.LMlblAppCount);
            this.tabpLM.Controls.Add(this.LMclbXapp);
            this.tabpLM.Controls.Add(this.LMbtnChkall);
            this.tabpLM.Controls.Add(this.LMbtnUnchkall);
            this.tabpLM.Controls.Add(this.LMbtnRemoveApps);
            this.tabpLM.Location = new System.Drawing.Point(4, 27);
            this.tabpLM.Name = "tabpLM";
            this.tabpLM.Padding = new System.Windows.Forms.Padding(3);
            this.tabpLM.Size = new System.Drawing.Size(388, 259);
            this.tabpLM.TabIndex = 0;
            this.tabpLM.Text = "Local Machine";
            // 
            // tabpImage
            // 
            this.tabpImage.BackColor = System.Drawing.Color.LightGray;
            this.tabpImage.Controls.Add(this.IMbtnChkall);
            this.tabpImage.Controls.Add(this.IMbtnUnchkall);
            this.tabpImage.Controls.Add(this.IMclbXapp);
            this.tabpImage.Controls.Add(this.IMlblAppCount);
            this.tabpImage.Controls.Add(this.IMbtnReadApps);
            this.tabpImage.Controls.Add(this.IMbtnRemoveApps);
            this.tabpImage.Controls.Add(this.IMcmbbxMImages);
            this.tabpImage.Location = new System.Drawing.Point(4, 27);
            this.tabpImage.Name = "tabpImage";
            this.tabpImage.Size = new System.Drawing.Size(388, 259);
            this.tabpImage.TabIndex = 3;
            this.tabpImage.Text = " Image";
            // 
            // IMbtnChkall
            // 
            this.IMbtnChkall.Location = new System.Drawing.Point(94, 192);
            this.IMbtnChkall.Name = "IMbtnChkall";
            this.IMbtnChkall.Size = new System.Drawing.Size(80, 23);
            this.IMbtnChkall.TabIndex = 14;
            this.IMbtnChkall.Text = "Check all";
            this.IMbtnChkall.UseVisualStyleBackColor = true;
            this.IMbtnChkall.Click += new System.EventHandler(this.IMbtnChkall_Click);
            // 
            // IMbtnUnchkall
            // 
            this.IMbtnUnchkall.Location = new System.Drawing.Point(94, 221);
            this.IMbtnUnchkall.Name = "IMbtnUnchkall";
            this.IMbtnUnchkall.Size = new System.Drawing.Size(80, 23);
            this.IMbtnUnchkall.TabIndex = 15;
            this.IMbtnUnchkall.Text = "Uncheck all";
            this.IMbtnUnchkall.UseVisualStyleBackColor = true;
            this.IMbtnUnchkall.Click += new System.EventHandler(this.IMbtnUnchkall_Click);
            // 
            // IMclbXapp
            // 
            this.IMclbXapp.CheckOnClick = true;
            this.IMclbXapp.FormattingEnabled = true;
            this.IMclbXapp.Location = new System.Drawing.Point(180, 6);
            this.IMclbXapp.Name = "IMclbXapp";
            this.IMclbXapp.Size = new System.Drawing.Size(200, 238);
            this.IMclbXapp.TabIndex = 16;
            this.IMclbXapp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IMclbXapp_MouseMove);
            // 
            // IMlblAppCount
            // 
            this.IMlblAppCount.AutoSize = true;
            this.IMlblAppCount.Location = new System.Drawing.Point(3, 57);
            this.IMlblAppCount.Name = "IMlblAppCount";
            this.IMlblAppCount.Size = new System.Drawing.Size(13, 15);
            this.IMlblAppCount.TabIndex = 7;
            this.IMlblAppCount.Text = "#";
            // 
            // IMbtnReadApps
            // 
            this.IMbtnReadApps.BackColor = System.Drawing.Color.Gainsboro;
            this.IMbtnReadApps.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMbtnReadApps.Location = new System.Drawing.Point(4, 4);
            this.IMbtnReadApps.Name = "IMbtnReadApps";
            this.IMbtnReadApps.Size = new System.Drawing.Size(75, 23);
            this.IMbtnReadApps.TabIndex = 11;
            this.IMbtnReadApps.Text = "Refresh";
            this.IMbtnReadApps.UseVisualStyleBackColor = false;
            this.IMbtnReadApps.Click += new System.EventHandler(this.IMbtnReadApps_Click);
            // 
            // IMbtnRemoveApps
            // 
            this.IMbtnRemoveApps.Location = new System.Drawing.Point(100, 4);
            this.IMbtnRemoveApps.Name = "IMbtnRemoveApps";
            this.IMbtnRemoveApps.Size = new System.Drawing.Size(75, 23);
            this.IMbtnRemoveApps.TabIndex = 12;
            this.IMbtnRemoveApps.Text = "Remove";
            this.IMbtnRemoveApps.UseVisualStyleBackColor = true;
            this.IMbtnRemoveApps.Click += new System.EventHandler(this.IMbtnRemoveApps_Click);
            // 
            // IMcmbbxMImages
            // 
            this.IMcmbbxMImages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IMcmbbxMImages.DropDownWidth = 188;
            this.IMcmbbxMImages.FormattingEnabled = true;
            this.IMcmbbxMImages.Items.AddRange(new object[] {
            "Use Image Management \\ Refresh"});
            this.IMcmbbxMImages.Location = new System.Drawing.Point(4, 33);
            this.IMcmbbxMImages.Name = "IMcmbbxMImages";
            this.IMcmbbxMImages.Size = new System.Drawing.Size(172, 23);
            this.IMcmbbxMImages.TabIndex = 13;
            this.IMcmbbxMImages.SelectedIndexChanged += new System.EventHandler(this.IMcmbbxMImages_SelectedIndexChanged);
            // 
            // IMMAbtnCheckWim
            // 
            this.IMMAbtnCheckWim.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAbtnCheckWim.Location = new System.Drawing.Point(312, 192);
            this.IMMAbtnCheckWim.Name = "IMMAbtnCheckWim";
            this.IMMAbtnCheckWim.Size = new System.Drawing.Size(75, 23);
            this.IMMAbtnCheckWim.TabIndex = 22;
            this.IMMAbtnCheckWim.Text = "ScanImage";
            this.IMMAbtnCheckWim.UseVisualStyleBackColor = true;
            this.IMMAbtnCheckWim.Click += new System.EventHandler(this.IMMAbtnCheckWim_Click);
            // 
            // IMMAbtnRemount
            // 
            this.IMMAbtnRemount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAbtnRemount.Location = new System.Drawing.Point(311, 142);
            this.IMMAbtnRemount.Name = "IMMAbtnRemount";
            this.IMMAbtnRemount.Size = new System.Drawing.Size(75, 23);
            this.IMMAbtnRemount.TabIndex = 21;
            this.IMMAbtnRemount.Text = "Remount";
            this.IMMAbtnRemount.UseVisualStyleBackColor = true;
            this.IMMAbtnRemount.Click += new System.EventHandler(this.IMMAbtnRemount_Click);
            // 
            // IMMAbtnCleanUp
            // 
            this.IMMAbtnCleanUp.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAbtnCleanUp.Location = new System.Drawing.Point(311, 221);
            this.IMMAbtnCleanUp.Name = "IMMAbtnCleanUp";
            this.IMMAbtnCleanUp.Size = new System.Drawing.Size(75, 23);
            this.IMMAbtnCleanUp.TabIndex = 23;
            this.IMMAbtnCleanUp.Text = "RepairMP";
            this.IMMAbtnCleanUp.UseVisualStyleBackColor = true;
            this.IMMAbtnCleanUp.Click += new System.EventHandler(this.IMMAbtnCleanUp_Click);
            // 
            // IMMAclbMimage
            // 
            this.IMMAclbMimage.CheckOnClick = true;
            this.IMMAclbMimage.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAclbMimage.FormattingEnabled = true;
            this.IMMAclbMimage.Location = new System.Drawing.Point(6, 6);
            this.IMMAclbMimage.Name = "IMMAclbMimage";
            this.IMMAclbMimage.Size = new System.Drawing.Size(300, 238);
            this.IMMAclbMimage.TabIndex = 25;
            this.IMMAclbMimage.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.IMMAclbMimage_Format);
            this.IMMAclbMimage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.IMMAclbMimage_MouseMove);
            // 
            // IMMAbtnMountedWimInfo
            // 
            this.IMMAbtnMountedWimInfo.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAbtnMountedWimInfo.Location = new System.Drawing.Point(312, 6);
            this.IMMAbtnMountedWimInfo.Name = "IMMAbtnMountedWimInfo";
            this.IMMAbtnMountedWimInfo.Size = new System.Drawing.Size(75, 46);
            this.IMMAbtnMountedWimInfo.TabIndex = 18;
            this.IMMAbtnMountedWimInfo.Text = "Get Mounts";
            this.IMMAbtnMountedWimInfo.UseVisualStyleBackColor = true;
            this.IMMAbtnMountedWimInfo.Click += new System.EventHandler(this.IMMAbtnMountedWimInfo_Click);
            // 
            // IMMAbtnDismount
            // 
            this.IMMAbtnDismount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAbtnDismount.Location = new System.Drawing.Point(311, 113);
            this.IMMAbtnDismount.Name = "IMMAbtnDismount";
            this.IMMAbtnDismount.Size = new System.Drawing.Size(75, 23);
            this.IMMAbtnDismount.TabIndex = 20;
            this.IMMAbtnDismount.Text = "Dismount";
            this.IMMAbtnDismount.UseVisualStyleBackColor = true;
            this.IMMAbtnDismount.Click += new System.EventHandler(this.IMMAbtnDismount_Click);
            // 
            // IMMAbtnMount
            // 
            this.IMMAbtnMount.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IMMAbtnMount.Location = new System.Drawing.Point(311, 84);
            this.IMMAbtnMount.Name = "IMMAbtnMount";
            this.IMMAbtnMount.Size = new System.Drawing.Size(75, 23);
            this.IMMAbtnMount.TabIndex = 19;
            this.IMMAbtnMount.Text = "Mount";
            this.IMMAbtnMount.UseVisualStyleBackColor = true;
            this.IMMAbtnMount.Click += new System.EventHandler(this.IMMAbtnMount_Click);
            // 
            // LOGbtnExport
            // 
            this.LOGbtnExport.Location = new System.Drawing.Point(6, 6);
            this.LOGbtnExport.Name = "LOGbtnExport";
            this.LOGbtnExport.Size = new System.Drawing.Size(75, 23);
            this.LOGbtnExport.TabIndex = 26;
            this.LOGbtnExport.Text = "Export";
            this.LOGbtnExport.UseVisualStyleBackColor = true;
            this.LOGbtnExport.Click += new System.EventHandler(this.LOGbtnExport_Click);
            // 
            // rtbLog
            // 
            this.rtbLog.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.rtbLog.Location = new System.Drawing.Point(6, 35);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.ReadOnly = true;
            this.rtbLog.Size = new System.Drawing.Size(380, 215);
            this.rtbLog.TabIndex = 28;
            this.rtbLog.Text = "Windows X App Remover 1.02\n\n";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(824, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // bgwIMMAMount
            // 
            this.bgwIMMAMount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMAMount_DoWork);
            this.bgwIMMAMount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMAMount_RunWorkerCompleted);
            // 
            // bgwIMMADismount
            // 
            this.bgwIMMADismount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMADismount_DoWork);
            this.bgwIMMADismount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMADismount_RunWorkerCompleted);
            // 
            // bgwLMReadApps
            // 
            this.bgwLMReadApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLMReadApps_DoWork);
            this.bgwLMReadApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLMReadApps_RunWorkerCompleted);
            // 
            // IMpgbLoading
            // 
            this.IMpgbLoading.Location = new System.Drawing.Point(194, 339);
            this.IMpgbLoading.MarqueeAnimationSpeed = 50;
            this.IMpgbLoading.Name = "IMpgbLoading";
            this.IMpgbLoading.Size = new System.Drawing.Size(529, 20);
            this.IMpgbLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.IMpgbLoading.TabIndex = 16;
            this.IMpgbLoading.Visible = false;
            // 
            // bgwIMMAMountedWimInfo
            // 
            this.bgwIMMAMountedWimInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMAMountedWimInfo_DoWork);
            this.bgwIMMAMountedWimInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMAMountedWimInfo_RunWorkerCompleted);
            // 
            // bgwIMMACleanWim
            // 
            this.bgwIMMACleanWim.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMACleanWim_DoWork);
            this.bgwIMMACleanWim.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMACleanWim_RunWorkerCompleted);
            // 
            // bgwIMMARemount
            // 
            this.bgwIMMARemount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMARemount_DoWork);
            this.bgwIMMARemount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMARemount_RunWorkerCompleted);
            // 
            // bgwLMRemoveApps
            // 
            this.bgwLMRemoveApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLMRemoveApps_DoWork);
            this.bgwLMRemoveApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLMRemoveApps_RunWorkerCompleted);
            // 
            // bgwCUReadApps
            // 
            this.bgwCUReadApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCUReadApps_DoWork);
            this.bgwCUReadApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCUReadApps_RunWorkerCompleted);
            // 
            // bgwCURemoveApps
            // 
            this.bgwCURemoveApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCURemoveApps_DoWork);
            this.bgwCURemoveApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCURemoveApps_RunWorkerCompleted);
            // 
            // bgwIMReadApps
            // 
            this.bgwIMReadApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMReadApps_DoWork);
            this.bgwIMReadApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMReadApps_RunWorkerCompleted);
            // 
            // bgwIMRemoveApps
            // 
            this.bgwIMRemoveApps.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMRemoveApps_DoWork);
            this.bgwIMRemoveApps.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMRemoveApps_RunWorkerCompleted);
            // 
            // bgwIMMACheckWim
            // 
            this.bgwIMMACheckWim.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMACheckWim_DoWork);
            this.bgwIMMACheckWim.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMACheckWim_RunWorkerCompleted);
            // 
            // CUpgbLoading
            // 
            this.CUpgbLoading.Location = new System.Drawing.Point(194, 339);
            this.CUpgbLoading.MarqueeAnimationSpeed = 50;
            this.CUpgbLoading.Name = "CUpgbLoading";
            this.CUpgbLoading.Size = new System.Drawing.Size(529, 20);
            this.CUpgbLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.CUpgbLoading.TabIndex = 17;
            this.CUpgbLoading.Visible = false;
            // 
            // LMpgbLoading
            // 
            this.LMpgbLoading.Location = new System.Drawing.Point(194, 339);
            this.LMpgbLoading.MarqueeAnimationSpeed = 50;
            this.LMpgbLoading.Name = "LMpgbLoading";
            this.LMpgbLoading.Size = new System.Drawing.Size(529, 20);
            this.LMpgbLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.LMpgbLoading.TabIndex = 18;
            this.LMpgbLoading.Visible = false;
            // 
            // bgwIMMACheckWimMount
            // 
            this.bgwIMMACheckWimMount.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwIMMACheckWimMount_DoWork);
            this.bgwIMMACheckWimMount.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwIMMACheckWimMount_RunWorkerCompleted);
            // 
            // LOGbtnClear
            // 
            this.LOGbtnClear.Location = new System.Drawing.Point(311, 6);
            this.LOGbtnClear.Name = "LOGbtnClear";
            this.LOGbtnClear.Size = new System.Drawing.Size(75, 23);
            this.LOGbtnClear.TabIndex = 27;
            this.LOGbtnClear.Text = "Clear Log";
            this.LOGbtnClear.UseVisualStyleBackColor = true;
            this.LOGbtnClear.Click += new System.EventHandler(this.LOGbtnClear_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl2.Controls.Add(this.tabpIMMA);
            this.tabControl2.Controls.Add(this.tabpLOG);
            this.tabControl2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl2.Location = new System.Drawing.Point(412, 46);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(400, 290);
            this.tabControl2.TabIndex = 17;
            this.tabControl2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl2_KeyDown);
            // 
            // tabpIMMA
            // 
            this.tabpIMMA.BackColor = System.Drawing.Color.LightGray;
            this.tabpIMMA.Controls.Add(this.IMMAbtnCheckWim);
            this.tabpIMMA.Controls.Add(this.IMMAbtnRemount);
            this.tabpIMMA.Controls.Add(this.IMMAbtnMount);
            this.tabpIMMA.Controls.Add(this.IMMAbtnCleanUp);
            this.tabpIMMA.Controls.Add(this.IMMAbtnDismount);
            this.tabpIMMA.Controls.Add(this.IMMAclbMimage);
            this.tabpIMMA.Controls.Add(this.IMMAbtnMountedWimInfo);
            this.tabpIMMA.Location = new System.Drawing.Point(4, 27);
            this.tabpIMMA.Name = "tabpIMMA";
            this.tabpIMMA.Padding = new System.Windows.Forms.Padding(3);
            this.tabpIMMA.Size = new System.Drawing.Size(392, 259);
            this.tabpIMMA.TabIndex = 0;
            this.tabpIMMA.Text = "Image Management";
            // 
            // tabpLOG
            // 
            this.tabpLOG.BackColor = System.Drawing.Color.LightGray;
            this.tabpLOG.Controls.Add(this.LOGbtnClear);
            this.tabpLOG.Controls.Add(this.LOGbtnExport);
            this.tabpLOG.Controls.Add(this.rtbLog);
            this.tabpLOG.Location = new System.Drawing.Point(4, 27);
            this.tabpLOG.Name = "tabpLOG";
            this.tabpLOG.Padding = new System.Windows.Forms.Padding(3);
            this.tabpLOG.Size = new System.Drawing.Size(392, 259);
            this.tabpLOG.TabIndex = 1;
            this.tabpLOG.Text = "    Log";
            // 
            // lblAppRemoving
            // 
            this.lblAppRemoving.AutoSize = true;
            this.lblAppRemoving.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppRemoving.Location = new System.Drawing.Point(10, 12);
            this.lblAppRemoving.Name = "lblAppRemoving";
            this.lblAppRemoving.Size = new System.Drawing.Size(109, 19);
            this.lblAppRemoving.TabIndex = 19;
            this.lblAppRemoving.Text = "App Removing";
            // 
            // lblTools
            // 
            this.lblTools.AutoSize = true;
            this.lblTools.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTools.Location = new System.Drawing.Point(412, 12);
            this.lblTools.Name = "lblTools";
            this.lblTools.Size = new System.Drawing.Size(44, 19);
            this.lblTools.TabIndex = 20;
            this.lblTools.Text = "Tools";
            // 
            // lnklblInfo
            // 
            this.lnklblInfo.AutoSize = true;
            this.lnklblInfo.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(200)))));
            this.lnklblInfo.Location = new System.Drawing.Point(779, 15);
            this.lnklblInfo.Name = "lnklblInfo";
            this.lnklblInfo.Size = new System.Drawing.Size(29, 15);
            this.lnklblInfo.TabIndex = 21;
            this.lnklblInfo.TabStop = true;
            this.lnklblInfo.Text = "Info";
            this.lnklblInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblInfo_LinkClicked);
            // 
            // lnklblHelp
            // 
            this.lnklblHelp.AutoSize = true;
            this.lnklblHelp.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnklblHelp.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(200)))));
            this.lnklblHelp.Location = new System.Drawing.Point(741, 15);
            this.lnklblHelp.Name = "lnklblHelp";
            this.lnklblHelp.Size = new System.Drawing.Size(32, 15);
            this.lnklblHelp.TabIndex = 22;
            this.lnklblHelp.TabStop = true;
            this.lnklblHelp.Text = "Help";
            this.lnklblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblHelp_LinkClicked);
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 361);
            this.Controls.Add(this.lnklblHelp);
            this.Controls.Add(this.lnklblInfo);
            this.Controls.Add(this.lblTools);
            this.Controls.Add(this.lblAppRemoving);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.LMpgbLoading);
            this.Controls.Add(this.CUpgbLoading);
            this.Controls.Add(this.IMpgbLoading);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.Name = "formMain";
            this.Text = "Windows X App Remover";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.formMain_Paint);
            this.tabControl1.ResumeLayout(false);
            this.tabpCU.ResumeLayout(false);
            this.tabpCU.PerformLayout();
            this.tabpLM.ResumeLayout(false);
            this.tabpLM.PerformLayout();
            this.tabpImage.ResumeLayout(false);
            this.tabpImage.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabpIMMA.ResumeLayout(false);
            this.tabpLOG.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button LMbtnReadApps;
        private System.Windows.Forms.Label LMlblAppCount;
        private System.Windows.Forms.CheckedListBox LMclbXapp;
        private System.Windows.Forms.Button LMbtnChkall;
        private System.Windows.Forms.Button LMbtnUnchkall;
        private System.Windows.Forms.Button LMbtnRemoveApps;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabpLM;
        private System.Windows.Forms.Button IMMAbtnMountedWimInfo;
        private System.Windows.Forms.Button IMMAbtnDismount;
        private System.Windows.Forms.Button IMMAbtnMount;
        private System.Windows.Forms.CheckedListBox IMMAclbMimage;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.ComponentModel.BackgroundWorker bgwIMMADismount;
        protected System.ComponentModel.BackgroundWorker bgwIMMAMount;
        private System.ComponentModel.BackgroundWorker bgwLMReadApps;
        private System.Windows.Forms.ProgressBar IMpgbLoading;
        private System.ComponentModel.BackgroundWorker bgwIMMAMountedWimInfo;
        private System.Windows.Forms.Button IMMAbtnCleanUp;
        private System.ComponentModel.BackgroundWorker bgwIMMACleanWim;
        private System.Windows.Forms.Button IMMAbtnRemount;
        private System.ComponentModel.BackgroundWorker bgwIMMARemount;
        private System.ComponentModel.BackgroundWorker bgwLMRemoveApps;
        private System.Windows.Forms.TabPage tabpCU;
        private System.Windows.Forms.TabPage tabpImage;
        private System.Windows.Forms.Button CUbtnRemoveApps;
        private System.Windows.Forms.Button CUbtnReadApps;
        private System.Windows.Forms.ComboBox IMcmbbxMImages;
        private System.ComponentModel.BackgroundWorker bgwCUReadApps;
        private System.Windows.Forms.Label CUlblAppCount;
        private System.Windows.Forms.CheckedListBox CUclbXapp;
        private System.ComponentModel.BackgroundWorker bgwCURemoveApps;
        private System.Windows.Forms.CheckedListBox IMclbXapp;
        private System.Windows.Forms.Label IMlblAppCount;
        private System.Windows.Forms.Button IMbtnReadApps;
        private System.Windows.Forms.Button IMbtnRemoveApps;
        private System.ComponentModel.BackgroundWorker bgwIMReadApps;
        private System.ComponentModel.BackgroundWorker bgwIMRemoveApps;
        private System.Windows.Forms.Button IMMAbtnCheckWim;
        private System.ComponentModel.BackgroundWorker bgwIMMACheckWim;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.Button LOGbtnExport;
        private System.Windows.Forms.SaveFileDialog sfdLog;
        private System.Windows.Forms.ProgressBar CUpgbLoading;
        private System.Windows.Forms.OpenFileDialog IMMAofdCheckwim;
        private System.Windows.Forms.OpenFileDialog IMMAofdMount;
        private System.Windows.Forms.FolderBrowserDialog IMMAfbdMount;
        private System.ComponentModel.BackgroundWorker bgwIMMACheckWimMount;
        private System.Windows.Forms.Button LOGbtnClear;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabpIMMA;
        private System.Windows.Forms.TabPage tabpLOG;
        private System.Windows.Forms.Button CUbtnChkall;
        private System.Windows.Forms.Button CUbtnUnchkall;
        private System.Windows.Forms.Button IMbtnChkall;
        private System.Windows.Forms.Button IMbtnUnchkall;
        private System.Windows.Forms.Label lblAppRemoving;
        private System.Windows.Forms.Label lblTools;
        private System.Windows.Forms.LinkLabel lnklblInfo;
        private System.Windows.Forms.LinkLabel lnklblHelp;
        private System.Windows.Forms.ProgressBar LMpgbLoading;
    }
}
