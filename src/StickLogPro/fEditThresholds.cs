using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Edits a saved mission's thresholds, its criteria switch and its absolute limits
    /// (fMission.bEditThresholds). The caller reads the Ext values after an OK result.
    /// </summary>
    public partial class fEditThresholds : Form
    {
        public double ExtMin;
        public double ExtMax;
        public bool ExtCriteria;
        public double ExtAbsMin;
        public double ExtAbsMax;

        // The ranges fStart and fProfiles allow.
        const decimal MAXDEGC = 205;
        const decimal MINDEGC = -50;
        const decimal MAXDEGF = 392;
        const decimal MINDEGF = -58;
        ResourceManager locRM;

        public fEditThresholds(double min, double max, bool criteria, double absMin, double absMax)
        {
            InitializeComponent();
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            ExtMin = min;
            ExtMax = max;
            ExtCriteria = criteria;
            ExtAbsMin = absMin;
            ExtAbsMax = absMax;
            // The boxes allow more than the rules so that any saved value can be shown; OK
            // checks the rules.
            nMin.Value = (decimal)min;
            nMax.Value = (decimal)max;
            cbCriteria.Checked = criteria;
            nAbsMin.Value = (decimal)absMin;
            nAbsMax.Value = (decimal)absMax;
            string units = " (" + Properties.Settings.Default.TempUnits + ")";
            lMin.Text += units;
            lMax.Text += units;
            lAbsMin.Text += units;
            lAbsMax.Text += units;
        }

        /// <summary>
        /// The threshold and absolute-limit rules of fStart.ValidateProfileEntries: both thresholds
        /// in the unit's range and the maximum not below the minimum; with criteria on, both
        /// absolute limits in range and enclosing both thresholds. Returns null when the values
        /// pass, else the message to show.
        /// </summary>
        private string CheckThresholds()
        {
            decimal maximo, minimo;
            string message;
            if (Properties.Settings.Default.UnitsCelsius)
            {
                maximo = MAXDEGC;
                minimo = MINDEGC;
                message = locRM.GetString("strExtThresholdsErrorCelsius");
            }
            else
            {
                maximo = MAXDEGF;
                minimo = MINDEGF;
                message = locRM.GetString("StrExtThresholdsErrorFarenheit");
            }
            if (cbCriteria.Checked)
            {
                if (nAbsMin.Value > maximo || nAbsMin.Value < minimo) return message;
                if (nAbsMax.Value > maximo || nAbsMax.Value < minimo) return message;
                if (nAbsMin.Value > nMin.Value || nAbsMin.Value > nMax.Value || nAbsMin.Value > nAbsMax.Value) return message;
                if (nAbsMax.Value < nMin.Value || nAbsMax.Value < nMax.Value) return message;
            }
            if (nMin.Value > maximo || nMin.Value < minimo) return message;
            if (nMax.Value > maximo || nMax.Value < minimo) return message;
            if (nMax.Value < nMin.Value) return message;
            return null;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            string error = CheckThresholds();
            if (error != null)
            {
                MessageBox.Show(error);
                return;
            }
            ExtMin = (double)nMin.Value;
            ExtMax = (double)nMax.Value;
            ExtCriteria = cbCriteria.Checked;
            ExtAbsMin = (double)nAbsMin.Value;
            ExtAbsMax = (double)nAbsMax.Value;
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
