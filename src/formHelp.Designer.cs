namespace WindowsXAppRemover
{
    partial class formHelp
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
            this.lblHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelp.Location = new System.Drawing.Point(12, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(500, 416);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "App Removing\n\n" +
                "Current User: Get Apps (F5) gets the apps from the current user profile. Remove removes the checked apps from the user profile.\n\n" +
                "Local Machine: Get Apps (F5) gets the apps from the currently installed and running Windows. Remove removes the checked apps from the machine.\n\n" +
                "Image: choose one of the mounted images to get its apps. Remove removes the checked apps from the chosen image; the image keeps the change only when you save on dismount.\n\n" +
                "Check all and Uncheck all tick or clear every app in the list.\n\n" +
                "Tools\n\n" +
                "Image Management: Get Mounts (F5) gets info about mounted images. Mount mounts an image, so you can edit it. Dismount dismounts images, to finish the app removing process. " +
                "Remount: sometimes mountpoints get invalid and you need to remount the image. ScanImage gets the content of a .wim or .vhd file. RepairMP cleans up corrupted mount points.\n\n" +
                "Log: Export saves the log as a .txt file. Clear Log empties it.";
            // 
            // formHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 440);
            this.Controls.Add(this.lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formHelp";
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHelp;
    }
}
