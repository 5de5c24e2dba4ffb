/*
 * Lets the user edit a unit name and four permission flags, each held in one low bit of a ushort.
 * After OK, the caller reads the results back from the public fields.
 */
using System;
using System.Windows.Forms;

namespace StickLogPro
{
    public partial class fSRISettings : Form
    {
        public String unitName;
        public ushort Permissions;

        public fSRISettings(string unitName, ushort permissions)
        {
            InitializeComponent();

            this.unitName = unitName;
            this.Permissions = permissions;

            tbUnitName.Text = unitName;
            // Each of the four low bits sets one box. For example, 0x0005 checks Start and Browse.
            if ((Permissions & 0x0001) == 0x0001) cbStartEnable.Checked = true; else cbStartEnable.Checked = false;
            if ((Permissions & 0x0002) == 0x0002) cbReadEnable.Checked = true; else cbReadEnable.Checked = false;
            if ((Permissions & 0x0004) == 0x0004) cbBrowseEnable.Checked = true; else cbBrowseEnable.Checked = false;
            if ((Permissions & 0x0008) == 0x0008) cbSetDateTime.Checked = true; else cbSetDateTime.Checked = false;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // The caller's values stay unchanged, because the fields are written only in
            // bApply_Click.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            this.unitName = this.tbUnitName.Text;
            // Only the four shown bits are rebuilt; bits above 0x0008 that came in are kept. For
            // example, 0x0013 with every box left as it was comes back as 0x0013.
            this.Permissions = (ushort)(this.Permissions & 0xFFF0);
            if (cbStartEnable.Checked) this.Permissions = (ushort)(this.Permissions | 0x0001);
            if (cbReadEnable.Checked) this.Permissions = (ushort)(this.Permissions | 0x0002);
            if (cbBrowseEnable.Checked) this.Permissions = (ushort)(this.Permissions | 0x0004);
                        if (cbSetDateTime.Checked) this.Permissions = (ushort)(this.Permissions | 0x0008);
            
            // No Close call follows; the form still closes and returns OK when it was opened with
            // ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
