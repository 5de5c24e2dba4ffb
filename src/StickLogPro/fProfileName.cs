using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Asks fStart.bSave for the name under which the current settings are kept as a profile. The
    /// caller reads Profilename after an OK result.
    /// </summary>
    public partial class fProfileName : Form
    {
        public string Profilename = "";
        ResourceManager locRM;

        public fProfileName()
        {
            InitializeComponent();
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // The name becomes the profile's file name, so an empty one is refused.
            if (tbProfileName.Text.Trim() == "")
            {
                MessageBox.Show(locRM.GetString("strInvalidEntry"));
                return;
            }
            Profilename = tbProfileName.Text;
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
