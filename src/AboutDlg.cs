/*
 * Builds the About dialog from its designer code, then sets the version label from the executing
 * assembly's version number.
 */
using System.Reflection;
using System.Windows.Forms;

namespace CvxExtractorGui
{
    public partial class AboutDlg : Form
    {
        #region Constructor Region
        public AboutDlg()
        {
            InitializeComponent();

            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            lblVersion.Text = string.Format("Version {0}", name.Version);
        }
        #endregion Constructor Region
    }
}
