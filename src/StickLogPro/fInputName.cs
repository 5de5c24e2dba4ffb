using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Asks for a name: the device name in fMission, a new folder in fSRIProfiles. The caller
    /// reads inputName after an OK result.
    /// </summary>
    public partial class fInputName : Form
    {
        public string inputName;
        ResourceManager locRM;

        public fInputName(string title, string label, string initial)
        {
            InitializeComponent();
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            Text = title;
            lName.Text = label;
            tbName.Text = initial;
            inputName = initial;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // An empty name is refused and the dialog stays open.
            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show(locRM.GetString("strInvalidEntry"));
                return;
            }
            inputName = tbName.Text;
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
