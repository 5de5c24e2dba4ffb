using System;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Mails a mission's saved file (the one LOG.SaveB writes to DataPath) as an attachment
    /// through the SMTP server named in the form (fMission.bEmail).
    /// </summary>
    public partial class fEmail : Form
    {
        LOG mission;
        ResourceManager locRM;

        public fEmail(LOG mission)
        {
            InitializeComponent();
            this.mission = mission;
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            tbSubject.Text = "StickLogPro " + mission.SerialNumber + " " + mission.UnitName;
            lAttachment.Text = System.IO.Path.GetFileName(MissionFile());
        }

        /// <summary>
        /// The name LOG.SaveB gives the mission in DataPath.
        /// </summary>
        private string MissionFile()
        {
            return Properties.Settings.Default.DataPath + mission.SerialNumber.Replace("-", "")
                + mission.StartDelay.ToString("yyyyMMddHHmmss") + ".dat";
        }

        /// <summary>
        /// Returns null when the address and the server can be used, else the message to show.
        /// </summary>
        private string CheckEntries()
        {
            try
            {
                new MailAddress(tbTo.Text.Trim());
            }
            catch (Exception)
            {
                return String.Format(locRM.GetString("strInvalidEmail"), tbTo.Text);
            }
            try
            {
                // An empty name would resolve to this machine.
                if (tbServer.Text.Trim() == "" || Dns.GetHostAddresses(tbServer.Text.Trim()).Length == 0)
                    return String.Format(locRM.GetString("strInvalidSMTP"), tbServer.Text);
            }
            catch (Exception)
            {
                return String.Format(locRM.GetString("strInvalidSMTP"), tbServer.Text);
            }
            return null;
        }

        /// <summary>
        /// Sends the message with the mission file attached. Returns null when the server took it,
        /// else the reason it failed.
        /// </summary>
        private string SendMail()
        {
            try
            {
                // The recipient's address is also the sender's: the form asks for no other.
                using (MailMessage message = new MailMessage(tbTo.Text.Trim(), tbTo.Text.Trim(), tbSubject.Text, tbMessage.Text))
                using (SmtpClient client = new SmtpClient(tbServer.Text.Trim(), (int)nPort.Value))
                // Mono's MailMessage.Dispose leaves its attachments' files open: the next LOG.SaveB of the mission would fail.
                using (Attachment attachment = new Attachment(MissionFile()))
                {
                    message.Attachments.Add(attachment);
                    client.Timeout = 30000;
                    client.Send(message);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex.InnerException != null ? ex.Message + " " + ex.InnerException.Message : ex.Message;
            }
        }

        private void bSend_Click(object sender, EventArgs e)
        {
            string error = CheckEntries();
            if (error != null)
            {
                MessageBox.Show(error);
                return;
            }
            Cursor = Cursors.WaitCursor;
            error = SendMail();
            Cursor = Cursors.Default;
            if (error == null)
            {
                MessageBox.Show(String.Format(locRM.GetString("strEmailSent"), tbTo.Text.Trim()));
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(String.Format(locRM.GetString("strEmailNotSent"), error));
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
