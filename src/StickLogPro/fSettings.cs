/*
 * Fills the form's controls from Settings.Default in the constructor, and on OK validates them in
 * SaveSettings before writing any value back and saving. SaveSettings either stores everything or
 * nothing, and bOK_Click keeps the dialog open while it returns a message. The profile list box is
 * rebuilt from disk by refreshProfileList after each profile dialog or deletion. The Profiles
 * field holds the list last loaded and is handed to fProfiles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using StickLogPro.Properties;

namespace StickLogPro
{
    /// <summary>
    /// Edits the program's settings and saves them on OK (fSLP.Setup), and lists the logging
    /// profiles with Add, Edit and Delete.
    /// </summary>
    public partial class fSettings : Form
    {
        ResourceManager locRM;
        /// <summary>
        /// Replaced wholesale by each refreshProfileList call, so any references to an earlier list
        /// go stale.
        /// </summary>
        List<cProfiles> Profiles = new List<cProfiles>();

        public fSettings()
        {
            InitializeComponent();
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            tbDataPath.Text = Settings.Default.DataPath;
            cbOptDataPath.Checked = Settings.Default.OptDataPathEnabled;
            tbOptionalDataPath.Text = Settings.Default.OptionalDataPath;
            tbExportPath.Text = Settings.Default.ExportPath;
            tbProfilePath.Text = Settings.Default.ProfilePath;
            // The names fSLP's constructor knows; anything else shows as English.
            cbLanguage.SelectedIndex = Math.Max(0, cbLanguage.Items.IndexOf(Settings.Default.Language));
            rbCelsius.Checked = Settings.Default.UnitsCelsius;
            rbFahrenheit.Checked = !Settings.Default.UnitsCelsius;
            tbSender.Text = Settings.Default.Sender;
            cbStopOnDownload.Checked = Settings.Default.StopOnDownload;
            nAuthCode.Value = Settings.Default.AuthorizationCode;
            tbCompanyName.Text = Settings.Default.CompanyName;
            tbCompanyAddress.Text = Settings.Default.CompanyAddress;
            tbDepartment.Text = Settings.Default.Department;
            cbLogoEnabled.Checked = Settings.Default.logoEnabled;
            tbLogoFilename.Text = Settings.Default.logoFilename;
            // Runs last, after every settings field is loaded into the controls.
            refreshProfileList();
        }

        private void refreshProfileList()
        {
            lbProfiles.Items.Clear();
            try
            {
                // Items are cleared first, so a failed load leaves an empty box rather than stale
                // names.
                Profiles = cProfiles.loadProfiles();
            }
            catch (Exception)
            {
                // No profile folder yet: nothing to list.
                Profiles = new List<cProfiles>();
            }
            // The box shows ProfileName in load order, and Edit and Delete use that text as the
            // profile's name.
            foreach (cProfiles p in Profiles) lbProfiles.Items.Add(p.ProfileName);
        }

        /// <summary>
        /// A folder as the program uses it: file names are appended to it directly, so it ends
        /// with a separator.
        /// </summary>
        private static string asFolder(string path)
        {
            path = path.Trim();
            // Example: " C:\Data " becomes "C:\Data" plus the platform separator, "D:\Out/" stays
            // as it is, and a blank entry stays "" so the folder check rejects it.
            if (path != "" && !path.EndsWith("\\") && !path.EndsWith("/")) path += Path.DirectorySeparatorChar;
            return path;
        }

        /// <summary>
        /// Checks the entries and, when they are good, stores and saves them. Returns null on
        /// success, else the message to show (nothing is stored then).
        /// </summary>
        private string SaveSettings()
        {
            string dataPath = asFolder(tbDataPath.Text);
            string optionalDataPath = asFolder(tbOptionalDataPath.Text);
            string exportPath = asFolder(tbExportPath.Text);
            string profilePath = asFolder(tbProfilePath.Text);
            string logo = tbLogoFilename.Text.Trim();

            // The optional data folder must exist only while its box is ticked; its text is still
            // stored either way.
            List<string> folders = new List<string> { dataPath, exportPath, profilePath };
            if (cbOptDataPath.Checked) folders.Add(optionalDataPath);
            foreach (string folder in folders)
            {
                // The message quotes the rejected folder on its own line, for example a blank
                // entry shows as two quote marks.
                if (folder == "" || !Directory.Exists(folder)) return "\"" + folder + "\"" + Environment.NewLine + locRM.GetString("strInvalidDir");
            }
            // A ticked logo box with a blank name also goes through the load, which fails on the
            // empty path, so that combination is refused.
            if (logo != "" || cbLogoEnabled.Checked)
            {
                try
                {
                    // The image is loaded only to prove the file is a readable image and is
                    // disposed at once.
                    using (Image image = Image.FromFile(logo)) { }
                }
                catch (Exception)
                {
                    return locRM.GetString("strInvalidImage");
                }
            }

            // Nothing above writes to Settings.Default, so a failed check leaves the stored values
            // unchanged.
            Settings.Default.DataPath = dataPath;
            Settings.Default.OptDataPathEnabled = cbOptDataPath.Checked;
            Settings.Default.OptionalDataPath = optionalDataPath;
            Settings.Default.ExportPath = exportPath;
            Settings.Default.ProfilePath = profilePath;
            Settings.Default.Language = cbLanguage.SelectedItem.ToString();
            Settings.Default.UnitsCelsius = rbCelsius.Checked;
            // TempUnits is derived from the radio button so it always agrees with UnitsCelsius.
            Settings.Default.TempUnits = rbCelsius.Checked ? "°C" : "°F";
            Settings.Default.Sender = tbSender.Text;
            Settings.Default.StopOnDownload = cbStopOnDownload.Checked;
            Settings.Default.AuthorizationCode = (int)nAuthCode.Value;
            Settings.Default.CompanyName = tbCompanyName.Text;
            Settings.Default.CompanyAddress = tbCompanyAddress.Text;
            Settings.Default.Department = tbDepartment.Text;
            Settings.Default.logoEnabled = cbLogoEnabled.Checked;
            Settings.Default.logoFilename = logo;
            Settings.Default.Save();
            return null;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Read before saving so the old and new language can be compared.
            string language = Settings.Default.Language;
            string error = SaveSettings();
            if (error != null)
            {
                MessageBox.Show(error);
                return;
            }
            // The language is applied when the program starts again.
            if (Settings.Default.Language != language)
                MessageBox.Show(locRM.GetString("strLanguageChange"));
            // Setting DialogResult on a form shown with ShowDialog closes it and hands OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void openProfile(string name, bool edit)
        {
            // Receiver and operator files are read from SettingsPath, which this form does not
            // edit; a null result becomes an empty object so fProfiles always gets both.
            cReceivers receivers = cReceivers.Load(Settings.Default.SettingsPath + "Receivers.xml");
            if (receivers == null) receivers = new cReceivers();
            cOperators operators = cOperators.Load(Settings.Default.SettingsPath + "Operators.xml");
            if (operators == null) operators = new cOperators();
            // Name null with edit false opens an empty profile; Edit passes the selected name with
            // edit true.
            using (fProfiles f = new fProfiles(Profiles, name, edit, receivers, operators))
            {
                f.ShowDialog();
            }
            // Reloading from disk makes the box show what is stored, whatever the dialog did to
            // the shared list.
            refreshProfileList();
        }

        private void bAddProfile_Click(object sender, EventArgs e)
        {
            openProfile(null, false);
        }

        private void bEditProfile_Click(object sender, EventArgs e)
        {
            if (lbProfiles.SelectedItem == null) return;
            openProfile(lbProfiles.SelectedItem.ToString(), true);
        }

        private void bDeleteProfile_Click(object sender, EventArgs e)
        {
            if (lbProfiles.SelectedItem == null) return;
            string name = lbProfiles.SelectedItem.ToString();
            if (MessageBox.Show(locRM.GetString("strDelete") + " " + name + "?", locRM.GetString("strWarning"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // The file name cProfiles.Save gives the profile.
            try
            {
                // The path joins ProfilePath, which asFolder ended with a separator, with the
                // listed name.
                File.Delete(Settings.Default.ProfilePath + name + ".xml");
            }
            catch (Exception ex)
            {
                // A failed delete is only reported, and the list is still reloaded.
                MessageBox.Show(ex.Message);
            }
            refreshProfileList();
        }
    }
}
