using System.Reflection;
using System.Windows.Forms;

namespace PROPHET2024
{
    /// <summary>
    /// The program's name, its version and the evaluation period of this edition.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
