using System;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Shows a help text (the threshold information from fStart and fProfiles); OK closes it.
    /// </summary>
    public partial class fInfoBox : Form
    {
        public fInfoBox(string text)
        {
            InitializeComponent();
            tbInfo.Text = text;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
