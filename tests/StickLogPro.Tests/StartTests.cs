/*
 * Opens the main window with FTD2XX_DEVICES pointing at a temporary directory holding one .sri and
 * one .tsi file. It checks that the interface list shows one entry for each, in that order.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace StickLogPro.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowListsTheInterfacesOfTheStandIn()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.sri"), "address: 1\n");
            File.WriteAllText(Path.Combine(dir, "b.tsi"), "config: 00\n");
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", dir);
            try
            {
                using (fSLP f = new fSLP())
                {
                    // The title font is looked up beside the test host, not the program: leave it out.
                    typeof(Form).GetEvent("Load").RemoveEventHandler(f, Delegate.CreateDelegate(typeof(EventHandler), f, "fSLP_Load"));
                    f.Show();
                    // lvInterfaces is private, so it is read by reflection.
                    ListView lv = (ListView)typeof(fSLP).GetField("lvInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    DateTime end = DateTime.Now.AddSeconds(5);
                    // Pumps window messages every 20 ms for up to 5 seconds until both entries
                    // appear, because the list is filled after Show returns.
                    while (lv.Items.Count < 2 && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
                    Assert.Equal(new[] { "SRI", "VelvirexStick Interface" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                    f.Close();
                }
            }
            finally
            {
                // The variable is cleared so it does not reach other tests in the same process.
                Environment.SetEnvironmentVariable("FTD2XX_DEVICES", null);
                Directory.Delete(dir, true);
            }
        }
    }
}
