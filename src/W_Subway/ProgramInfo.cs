/*
 * Form whose version label shows the executing assembly's version once the designer has created
 * its controls.
 */
using System.Reflection;
using System.Windows.Forms;

namespace W_Subway
{
    public partial class ProgramInfo : Form
    {
        public ProgramInfo()
        {
            InitializeComponent();
            VersionLabel.Text = "버전 " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
