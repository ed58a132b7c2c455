/*
 * Shows the images found in one image file in a drop-down list, listed by each imginwim's Name,
 * with the selected entry's description as a tooltip. OK writes the chosen entry's index into the
 * static formMain.IMMAindex and closes with DialogResult.OK, and Cancel closes with
 * DialogResult.Cancel without changing it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsXAppRemover
{
    public partial class formIndexDialog : Form
    {
        public formIndexDialog(List<imginwim> imginwim)
        {
            InitializeComponent();
            cmbbxIndex.DisplayMember = "Name";

            foreach (imginwim img in imginwim)
            {
                cmbbxIndex.Items.Add(img);
            }
            // Selecting the first entry means OK always has an item to read, so the list passed in
            // must hold at least one image or this line throws.
            cmbbxIndex.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The caller reads this static value once ShowDialog returns OK.
            formMain.IMMAindex = ((imginwim)cmbbxIndex.SelectedItem).index;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmbbxIndex_MouseMove(object sender, MouseEventArgs e)
        {
            int selectedIndex = cmbbxIndex.SelectedIndex;
            String tText = "";

            if (selectedIndex > -1)
            {
                tText = ((imginwim)cmbbxIndex.Items[selectedIndex]).description;

                // Turning the tooltip off and on again makes the new description show at once.
                toolTip1.Active = false;
                toolTip1.SetToolTip(cmbbxIndex, tText);
                toolTip1.Active = true;
            }
        }
    }
}
