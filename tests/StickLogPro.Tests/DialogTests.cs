/*
 * Drives fEditThresholds, fSRISettings, fEmail and fSettings through their private validators and
 * button handlers using reflection. Validators such as CheckThresholds, CheckEntries, SaveSettings
 * and SendMail return null when accepted and a message string otherwise, so tests compare that
 * string with the localized resource. Settings.Default is shared by the whole process, so every
 * test that changes it restores it in a finally block. The e-mail test runs a minimal SMTP server
 * on a background task and checks the captured session for the recipient, the file name and the
 * base64 body.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using StickLogPro.Properties;
using Xunit;

namespace StickLogPro.Tests
{
    /// <summary>
    /// The settings, threshold, SRI settings and e-mail dialogs, driven through their own
    /// OK/Apply/Send code. The checks that would end in a MessageBox are called directly (a test
    /// cannot click the box away).
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Built against the same assembly as the dialogs, so GetString returns the same localized
        /// text the dialogs return.
        /// </summary>
        static readonly ResourceManager RM = new ResourceManager("StickLogPro.Strings", typeof(fSettings).Assembly);

        /// <summary>
        /// GetField returns null for a wrong name, so a misspelt control name fails here with a
        /// NullReferenceException.
        /// </summary>
        static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Returns the method's result, unlike FormTestBase.Call. No arguments are filled in, so
        /// event handlers need (null, EventArgs.Empty) passed explicitly, while parameterless
        /// checks take none.
        /// </summary>
        static object Call(Form form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Returns the path without a trailing separator; callers append one where a setting
        /// expects it.
        /// </summary>
        static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "dlgtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        static void SetThresholds(fEditThresholds f, decimal min, decimal max, bool criteria, decimal absMin, decimal absMax)
        {
            Get<NumericUpDown>(f, "nMin").Value = min;
            Get<NumericUpDown>(f, "nMax").Value = max;
            Get<CheckBox>(f, "cbCriteria").Checked = criteria;
            Get<NumericUpDown>(f, "nAbsMin").Value = absMin;
            Get<NumericUpDown>(f, "nAbsMax").Value = absMax;
        }

        [Fact]
        public void EditThresholdsRefusesLimitsOutsideTheRulesAndHandsBackThoseItAccepts()
        {
            // UnitsCelsius changes both the accepted range and the message, and it is global, so
            // it is reset even when an assertion fails.
            try
            {
                Settings.Default.UnitsCelsius = true;
                // Every Celsius refusal returns this same message, so each case below is told
                // apart only by which field breaks the rule.
                string refusal = RM.GetString("strExtThresholdsErrorCelsius");
                using (fEditThresholds f = new fEditThresholds(-30, 30, false, -50, 50))
                {
                    SetThresholds(f, -51, 30, false, -50, 50);     // below -50 °C
                    Assert.Equal(refusal, Call(f, "CheckThresholds"));
                    SetThresholds(f, -30, 206, false, -50, 50);    // above 205 °C
                    Assert.Equal(refusal, Call(f, "CheckThresholds"));
                    SetThresholds(f, 10, 5, false, -50, 50);       // maximum below minimum
                    Assert.Equal(refusal, Call(f, "CheckThresholds"));
                    SetThresholds(f, -30, 30, true, -20, 50);      // absolute minimum above the minimum
                    Assert.Equal(refusal, Call(f, "CheckThresholds"));
                    SetThresholds(f, -30, 30, true, -50, 20);      // absolute maximum below the maximum
                    Assert.Equal(refusal, Call(f, "CheckThresholds"));
                    SetThresholds(f, -30, 30, true, -55, 50);      // absolute minimum out of range
                    Assert.Equal(refusal, Call(f, "CheckThresholds"));

                    // The absolute limits count only with the criteria on.
                    SetThresholds(f, -30, 30, false, -20, 20);
                    // Absolute limits of -20 and 20 lie inside the -30..30 band and would be
                    // refused with the criteria on.
                    Assert.Null(Call(f, "CheckThresholds"));

                    SetThresholds(f, -20.5m, 40, true, -40, 60);
                    // Accepting sets DialogResult and copies the control values into the Ext
                    // properties as doubles, so -20.5m comes back as -20.5.
                    Call(f, "bOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    Assert.Equal(-20.5, f.ExtMin);
                    Assert.Equal(40.0, f.ExtMax);
                    Assert.True(f.ExtCriteria);
                    Assert.Equal(-40.0, f.ExtAbsMin);
                    Assert.Equal(60.0, f.ExtAbsMax);
                }

                // In Fahrenheit the range is -58..392 and the message is the Fahrenheit one.
                Settings.Default.UnitsCelsius = false;
                // The constructor fills the controls: -55 and 300 are checked without being set.
                // Both are outside the Celsius range but inside the Fahrenheit one.
                using (fEditThresholds f = new fEditThresholds(-55, 300, false, -50, 50))
                {
                    Assert.Null(Call(f, "CheckThresholds"));
                    // A maximum of 393 is one past the Fahrenheit upper bound.
                    SetThresholds(f, -55, 393, false, -50, 50);
                    // The resource key is spelt as the resources define it.
                    Assert.Equal(RM.GetString("StrExtThresholdsErrorFarenheit"), Call(f, "CheckThresholds"));
                }
            }
            finally
            {
                Settings.Default.UnitsCelsius = true;
            }
        }

        [Fact]
        public void SriSettingsApplyKeepsThePermissionBitsItDoesNotShow()
        {
            // 0x0013 has bits 0x01, 0x02 and 0x10 set. Clearing cbReadEnable removes only 0x02,
            // giving 0x0011. Bits with no checkbox pass through unchanged.
            using (fSRISettings f = new fSRISettings("UNIT", 0x0013))
            {
                Get<CheckBox>(f, "cbReadEnable").Checked = false;
                Call(f, "bApply_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(0x0011, f.Permissions);
            }
        }

        [Fact]
        public async Task EmailDeliversTheMissionFileAsAnAttachment()
        {
            string data = NewFolder();
            // Restored in finally, because SaveB below writes to the folder in this setting.
            string savedDataPath = Settings.Default.DataPath;
            // A one-connection SMTP sink on the loopback interface.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // The trailing separator matters because the file name is appended directly to
                // this folder path.
                Settings.Default.DataPath = data + Path.DirectorySeparatorChar;
                LOG mission = new LOG();
                mission.SerialNumber = "01-23456-789";
                mission.StartDelay = new DateTime(2024, 5, 6, 7, 8, 9);
                // The file name is the serial without dashes followed by the start time as
                // yyyyMMddHHmmss; "01-23456-789" becomes "0123456789".
                string file = Path.Combine(data, "0123456789" + "20240506070809.dat");
                Assert.True(mission.SaveB(Settings.Default.DataPath));
                // Read before sending, so the attachment can be compared with these exact bytes.
                byte[] content = File.ReadAllBytes(file);

                // The server runs on a pool thread because SendMail blocks this thread until the
                // SMTP exchange ends.
                Task<string> received = Task.Run(() => ReceiveOneMail(listener));
                using (fEmail f = new fEmail(mission))
                {
                    Get<TextBox>(f, "tbTo").Text = "lab@";
                    // The message is the localized format with the rejected address filled in.
                    Assert.Equal(String.Format(RM.GetString("strInvalidEmail"), "lab@"), Call(f, "CheckEntries"));
                    Get<TextBox>(f, "tbTo").Text = "lab@example.com";
                    Get<TextBox>(f, "tbServer").Text = "127.0.0.1";
                    Get<NumericUpDown>(f, "nPort").Value = ((IPEndPoint)listener.LocalEndpoint).Port;
                    Assert.Null(Call(f, "CheckEntries"));
                    // Null means the mail went out without error.
                    Assert.Null(Call(f, "SendMail"));
                }
                // fMission saves the renamed mission over the file just sent; the send must have let it go.
                mission.UnitName = "Renamed";
                Assert.True(mission.SaveB(Settings.Default.DataPath));
                // Reading the new name back proves the overwrite happened, so the attachment no
                // longer held the file open.
                Assert.Equal("Renamed", LOG.LoadB(file, RM).UnitName);
                // The 20-second delay bounds the wait. If the server never finishes, Assert.Same
                // fails instead of the test hanging.
                Assert.Same(received, await Task.WhenAny(received, Task.Delay(20000)));
                string session = await received;
                Assert.Contains("RCPT TO:<lab@example.com>", session);
                Assert.Contains("012345678920240506070809.dat", session);
                // Base64 in a mail body is split into lines, and the session joins lines with
                // Environment.NewLine. Removing those joins lets the whole file match as one
                // string.
                Assert.Contains(Convert.ToBase64String(content), session.Replace(Environment.NewLine, ""));
            }
            finally
            {
                listener.Stop();
                Settings.Default.DataPath = savedDataPath;
                Directory.Delete(data, true);
            }
        }

        /// <summary>
        /// Answers one SMTP session and returns what the client sent (commands and message).
        /// </summary>
        static string ReceiveOneMail(TcpListener listener)
        {
            StringBuilder session = new StringBuilder();
            // Blocks until the client connects. The timeouts then make a stalled client end in an
            // IOException rather than a hang.
            using (TcpClient client = listener.AcceptTcpClient())
            {
                client.ReceiveTimeout = client.SendTimeout = 10000;
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                // SMTP lines end in CRLF. AutoFlush sends each reply at once, which the client
                // waits for before its next command.
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                // A client says nothing until it receives the 220 greeting.
                writer.WriteLine("220 localhost test sink");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    session.AppendLine(line);
                    string command = line.ToUpperInvariant();
                    // After the 354 reply the client sends the message body line by line. A line
                    // holding only "." ends it, and that line is not recorded.
                    if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 end with .");
                        while ((line = reader.ReadLine()) != null && line != ".") session.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (command.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else writer.WriteLine("250 OK");
                }
            }
            // Holds the commands and the message body, one line each.
            return session.ToString();
        }

        [Fact]
        public void SettingsOkSavesAChangedFolderAndRefusesAMissingOne()
        {
            // Handled by name through the settings indexer so they can be saved and restored in
            // one loop.
            string[] folders = { "DataPath", "ExportPath", "ProfilePath" };
            object[] saved = folders.Select(n => Settings.Default[n]).ToArray();
            string savedLanguage = Settings.Default.Language;
            // Only first has a trailing separator. second's lack of one shows that the dialog adds
            // it.
            string first = NewFolder() + Path.DirectorySeparatorChar;
            string second = NewFolder();
            try
            {
                // All three folders start at an existing directory, so only the data path changed
                // below can fail the check.
                foreach (string name in folders) Settings.Default[name] = first;
                Settings.Default.Language = "English";
                using (fSettings f = new fSettings())
                {
                    Get<TextBox>(f, "tbDataPath").Text = Path.Combine(second, "missing");
                    // A folder that does not exist is refused before anything is written, so
                    // DataPath keeps its old value.
                    Assert.Contains(RM.GetString("strInvalidDir"), (string)Call(f, "SaveSettings"));
                    Assert.Equal(first, Settings.Default.DataPath);

                    Get<TextBox>(f, "tbDataPath").Text = second;
                    // bOK_Click saves the settings to the user configuration, which Reload below
                    // reads back.
                    Call(f, "bOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                }
                // Reload reads back what Save wrote.
                Settings.Default.Reload();
                // The folder was stored with a separator appended to the text entered.
                Assert.Equal(second + Path.DirectorySeparatorChar, Settings.Default.DataPath);
                // Fields left untouched are saved unchanged.
                Assert.Equal(first, Settings.Default.ExportPath);
            }
            finally
            {
                // The OK click persisted the test values, so the originals are put back and saved
                // again.
                for (int i = 0; i < folders.Length; i++) Settings.Default[folders[i]] = saved[i];
                Settings.Default.Language = savedLanguage;
                Settings.Default.Save();
                Directory.Delete(first, true);
                Directory.Delete(second, true);
            }
        }
    }
}
