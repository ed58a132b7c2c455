using System.Windows.Forms;

namespace WindowsXAppRemover
{
    /// <summary>
    /// Names the program and its version.
    /// </summary>
    public partial class formInfo : Form
    {
        public formInfo()
        {
            InitializeComponent();
        }
    }
}
