using System.Windows.Forms;

namespace WindowsXAppRemover
{
    /// <summary>
    /// Says what each tab and button does.
    /// </summary>
    public partial class formHelp : Form
    {
        public formHelp()
        {
            InitializeComponent();
        }
    }
}
