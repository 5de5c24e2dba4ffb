/*
 * Drives the main window of a desktop tool that finds USB logging interfaces, connects to one, and
 * works with the stick or receiver behind it. A one-second ticker polls the USB device list and
 * fills the interface list. Connecting either reads a stick through the TSI object (info,
 * calibration, firmware, live values) and shows the connected tab, or hands an SRI receiver to a
 * polling timer that shows its details and permissions. Start, stop, download, settings and
 * database actions pause the timers and restore their saved state afterwards. Live readings
 * refresh on a BackgroundWorker; a disconnect asked for while it runs is queued in events and
 * carried out when it completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StickLogPro.Properties;
using SolnoRel;

using TMLProgressBar;

namespace StickLogPro
{
    public partial class fSLP : Form
    {
        //*************************
        //DLL IMPORTS
        //*************************
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        //************************************
        //Form based classes and Variables
        //************************************
        ResourceManager locRM;
        
        communicationUSBStick Communication = new communicationUSBStick();
        /// <summary>
        /// Replaced with a fresh deviceUSB on every ticker pass and used there only to list the
        /// attached devices.
        /// </summary>
        device CommunicationDevice;

        /// <summary>
        /// Must equal the name listDevices reports for a stick interface; the same text becomes the
        /// list row that Connect compares against to choose the TSI path.
        /// </summary>
        public const string sTSI = "VelvirexStick Interface";
        /// <summary>
        /// Same role as sTSI for receivers: matched against the device table and against the
        /// selected row's text in Connect.
        /// </summary>
        public const string sSRI = "SRI";

        /// <summary>
        /// Created by the first Connect and reused across reconnects; both get the form's progress
        /// bar and resource manager. They stay null until then, so handlers that reach them depend
        /// on a prior Connect.
        /// </summary>
        TSI tsi = null;
        SRI sri = null;

        /// <summary>
        /// USBid[k] holds the device-table index of the k-th recognised interface, so the row the
        /// user selects maps back to the USB index passed to tsi.Connect. Example: a table of
        /// [other, stick, SRI] gives rows [stick, SRI] and USBid [1, 2].
        /// </summary>
        List<int> USBid = new List<int>();
        /// <summary>
        /// Interface names shown after the last ticker pass; the list view is rebuilt only when a
        /// new scan differs, so the user's selection survives unchanged scans.
        /// </summary>
        List<string> oldInterfaces = new List<string>();

        /// <summary>
        /// Loaded by refreshAdvancedSettings, handed to the mission start and SRI profile dialogs,
        /// and reloaded after the settings dialog closes.
        /// </summary>
        List<cProfiles> Profiles;
        cReceivers Receivers = new cReceivers();
        cOperators Operators = new cOperators();

        /// <summary>
        /// Win32 message and hit-test values sent by fSLP_MouseDown so a click on the borderless
        /// form is handled like a click on a title bar, which starts a window drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Above this number of readings fillInfo shows the first acquisition time but leaves the
        /// last one as dashes.
        /// </summary>
        private const int LOGGERMAXACQ = 5000;

        /// <summary>
        /// Incremented on each calibration-due tick that needs flashing; its odd or even value
        /// picks the highlight or the plain colour, so with the one-second timer the row blinks
        /// once per second.
        /// </summary>
        static int counter = 0; 
        /// <summary>
        /// Action to run when the device refresh worker finishes; set while the worker is busy and
        /// put back to NONE once handled.
        /// </summary>
        EVENTS events = EVENTS.NONE;

        /// <summary>
        /// Connection trace built up during Connect, appended to ErrorLog.txt in the settings
        /// folder at its end, then emptied.
        /// </summary>
        public string ErrorLog = "";

        //****************************
        //CTOR FSLP  
        //Form Sets all language settings as
        //chosen by the user preference
        //***************************
        public fSLP()
        {
            // The UI culture must be set before InitializeComponent, because the designer code
            // reads localized text and layout through ComponentResourceManager. A language value
            // not listed here leaves the thread's current culture in place.
            switch (Settings.Default.Language)
            {
                case "English":
                    // The empty name selects the invariant culture, so the neutral resources are
                    // used.
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("");
                    break;
                case "Italiano":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("it");
                    break;
                case "Deutsch":
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("de");
                    break;
            }
            // Strings are looked up at call time under the current UI culture, so every
            // locRM.GetString follows the language chosen above.
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            InitializeComponent();
        }
        //*************************
        //Event Handler For The Upper Right Corner
        //Quit Button
        //*************************

        private void bClose_Click(object sender, EventArgs e)
        {
            // The button text doubles as the connection state: it holds the disconnect string only
            // while a device is connected.
            if (bConnect.Text == locRM.GetString("sDisConnect"))
            {
                // A running refresh is cancelled and let finish first, so the interface is not
                // closed under it.
                tSensors.Enabled = false;
                if (bgwDeviceRefresh.IsBusy) bgwDeviceRefresh.CancelAsync();
                while (bgwDeviceRefresh.IsBusy) { Application.DoEvents(); Thread.Sleep(10); }
                tsi.Close();
                sri.Close();
                UnitDisConnected();
            }
            // Closing raises FormClosed, which appends the stopped line to ErrorLog.txt.
            Close();
        }
        //********************************
        //The Main Ticker
        //Automatically detects New Stick encountered
        //and updates the device list
        //*********************************
        private void tTicker_Tick(object sender, EventArgs e)
        {
            // Any exception from listing devices or updating the view is written to the console
            // and that pass is dropped; the next tick tries again.
            try
            {
                //Variables
                string[] device_table;
                int i; 
                
                //List Of Interface Types
                List<string> newInterfaces = new List<string>();
                CommunicationDevice = new deviceUSB();
                // Each entry is a device name; only entries equal to sTSI or sSRI are kept, in
                // table order.
                device_table = CommunicationDevice.listDevices();
                // Cleared before each scan so USBid stays index-aligned with newInterfaces.
                USBid.Clear();
                
                //for each available devices
                for (i = 0; i < device_table.Length; i++)
                {
                    if (device_table[i].Equals(sTSI))
                    {
                        //Detect TSI COnnected
                        newInterfaces.Add(sTSI);
                        USBid.Add(i);
                    }
                    else if (device_table[i].Equals(sSRI))
                    {
                        // Detect SRI Connected
                        newInterfaces.Add(sSRI);
                        USBid.Add(i);
                    }
                }

                // With nothing recognised, the list shows a single placeholder row and the connect
                // and mission buttons are disabled.
                if (newInterfaces.Count == 0)
                {
                    //Clear Device List
                    lvInterfaces.Clear();

                    //Reset Device List Settings
                    lvInterfaces.Items.Add(locRM.GetString("strNoInterface"));
                    // Image index 2 marks the placeholder row; below, index 0 marks a stick
                    // interface and 1 any other recognised interface.
                    lvInterfaces.Items[lvInterfaces.Items.Count - 1].ImageIndex = 2;
                    // Clearing the remembered list forces a rebuild as soon as an interface
                    // appears again.
                    oldInterfaces.Clear();
                    bConnect.Enabled = false;
                    //Disable Buttons
                    bStart.Enabled = false;
                    bStop.Enabled = false;
                    bDownload.Enabled = false;
                }
                else
                {
                    // SequenceEqual compares names in order, so the same interfaces reported in a
                    // different order also trigger a rebuild.
                    if (!newInterfaces.SequenceEqual(oldInterfaces))
                    {
                        //UPdate Device List 
                        //Clear List     
                        lvInterfaces.Items.Clear();
                        for (i = 0; i < newInterfaces.Count; i++)
                        {
                            lvInterfaces.Items.Add(newInterfaces[i]);
                            if (newInterfaces[i].Equals(sTSI)) lvInterfaces.Items[i].ImageIndex = 0; //TSI Icon
                            else lvInterfaces.Items[i].ImageIndex = 1;
                        }

                        // Each tick builds its own list, so keeping this reference does not share
                        // it with a later scan.
                        oldInterfaces = newInterfaces;
                    }

                    // Connect needs a selected row, so the button follows the selection on every
                    // pass.
                    if (lvInterfaces.SelectedIndices.Count == 0) bConnect.Enabled = false;
                    else bConnect.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                //Do Nothing
                Console.WriteLine(ex.Message);
            }

            // Reset on every pass so the poll stays at one second.
            tTicker.Interval = 1000;
        }

        /// <summary>
        /// Shows only the connected tab and sets the mission buttons from the logger status last
        /// read into tsi.Logger; used after a connect, a stop, a refresh and when auto-refresh is
        /// switched off. The ticker stops so no device scan runs while connected.
        /// </summary>
        private void UnitTSIConnected()
        {
            tTicker.Enabled = false;
            // This text switches bConnect and bClose onto their disconnect paths.
            bConnect.Text = locRM.GetString("sDisConnect");
            bConnect.Image = Resources.connect_no;

            gbConnect.Enabled = lvInterfaces.Enabled = false;
            tbMain.TabPages.Clear();
            tbMain.TabPages.Add(tpConnected);

            if (!cbAutoRefresh.Checked)
            {
                // While a mission is running or pending only Stop is offered; otherwise only
                // Start.
                if (tsi.Logger.STATUS_MIP || tsi.Logger.STATUS_MPG)
                {
                    bStart.Enabled = false;
                    bStop.Enabled = true;
                }
                else
                {
                    bStart.Enabled = true;
                    bStop.Enabled = false;
                }

                // Download needs at least one stored reading.
                if (tsi.Logger.NUMACQ == 0)
                    bDownload.Enabled = false;
                else
                    bDownload.Enabled = true;
            }
            else
            {
                // With auto-refresh on, all mission buttons stay disabled so no command competes
                // with the background reads, and the reads run (again after a reconnect).
                bStop.Enabled = bStart.Enabled = bDownload.Enabled = false;
                tSensors.Enabled = true;
            }
            tbMain.SelectedTab = tpConnected;
            // Starts the once-a-second check that flashes the calibration-due row in lvDetails.
            tCalibDue.Enabled = true;


        }
        /// <summary>
        /// Returns the form to the interface tab: stops the connected-state timers, restores the
        /// connect button, clears the message and progress, and restarts the ticker. It does not
        /// close tsi or sri, so callers close them first.
        /// </summary>
        private void UnitDisConnected()
        {
            tSensors.Enabled = false;
            tCalibDue.Enabled = false;
            bConnect.Text = locRM.GetString("sConnect");
            bConnect.Image = Resources.connect_creating;
            gbConnect.Enabled = lvInterfaces.Enabled = true;
            tbMain.TabPages.Clear();
            tbMain.TabPages.Add(tpInterface);

            bStop.Enabled = bStart.Enabled = bDownload.Enabled = false;
            tbMain.SelectedTab = tpInterface;
            lbErrorMessage.Text = "";
            
            // Device scanning, off while connected, resumes here.
            tTicker.Enabled = true;
            pbProgress.Value = 0;
        }
        /// <summary>
        /// Shows the receiver tab with its detail controls hidden until a poll reports a
        /// connection; from here tSRI drives all updates.
        /// </summary>
        private void UnitSRIConnected()
        {
            tTicker.Enabled = false;
            tSensors.Enabled = false;
            tCalibDue.Enabled = false;
            bConnect.Text = locRM.GetString("sDisConnect");
            bConnect.Image = Resources.connect_no;
            gbConnect.Enabled = lvInterfaces.Enabled = false;

            gbSRIDetails.Visible = false;
            lvSRIDetails.Visible = false;
            bSRIProfiles.Visible = false;
            bSRISetName.Visible = false;
            bSRISync.Visible = false;
            bSRIDownload.Visible = false;

            tbMain.TabPages.Clear();
            tbMain.TabPages.Add(tpSRI);
            tbMain.SelectedTab = tpSRI;
            // A short first interval makes the first poll follow almost at once; tSRI_Tick then
            // sets the interval by status.
            tSRI.Interval = 100;
            tSRI.Enabled = true;
        }

        /// <summary>
        /// Opens the selected interface and reads it. For a stick it opens the USB index found
        /// through USBid, tries up to three times to read info and calibration, checks the secure
        /// type, fills the detail lists and, depending on the firmware string, reads live values; a
        /// failure closes the stick and returns to the interface tab. For an SRI it only sets
        /// SEEKING and hands over to tSRI. Called from ConnectClick and from Start after a mission
        /// starts.
        /// </summary>
        private void Connect()
        {
            if (tsi == null) tsi = new TSI(pbProgress, locRM);
            if (sri == null) sri = new SRI(pbProgress, locRM);


            if (lvInterfaces.Items.Count == 0)
            {
                ErrorLog += DateTime.Now.ToString() + " In Connect - No Interfaces\r\n";
                UnitDisConnected();
            }
            else
            {
                ErrorLog += DateTime.Now.ToString() + " In Connect - Yes Interfaces\r\n";
                tTicker.Enabled = false;
                // The selected row's text picks the path; rows hold sTSI, sSRI or the placeholder
                // text, and anything else falls to the last branch.
                if (lvInterfaces.SelectedItems[0].Text == sTSI)
                {//TSI
                    ErrorLog += DateTime.Now.ToString() + " In Connect - Yes TSI Interface\r\n";
                    pbProgress.Value = 0;
                    pbProgress.Refresh();
                    bDownload.Enabled = bStart.Enabled = bStop.Enabled = false;
                    // The row index maps through USBid to the index in the device table.
                    tsi.Connect(USBid[lvInterfaces.SelectedItems[0].Index]);
                    ErrorLog += DateTime.Now.ToString() + " TSI.Connect ready\r\n";

                    // Connected tells whether the interface opened; a failed open skips every read
                    // and returns to the interface tab.
                    if (tsi.Connected) //device  openned
                    {
                        ErrorLog += DateTime.Now.ToString() + " tsi.Connected is TRUE\r\n";
                        //Retry loop
                        int i = 0;
                        // Up to three attempts to read info and calibration. A stick without live
                        // readings leaves through the break once they are read, the others once the
                        // current values are read or fail, so i reaches 3 only when no attempt got
                        // that far.
                        for (i = 0; i < 3; i++)
                        {
                            if (tsi.GetInfo()) //Infos OK
                            {
                                ErrorLog += DateTime.Now.ToString() + " tsi.GetInfo is OK\r\n";
                                // Progress moves through 30, 60 and 100 as info, calibration and
                                // live values are read.
                                pbProgress.Value = 30;
                                pbProgress.Refresh();
                                if (tsi.GetCalibration()) //Calibration OK
                                {
                                    // A secure stick connects only when the stored authorization
                                    // code setting equals this constant; otherwise the user is
                                    // told and the stick is closed at once.
                                    if (tsi.Logger.UnitType == LOG.LoggerType.TSSECURE)
                                    {
                                        if (Properties.Settings.Default.AuthorizationCode != 1354)
                                        {
                                            //Invalid KeyNo message
                                            MessageBox.Show(locRM.GetString("strUnknownType"), "Error");
                                            tsi.Close();
                                            UnitDisConnected();
                                            // Returning here skips the log write at the end of
                                            // Connect, so these trace lines stay in ErrorLog and
                                            // are written by the next Connect.
                                            return;
                                        }
                                    } 

                                    ErrorLog += DateTime.Now.ToString() + " tsi.GetCalibration is OK\r\n";
                                    pbProgress.Value = 60;
                                    pbProgress.Refresh();
                                    lbErrorMessage.Text = locRM.GetString("strDeviceRead");
                                    lbErrorMessage.Refresh();

                                    // fillInfo uses the values GetInfo and GetCalibration have
                                    // just placed in tsi.Logger.
                                    fillInfo();
                                    tsi.GetFirmVerResets();

                                    // Compares characters at positions 22, 23 and 25 of the
                                    // firmware string, read after GetFirmVerResets. On a match the
                                    // live-readings group and the auto-refresh box are hidden and
                                    // no current values are read.
                                    if( ( tsi.Logger.FirmwareVersion[22] == '1' ) && ( tsi.Logger.FirmwareVersion[23] == '0' ) && ( tsi.Logger.FirmwareVersion[25] == '4' ) )
                                    {
                                        gbCurrentReadings.Visible = false;
                                        cbAutoRefresh.Visible = false;
                                        //replicate commercial stick
                                        UnitTSIConnected();
                                        // Leaving the loop here keeps i below 3, so the post-retry
                                        // check does not fire.
                                        break;
                                    }
                                    else
                                    {
                                        gbCurrentReadings.Visible = true;
                                        cbAutoRefresh.Visible = true;
                                        //replicate commercial stick
                                        if (tsi.GetCurrentValues()) //Readings OK
                                        {
                                            ErrorLog += DateTime.Now.ToString() + " tsi.GetCurrentValues is OK\r\n";
                                            fillRefreshedValues();
                                            pbProgress.Value = 100;
                                            pbProgress.Refresh();
                                            UnitTSIConnected();
                                        }
                                        else
                                        { //Readings Failed
                                            tsi.Close();
                                            UnitDisConnected();
                                            lbErrorMessage.Text = locRM.GetString("strNoLogger");
                                            lbErrorMessage.Refresh();
                                            ErrorLog += DateTime.Now.ToString() + " tsi.GetCurrentValues ERROR\r\n";
                                        }

                                        // Both outcomes of the live read end the loop; a failed
                                        // read has already disconnected, so no retry follows.
                                        break;
                                    }
                                }
                                else
                                { //Calibration failed
                                    ErrorLog += DateTime.Now.ToString() + " tsi.GetCalibration ERROR\r\n";
                                    lbErrorMessage.Text = locRM.GetString("strNoLogger") + locRM.GetString("strRetrying");
                                    lbErrorMessage.Refresh();
                                }
                            }
                            else
                            { //Info Failed
                                ErrorLog += DateTime.Now.ToString() + " tsi.GetInfo ERROR\r\n";
                                lbErrorMessage.Text = locRM.GetString("strNoLogger") + locRM.GetString("strRetrying");
                                lbErrorMessage.Refresh();
                            }
                        }
                        // Reached only when every attempt failed at info or calibration.
                        if (i == 3)
                        { //Post-Retry Check
                            ErrorLog += DateTime.Now.ToString() + " Retries EXPIRED\r\n";
                            tsi.Close();
                            UnitDisConnected();
                            lbErrorMessage.Text = locRM.GetString("strNoLogger");
                            lbErrorMessage.Refresh();
                        }
                    }
                    else
                    { //Interface Open Has Failed
                        ErrorLog += DateTime.Now.ToString() + " tsi.Connected is FALSE ERROR\r\n";
                        lbErrorMessage.Text = locRM.GetString("strNoInterface");
                        lbErrorMessage.Refresh();
                        tsi.Close();
                        UnitDisConnected();
                    }
                }
                else if (lvInterfaces.SelectedItems[0].Text == sSRI) //SRI
                {
                    ErrorLog += DateTime.Now.ToString() + " In Connect - Yes SRI Interface\r\n";
                    // SEEKING is the first state tSRI_Tick handles; it keeps the detail group
                    // hidden while the receiver is sought.
                    sri.Status = SRI.STATUS.SEEKING;
                    UnitSRIConnected();
                }
                else
                {
                    ErrorLog += DateTime.Now.ToString() + " In Connect - No Recognizable Interfaces\r\n";
                    UnitDisConnected();
                }
            }
            // Start hides these buttons while its dialog is open; this makes them visible again
            // after any connect.
            bStart.Visible = bStop.Visible = bDownload.Visible = true;
            ErrorLog += DateTime.Now.ToString() + " Exiting Connect Routine\r\n";
            TextWriter twConnect;
            // Appends to the log recreated in fSLP_Shown; the writer is closed at once so later
            // writers can open the file.
            twConnect = new StreamWriter(Settings.Default.SettingsPath + "ErrorLog.txt", true);
            twConnect.WriteLine(DateTime.Now);
            twConnect.Write(ErrorLog);
            twConnect.Close();
            // Cleared so the next Connect starts a fresh trace.
            ErrorLog = "";
        }

        private void bConnect_Click(object sender, EventArgs e)
        {
            // While connected, a disconnect must wait for a running refresh: the worker is
            // cancelled and DISCONNECT queued, and bgwDeviceRefresh_RunWorkerCompleted performs it
            // through ConnectClick.
            if (bConnect.Text == locRM.GetString("sDisConnect"))
            {
                if (bgwDeviceRefresh.IsBusy)
                {
                    bgwDeviceRefresh.CancelAsync();
                    events = EVENTS.DISCONNECT;
                }
                else
                {
                    // All polling timers stop first so none touches the interface while it closes.
                    tCalibDue.Enabled = false;
                    tSensors.Enabled = false;
                    tSRI.Enabled = false;
                    ConnectClick();
                }
            }
            else
            {
                ErrorLog += DateTime.Now.ToString() + " Clicked Connect\r\n";
                ConnectClick();
            }
            this.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Toggles the connection by the button text: disconnect closes both interface objects and
        /// resets the form, connect runs Connect. An exception closes the stick, resets the form
        /// and disables bConnect until the restarted ticker enables it again for a selected row.
        /// </summary>
        private void ConnectClick()
        {
            try
            {
                if (bConnect.Text == locRM.GetString("sDisConnect"))
                {
                    tsi.Close();
                    sri.Close();
                    UnitDisConnected();
                }
                else
                {
                    // Only the exact Ctrl+Shift combination held while connecting reveals the
                    // retries button; nothing in this form hides it again.
                    if (ModifierKeys == (Keys.Shift | Keys.Control))
                        bSetRetries.Visible = true;

                    Connect();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The interface is closed and the interface tab shown again, so the user can
                // connect once more.
                if (tsi != null) tsi.Close();
                UnitDisConnected();
                lbErrorMessage.Text = locRM.GetString("strCOMMError");
                bConnect.Enabled = false;
            }
        }
        /// <summary>
        /// Fills lvDetails with device identity and lvSettings with mission status from tsi.Logger.
        /// Row order is fixed: tCalibDue flashes lvDetails row 2, so the calibration row must stay
        /// third.
        /// </summary>
        private void fillInfo()
        {
            lvDetails.Items.Clear();
            lvDetails.Update();
            lvDetails.Items.Add(locRM.GetString("strLabelDevicename"));
            lvDetails.Items.Add(locRM.GetString("strLabelSerNum"));
            lvDetails.Items.Add(locRM.GetString("strLabelCalibDue"));
            lvDetails.Items.Add(locRM.GetString("strLabelDeviceType"));
            // Subitems are added by row index, so the labels above must be added first.
            lvDetails.Items[0].SubItems.Add(tsi.Logger.UnitName);
            lvDetails.Items[1].SubItems.Add(tsi.Logger.SerialNumber);
            // display friendly calib date
            lvDetails.Items[2].SubItems.Add(tsi.Logger.CalibDate.AddYears(1).ToString("MMMM yyyy"));
            lvDetails.Items[3].SubItems.Add(tsi.Logger.UnitType.ToString());
            lvDetails.View = View.Details;
            lvDetails.EndUpdate();

            lvSettings.Items.Clear();
            lvSettings.Update();
            lvSettings.Items.Add(locRM.GetString("strStatus"));
            lvSettings.Items.Add(locRM.GetString("strDateTime"));
            lvSettings.Items.Add(locRM.GetString("strAcqIntv"));
            lvSettings.Items.Add(locRM.GetString("strNumReadings"));
            lvSettings.Items.Add(locRM.GetString("strFirstAcq"));
            lvSettings.Items.Add(locRM.GetString("strLastAcq"));
            // Status priority: running first, then pending, otherwise stopped.
            if (tsi.Logger.STATUS_MIP) lvSettings.Items[0].SubItems.Add(locRM.GetString("strAcquiring"));
            else if (tsi.Logger.STATUS_MPG)
            {
                lvSettings.Items[0].SubItems.Add(locRM.GetString("strWaiting"));
            }
            else lvSettings.Items[0].SubItems.Add(locRM.GetString("strStopped"));
            // Label DEVICE DATETIME FIELD
            lvSettings.Items[1].SubItems.Add(tsi.Logger.GlobalTime.ToString("dd/MM/yyyy HH:mm"));
            lvSettings.Items[2].SubItems.Add(tsi.Logger.AcqInterval.ToString()); //acquisition interval
            lvSettings.Items[3].SubItems.Add(tsi.Logger.NUMACQ.ToString()); //number of readings
            // A pending mission has no acquisitions yet, so both times show dashes and the start
            // countdown is shown instead.
            if (tsi.Logger.STATUS_MPG) //Waiting for mission to Start
            {
                lvSettings.Items[4].SubItems.Add("----");
                lvSettings.Items[5].SubItems.Add("----");
                lbStartInMins.Visible = lbStartIn.Visible = tbStartIn.Visible = true;
                TimeSpan t = new TimeSpan();
                DateTime dt = new DateTime();
                // Minutes to start: elapsed is GlobalTime minus Epoch, StartDelay minus elapsed is
                // then measured from the base date below. Example: StartDelay 90 minutes past that
                // base and 30 minutes elapsed leave 60.
                t = tsi.Logger.GlobalTime.Subtract(tsi.Logger.Epoch); //time past since mission set
                dt = tsi.Logger.StartDelay.Subtract(t); //time remaining
                t = dt.Subtract(new DateTime(2000, 1, 1)); //remove epoch
                // TotalMinutes is a double, so a fraction such as 59.5 can appear.
                tbStartIn.Text = t.TotalMinutes.ToString();

            }
            else
            {
                // With no readings there are no acquisition times to show.
                if (tsi.Logger.NUMACQ == 0)
                {
                    lvSettings.Items[4].SubItems.Add("----");
                    lvSettings.Items[5].SubItems.Add("----");

                }
                else if (tsi.Logger.NUMACQ > LOGGERMAXACQ)
                {
                    lvSettings.Items[4].SubItems.Add(tsi.Logger.StartDelay.ToString("dd/MM/yyyy HH:mm"));
                    lvSettings.Items[5].SubItems.Add("----");
                    lbStartInMins.Visible = lbStartIn.Visible = tbStartIn.Visible = false;
                }
                else
                {
                    // Label DEVICE DATETIME FIELD
                    lvSettings.Items[4].SubItems.Add(tsi.Logger.StartDelay.ToString("dd/MM/yyyy HH:mm"));
                    // Last acquisition is the start plus interval times (readings minus one)
                    // minutes. Example: interval 15 and 5 readings give the start plus 60 minutes.
                    lvSettings.Items[5].SubItems.Add(  (tsi.Logger.StartDelay.AddMinutes(tsi.Logger.AcqInterval * (tsi.Logger.NUMACQ - 1))).ToString("dd/MM/yyyy HH:mm"));

                    lbStartInMins.Visible = lbStartIn.Visible = tbStartIn.Visible = false;
                }
                // The countdown fields are hidden whenever no mission is running, whichever branch
                // ran above.
                if (!tsi.Logger.STATUS_MIP)
                {
                    lbStartInMins.Visible = lbStartIn.Visible = tbStartIn.Visible = false;
                }

            }
            lvSettings.EndUpdate();
        }

        /// <summary>
        /// Keeps the connect button usable only while a row is selected.
        /// </summary>
        private void lvInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (lvInterfaces.SelectedIndices.Count == 0) bConnect.Enabled = false;
            else bConnect.Enabled = true;
        }

        private void pTitle_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A double-click acts like pressing the connect button, including its disconnect path
        /// while connected.
        /// </summary>
        private void lvInterfaces_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            bConnect_Click(sender, e);
        }

        private void tpConnected_Click(object sender, EventArgs e)
        {

        }

        private void lvDetails_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void bDownload_Click(object sender, EventArgs e)
        {
            Download();
        }
        /// <summary>
        /// Reads all stored readings from the stick, saves them and shows them in fMission. The
        /// three timers' enabled states are saved first and restored on every exit, so no polling
        /// runs during the device reads or the dialog.
        /// </summary>
        private void Download()
        {
            //Variables
            List<bool> b = new List<bool>();
            // b holds ticker, calibration and sensors states in that fixed order, restored by
            // index.
            b.Add(tTicker.Enabled);
            b.Add(tCalibDue.Enabled);
            b.Add(tSensors.Enabled);
            tTicker.Enabled = false;
            tCalibDue.Enabled = false;
            tSensors.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            // With the stop-on-download setting, a mission not yet marked stopped is stopped
            // first; a failed stop ends the download with a communication error.
            if (Properties.Settings.Default.StopOnDownload && !tsi.Logger.STATUS_STOPACQ)
            {
                lbErrorMessage.Text = locRM.GetString("strStopping");
                lbErrorMessage.Refresh();
                if (!tsi.StopMission())
                {
                    lbErrorMessage.Text = locRM.GetString("strCOMMError");
                    tTicker.Enabled = b[0];
                    tCalibDue.Enabled = b[1];
                    tSensors.Enabled = b[2];
                    this.Cursor = Cursors.Default;
                    this.Refresh();
                    return;
                }
            }
            pbProgress.Value = 0;
            lbErrorMessage.Text = locRM.GetString("strDownloading");
            this.Refresh(); //Don't Like It But Need To Refresh
            tsi.GetData();
            // Saved to the data path first; the optional copy is written only when that setting is
            // on and the folder exists.
            tsi.Logger.SaveB(Properties.Settings.Default.DataPath);

            if (Properties.Settings.Default.OptDataPathEnabled)
            {
                // fail quietly if optional data path isn't accessible
                if (Directory.Exists(Properties.Settings.Default.OptionalDataPath))
                {
                    tsi.Logger.SaveB(Properties.Settings.Default.OptionalDataPath);
                }
            }

            // The raw file goes to the main data path only.
            tsi.Logger.SaveRaw(Properties.Settings.Default.DataPath);

            // Modal, so the timers stay paused until the mission window closes.
            fMission f = new fMission(tsi.Logger);
            f.ShowDialog();
            f.Dispose();

            tTicker.Enabled = b[0];
            tCalibDue.Enabled = b[1];
            tSensors.Enabled = b[2];

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A refresh starts only when none is running, so slow reads never stack. After the first
        /// run the interval becomes 2000 ms, replacing the 200 ms that auto-refresh sets for a
        /// quick first reading.
        /// </summary>
        private void tSensors_Tick(object sender, EventArgs e)
        {
            if (!bgwDeviceRefresh.IsBusy)
            {
                pbProgress.Enabled = false; //seems backwards, but it works.
                lbErrorMessage.Text = "";
                bgwDeviceRefresh.RunWorkerAsync();
                tSensors.Interval = 2000;
            }
        }

        private void tpInterface_Enter(object sender, EventArgs e)
        {
            // Entering the interface tab clears the progress and message left by the last session.
            pbProgress.Value = 0;
            lbErrorMessage.Text = "";
        }

        /// <summary>
        /// Prepares the form once it is on screen: shows the empty interface list, upgrades
        /// settings when flagged, makes sure every storage folder exists, loads profiles, receivers
        /// and operators, and starts a new ErrorLog.txt.
        /// </summary>
        private void fSLP_Shown(object sender, EventArgs e)
        {
            //Variables
            lbErrorMessage.Text = "";

            //Reset Device List Settings
            lvInterfaces.Clear();
            // Same placeholder state the ticker sets when nothing is found, shown until its first
            // pass.
            lvInterfaces.Items.Add("No Interfaces Connected");
            lvInterfaces.Items[lvInterfaces.Items.Count - 1].ImageIndex = 2;
            oldInterfaces.Clear();
            bConnect.Enabled = false;
            //Disable Buttons
            bStart.Enabled = false;
            bStop.Enabled = false;
            bDownload.Enabled = false;

            // Upgrade copies user settings kept by a previous build; clearing and saving the flag
            // makes this run once.
            if (Properties.Settings.Default.ShouldUpgrade)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.ShouldUpgrade = false;
                Properties.Settings.Default.Save();
            }
            
            OperatingSystem os = Environment.OSVersion;
            Version vs = os.Version;
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            // On NT version 6.1 the base folder becomes the common application data folder from
            // the helper class, falling back to the per-user local folder when that does not
            // exist.
            if (os.Platform == PlatformID.Win32NT && vs.Major == 6 && vs.Minor == 1) //is win7
            {
                ZalnoTec.CommonApplicationData cad = new ZalnoTec.CommonApplicationData("Zalnotec", "SLP", true);
                folder = cad.ToString();
                if (!Directory.Exists(folder)) folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);  
            }
        

            //DataPath Check
            if (!Directory.Exists(Settings.Default.DataPath))
            {
                // A data path that no longer exists is replaced by a default under the base
                // folder, saved and created; the export, profile and settings paths below follow
                // the same rule.
                Settings.Default.DataPath = folder + "\\StickLogPro\\SourceData\\";
                Settings.Default.Save();
                Directory.CreateDirectory(Settings.Default.DataPath);
            }

            // Failure to create the Deleted subfolder is shown to the user but does not stop
            // start-up.
            if (!Directory.Exists(Settings.Default.DataPath + "\\Deleted\\"))
            {
                try
                {
                    Directory.CreateDirectory(Settings.Default.DataPath + "\\Deleted\\");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            //ExportPath Check
            if (!Directory.Exists(Settings.Default.ExportPath))
            {
                Settings.Default.ExportPath = folder + "\\StickLogPro\\Export\\";
                Settings.Default.Save();
                Directory.CreateDirectory(Settings.Default.ExportPath);
            }
            //ProfilePath Check
            if (!Directory.Exists(Settings.Default.ProfilePath))
            {
                Settings.Default.ProfilePath = folder + "\\StickLogPro\\Profiles\\";
                Settings.Default.Save();
                Directory.CreateDirectory(Settings.Default.ProfilePath);
            }
            //SettingsPath Check
            if (!Directory.Exists(Settings.Default.SettingsPath))
            {
                Settings.Default.SettingsPath = folder + "\\StickLogPro\\Settings\\";
                Settings.Default.Save();
                Directory.CreateDirectory(Settings.Default.SettingsPath);
            }

            //logoFilename Check
            if (!File.Exists(Settings.Default.logoFilename))
            {
                // A missing logo file clears the setting.
                Settings.Default.logoFilename = "";
                Settings.Default.Save();
                Directory.CreateDirectory(Settings.Default.SettingsPath);
            }

            //Additional Settings Load


            refreshAdvancedSettings();

            //Misc Settings
            tbMain.TabPages.Clear();
            // Only the interface tab is shown until a connection is made.
            tbMain.TabPages.Add(tpInterface);

            TextWriter twErrorLog;
            // Opening without append overwrites the file, so it holds only this session; Connect
            // and FormClosed append to it.
            twErrorLog = new StreamWriter(Settings.Default.SettingsPath + "ErrorLog.txt", false);
            twErrorLog.WriteLine(DateTime.Now);
            twErrorLog.Write("StickLogPro Started\r\n");
            twErrorLog.Close();
        }
        /// <summary>
        /// Reloads profiles and the receiver and operator lists from the settings folder; a null
        /// load result is replaced by an empty list object so later dialogs always get one.
        /// </summary>
        private void refreshAdvancedSettings()
        {
            Profiles = cProfiles.loadProfiles();
            Receivers = cReceivers.Load(Properties.Settings.Default.SettingsPath + "Receivers.xml");
            if (Receivers == null)
            {
                Receivers = new cReceivers();
            }
            Operators = cOperators.Load(Properties.Settings.Default.SettingsPath + "Operators.xml");
            if (Operators == null)
            {
                Operators = new cOperators();
            }

        }

        private void bStop_Click(object sender, EventArgs e)
        {
            Stop();
        }
        /// <summary>
        /// Stops the running mission after checking the stick's serial against the accepted keys,
        /// then re-reads info to report whether it stopped and refreshes lists and buttons. Timers
        /// are saved and restored as in Download; restoring them last overrides what
        /// UnitTSIConnected set.
        /// </summary>
        private void Stop()
        {
            //Variables
            List<bool> b = new List<bool>();
            b.Add(tTicker.Enabled);
            b.Add(tCalibDue.Enabled);
            b.Add(tSensors.Enabled);
            tTicker.Enabled = false;
            tCalibDue.Enabled = false;
            tSensors.Enabled = false;

            pbProgress.Value = 0;
            this.Cursor = Cursors.WaitCursor;
            lbErrorMessage.Text = locRM.GetString("strStopping");
            this.Refresh();

            String Doof = tsi.Logger.SerialNumber;
            // Characters 6 to 10 of the serial, dashes removed, are parsed as hex. Example: a
            // slice "00-2B" becomes "002B", which is 43.
            Doof = Doof.Substring(6, 5);
            Doof = Doof.Replace("-", "");
            int intDoof = Int32.Parse(Doof, System.Globalization.NumberStyles.HexNumber);
            // The empty statements let both matches fall through to the stop; any other value
            // shows the invalid-key message and restores the timers.
            if (intDoof == 1579) ; // tsXCombo key
            else if (intDoof == Settings.Default.AuthorizationCode) ; //Combo Auth key
            else //invalid key
            {
                MessageBox.Show(locRM.GetString("strInvalidAuthKey"), locRM.GetString("strError"), MessageBoxButtons.OK);
                tTicker.Enabled = b[0];
                tCalibDue.Enabled = b[1];
                tSensors.Enabled = b[2];
                lbErrorMessage.Text = locRM.GetString("strInvalidAuthKey");
                this.Cursor = Cursors.Default;
                this.Refresh();
                return; 
            }

            tSensors.Enabled = false;
            tCalibDue.Enabled = false;
            lbErrorMessage.Text = locRM.GetString("strStopping");
            lbErrorMessage.Refresh();

            if (!tsi.StopMission())
            {
                lbErrorMessage.Text = locRM.GetString("strCOMMError");
                tTicker.Enabled = b[0];
                tCalibDue.Enabled = b[1];
                tSensors.Enabled = b[2];
                this.Cursor = Cursors.Default;
                this.Refresh();
                return;
            }
            // Info is read again so the status check below sees the stick's state after the stop.
            lbErrorMessage.Text = locRM.GetString("strReadDevice");
            lbErrorMessage.Refresh();
            if (!tsi.GetInfo())
            {
                lbErrorMessage.Text = locRM.GetString("strCOMMError");
                tTicker.Enabled = b[0];
                tCalibDue.Enabled = b[1];
                tSensors.Enabled = b[2];
                this.Cursor = Cursors.Default;
                return;
            }
            if (!tsi.Logger.STATUS_MIP) lbErrorMessage.Text = locRM.GetString("strMissionStopped");
            else lbErrorMessage.Text = locRM.GetString("strMissionNotStopped");
            fillInfo();

            UnitTSIConnected();
            tTicker.Enabled = b[0];
            tCalibDue.Enabled = b[1];
            tSensors.Enabled = b[2];
            this.Cursor = Cursors.Default;
            this.Refresh();
            return;
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            Start();
        }
        /// <summary>
        /// Checks that the stick is readable and allowed to start, then shows fStart and starts the
        /// mission with its notes and delay. Early returns restore only timers and cursor, since
        /// nothing else has changed by then; later paths end at the shared restore block at the
        /// bottom.
        /// </summary>
        private void Start()
        {
            //Variables
            List<bool> b = new List<bool>();
            b.Add(tTicker.Enabled);
            b.Add(tCalibDue.Enabled);
            b.Add(tSensors.Enabled);
            tTicker.Enabled = false;
            tCalibDue.Enabled = false;
            tSensors.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            
            try
            {
                pbProgress.Value = 0;
                pbProgress.Refresh();
                lbErrorMessage.Text = locRM.GetString("strReading");
                this.Refresh();
                // Info, calibration and notes are read in turn, moving progress to 33, 66 and 100;
                // any failure ends with a communication error.
                if (!tsi.GetInfo())
                {
                    lbErrorMessage.Text = locRM.GetString("strCOMMError");
                    tTicker.Enabled = b[0];
                    tCalibDue.Enabled = b[1];
                    tSensors.Enabled = b[2];
                    this.Cursor = Cursors.Default;
                    return;
                }
                pbProgress.Value = 33;
                this.Refresh();
                if (!tsi.GetCalibration())
                {
                    lbErrorMessage.Text = locRM.GetString("strCOMMError");
                    tTicker.Enabled = b[0];
                    tCalibDue.Enabled = b[1];
                    tSensors.Enabled = b[2];
                    this.Cursor = Cursors.Default;
                    return;
                }
                pbProgress.Value = 66;
                this.Refresh();
                if (!tsi.GetNotes())
                {
                    lbErrorMessage.Text = locRM.GetString("strCOMMError");
                    tTicker.Enabled = b[0];
                    tCalibDue.Enabled = b[1];
                    tSensors.Enabled = b[2];
                    this.Cursor = Cursors.Default;
                    return;
                }
                pbProgress.Value = 100;
                this.Refresh();


                //Varify Serial Number: NON 1579 is auth number for tsXCombo
                string Doof = tsi.Logger.SerialNumber;
                // Same hex slice as in Stop, but here a value of 0 is also accepted; a slice that
                // is not hex throws and lands in the catch below.
                Doof = Doof.Substring(6, 5);
                Doof = Doof.Replace("-", "");
                int intDoof = Int32.Parse(Doof, System.Globalization.NumberStyles.HexNumber);
                if (intDoof != 1579 && intDoof != 0) // 1579 is tsXCombo Auth key
                {
                    //Lodger Type Combo
                    if (intDoof != Settings.Default.AuthorizationCode) //Combo Auth Key
                    {
                        //Invalid KeyNo
                        MessageBox.Show(locRM.GetString("strInvalidAuthKeyStart"), locRM.GetString("strError"), MessageBoxButtons.OK);
                        tTicker.Enabled = b[0];
                        tCalibDue.Enabled = b[1];
                        tSensors.Enabled = b[2];
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                // Values below 255 count the remaining starts: 0 refuses the start, others warn
                // with the count. 255 and above goes on to the list file check.
                if (tsi.Logger.Retries < 255) //Limited Device global
                {
                    //Limited Number of Retries Left
                    //Limit Exceeded
                    if (tsi.Logger.Retries == 0)
                    {
                        MessageBox.Show(locRM.GetString("strLimDeviceExp"), locRM.GetString("strWarning"), MessageBoxButtons.OK);
                        tTicker.Enabled = b[0];
                        tCalibDue.Enabled = b[1];
                        tSensors.Enabled = b[2];
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    else
                    { //You still have retries!! message
                        MessageBox.Show(locRM.GetString("strLimDevice") + tsi.Logger.Retries.ToString(), locRM.GetString("strWarning"), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    //Retries are >= 255  //refer limdev.sld
                    List<string[]> temp;
                    temp = new List<string[]>();
                    String normalizedSN;

                    try
                    {
                        // The list file sits beside the executable; each line is comma-separated,
                        // with a possibly quoted serial in the first field.
                        if (File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + "\\limdev.sld"))
                        {
                            using (StreamReader strRd = new StreamReader(Path.GetDirectoryName(Application.ExecutablePath) + "\\limdev.sld"))
                            {
                                string line;
                                while ((line = strRd.ReadLine()) != null)
                                {
                                    //store all the lines in the list, each element is a string[2]
                                    string[] lineStr = line.Split(',');
                                    // Example: serial "AB-12-34" becomes "AB1234" and matches a
                                    // line whose first field is "AB1234", with or without quotes.
                                    normalizedSN = Regex.Replace(tsi.Logger.SerialNumber, "-", ""); //Remove '-' from SN

                                    line = lineStr[0].TrimEnd('\"');
                                    line = line.TrimStart('\"');
                                    if (line == normalizedSN) //TAG exist in this file
                                    {
                                        MessageBox.Show(locRM.GetString("strLimDevice") + "5", locRM.GetString("strWarning"), MessageBoxButtons.OK);
                                        // Sets the in-memory retries count to 5 and stops reading
                                        // the file.
                                        tsi.Logger.Retries = 5;
                                        break;
                                    }

                                }
                            }
                        }
                    }
                    catch
                    {
                        //Do Nothing
                    }
                }

                // No more probs Proceed...
                fStart f = new fStart(tsi, Profiles, Receivers, Operators);

                // The detail groups are hidden while fStart is open and shown again at the end of
                // Start.
                gbDevice.Visible = false;
                gbSettings.Visible = false;
                gbCurrentReadings.Visible = false;

                pbProgress.Value = 0;
                // fStart gets the shared profile, receiver and operator lists.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    bStart.Visible = bStop.Visible = bDownload.Visible = cbAutoRefresh.Visible = false;
                    lbErrorMessage.Text = locRM.GetString("strStarting");
                    lbErrorMessage.Refresh();

                    // SumNotes and StartDelay come from the dialog; on success Connect re-reads
                    // the stick so the lists show the new mission.
                    if (tsi.StartMission(f.SumNotes, f.StartDelay))
                    {
                        MessageBox.Show(locRM.GetString("strMissionStarted"), "", MessageBoxButtons.OK);
                        lbErrorMessage.Text = locRM.GetString("strReading");
                        lbErrorMessage.Refresh();
                        pbProgress.Value = 0;
                        Connect();
                    }
                    else
                    {
                        // A failed start offers one retry; a second failure only informs.
                        if (MessageBox.Show(locRM.GetString("strMissionStartFail"), locRM.GetString("strWarning"), MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                        {
                            if (tsi.StartMission(f.SumNotes, f.StartDelay))
                            {
                                MessageBox.Show(locRM.GetString("strMissionStarted"), "", MessageBoxButtons.OK);
                                lbErrorMessage.Text = locRM.GetString("strReading");
                                lbErrorMessage.Refresh();
                                pbProgress.Value = 0;
                                Connect();
                            }
                            else
                            {
                                MessageBox.Show(locRM.GetString("strMissionStartFail"), locRM.GetString("strWarning"), MessageBoxButtons.OK);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad serial slice, ends here with a communication
                // error; the restore block below still runs.
                Console.WriteLine(ex.Message);
                lbErrorMessage.Text = locRM.GetString("strCOMMError");

            }
            gbDevice.Visible = true;
            gbSettings.Visible = true;
            gbCurrentReadings.Visible = true;
            bStart.Visible = bStop.Visible = bDownload.Visible = cbAutoRefresh.Visible = true;
            tTicker.Enabled = b[0];
            tCalibDue.Enabled = b[1];
            tSensors.Enabled = b[2];
            this.Cursor = Cursors.Default;
        }

        private void bDatabase_Click(object sender, EventArgs e)
        {
            Database();
        }
        /// <summary>
        /// Opens the database window with the timers paused, restoring their saved states
        /// afterwards.
        /// </summary>
        private void Database()
        {
            //Variables
            List<bool> b = new List<bool>();
            b.Add(tTicker.Enabled);
            b.Add(tCalibDue.Enabled);
            b.Add(tSensors.Enabled);
            tTicker.Enabled = false;
            tCalibDue.Enabled = false;
            tSensors.Enabled = false;
            fDataBase f = new fDataBase();
            f.ShowDialog();
            f.Dispose();
            tTicker.Enabled = b[0];
            tCalibDue.Enabled = b[1];
            tSensors.Enabled = b[2];
        }

        private void bSetup_Click(object sender, EventArgs e)
        {
            Setup();
        }
        /// <summary>
        /// Same timer pause as Database; after the settings dialog the profile, receiver and
        /// operator lists are reloaded, since their folder setting may have changed.
        /// </summary>
        private void Setup()
        {
            List<bool> b = new List<bool>();
            b.Add(tTicker.Enabled);
            b.Add(tCalibDue.Enabled);
            b.Add(tSensors.Enabled);
            tTicker.Enabled = false;
            tCalibDue.Enabled = false;
            tSensors.Enabled = false;
            fSettings f = new fSettings();
            f.ShowDialog();
            refreshAdvancedSettings();
            tTicker.Enabled = b[0];
            tCalibDue.Enabled = b[1];
            tSensors.Enabled = b[2];
        }

        private void bAbout_Click(object sender, EventArgs e)
        {
            fAboutBox f = new fAboutBox();
            f.ShowDialog();
        }

        /// <summary>
        /// Flashes the calibration-due row once the due date, calibration date plus 12 months, is
        /// reached: LemonChiffon in the due month, Tomato after it and in any later year. Example:
        /// due in month 5; ticks in month 5 blink yellow, month 6 onward red, earlier months leave
        /// the row alone.
        /// </summary>
        private void tCalibDue_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now.Year == tsi.Logger.CalibDate.AddMonths(12).Year)
            {
                if (DateTime.Now.Month > tsi.Logger.CalibDate.AddMonths(12).Month)
                {
                    counter = counter + 1;
                    if ((counter & 0x00000001) == 1) lvDetails.Items[2].BackColor = Color.Tomato;
                    else lvDetails.Items[2].BackColor = Color.WhiteSmoke;
                }
                else if (DateTime.Now.Month == tsi.Logger.CalibDate.AddMonths(12).Month)
                {
                    counter = counter + 1;
                    if ((counter & 0x00000001) == 1) lvDetails.Items[2].BackColor = Color.LemonChiffon;
                    else lvDetails.Items[2].BackColor = Color.WhiteSmoke;
                }
            }
            else if (DateTime.Now.Year > tsi.Logger.CalibDate.AddMonths(12).Year)
            {
                counter = counter + 1;
                if ((counter & 0x00000001) == 1) lvDetails.Items[2].BackColor = Color.Tomato;
                else lvDetails.Items[2].BackColor = Color.WhiteSmoke;
            }
        }
        /// <summary>
        /// Runs on a worker thread: reads live values, then info and calibration, and reports
        /// CommOK, CommError or Cancelled through e.Result. Cancellation is checked between reads,
        /// not during one, so a read in progress always finishes.
        /// </summary>
        private void bgwDeviceRefresh_DoWork(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try
            {

                // attemptsLeft starts at 1, so the current values are read only once. A failure drops
                // attemptsLeft to 0 and the refresh reports "CommError" without reading info or
                // calibration.
                byte attemptsLeft = 1;
                while (attemptsLeft != 0)
                {
                    if (!tsi.GetCurrentValues())
                    {
                        attemptsLeft--;
                    }
                    else
                    {
                        break;
                    }
                }
                //cancel the worker
                if (worker.CancellationPending)
                {
                    e.Result = "Cancelled";
                    e.Cancel = true;
                    return;
                }
                // Only a successful live read leads on to the info and calibration reads.
                if (attemptsLeft != 0)
                {
                    if (!tsi.GetInfo())
                    {
                        e.Result = "CommError";
                        return;
                    }
                    if (worker.CancellationPending)
                    {
                        e.Result = "Cancelled";
                        e.Cancel = true;
                        return;
                    }
                    if (!tsi.GetCalibration())
                    {
                        e.Result = "CommError";
                        return;
                    }
                    e.Result = "CommOK";
                    return;
                }
                e.Result = "CommError";

            }
            catch
            {
                // An exception in any read is reported as a communication error.
                e.Result = "CommError";
            }
        }
        /// <summary>
        /// Shows live values by logger type: one temperature, two temperatures, or temperature and
        /// humidity. The "00.00" format turns 5.3 into "05.30"; a null first sensor shows empty
        /// text. Any other type hides all four labels.
        /// </summary>
        private void fillRefreshedValues()
        {
            switch (tsi.Logger.UnitType)
            {
                case LOG.LoggerType.TEMPSTICK:
                case LOG.LoggerType.TSSECURE:
                    lTemp.Text = tsi.Logger.CurrentSensors[0] == null ? string.Empty : tsi.Logger.CurrentSensors[0].Value.ToString("00.00");
                    lT1Units.Text = Properties.Settings.Default.TempUnits;
                    lT1Units.Visible = lTemp.Visible = true;
                    lT2Units.Visible = lTemp2Humi.Visible = false;
                    break;
                case LOG.LoggerType.TEMPSTICK2:
                    lTemp.Text = tsi.Logger.CurrentSensors[0] == null ? string.Empty : tsi.Logger.CurrentSensors[0].Value.ToString("00.00");
                    lT1Units.Text = Properties.Settings.Default.TempUnits;
                    lTemp2Humi.Text = tsi.Logger.CurrentSensors[1].Value.ToString("00.00");
                    lT2Units.Text = Properties.Settings.Default.TempUnits;
                    lTemp.Visible = lTemp2Humi.Visible = true;
                    lT2Units.Visible = lT1Units.Visible = true;
                    break;
                case LOG.LoggerType.HUMISTICK:
                    lTemp.Text = tsi.Logger.CurrentSensors[0] == null ? string.Empty : tsi.Logger.CurrentSensors[0].Value.ToString("00.00");
                    lT1Units.Text = Properties.Settings.Default.TempUnits;
                    lTemp2Humi.Text = tsi.Logger.CurrentSensors[1].Value.ToString("00.00");
                    lT2Units.Text = "%RH";
                    lTemp.Visible = lTemp2Humi.Visible = true;
                    lT2Units.Visible = lT1Units.Visible = true;
                    break;
                default:
                    lT2Units.Visible = lT1Units.Visible = lTemp.Visible = lTemp2Humi.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends. When not cancelled, CommOK refreshes lists
        /// and buttons and CommError disconnects and returns. A cancelled run falls through to the
        /// queued action; e.Result is read only when not cancelled, since reading it after a
        /// cancelled run throws.
        /// </summary>
        private void bgwDeviceRefresh_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            { //if background thread wasn't cancelled
                if (e.Result.ToString() == "CommOK")
                { //if log was read correctly
                    //fill controls with values
                    fillRefreshedValues();
                    fillInfo();
                    UnitTSIConnected();
                }
                else if (e.Result.ToString() == "CommError")
                {
                    //communication error... restart communications
                    bConnect_Click(sender, e);
                    lT1Units.Visible = lT2Units.Visible = lTemp.Visible = lTemp2Humi.Visible = false;
                    lbErrorMessage.Text = locRM.GetString("strUnknownType");
                    // bConnect_Click has carried out a queued DISCONNECT.
                    events = EVENTS.NONE;
                    return;
                }
                else return;
            }

            switch (events)
            {
                case EVENTS.NONE:
                    break;
                case EVENTS.START:
                    Start();
                    events = EVENTS.NONE;
                    break;
                case EVENTS.STOP:
                    Stop();
                    events = EVENTS.NONE;
                    break;
                case EVENTS.DISCONNECT:
                    ConnectClick();
                    events = EVENTS.NONE;
                    break;
                case EVENTS.DATABASE:
                    Database();
                    events = EVENTS.NONE;
                    break;
                case EVENTS.DOWNLOAD:
                    Download();
                    events = EVENTS.NONE;
                    break;
                case EVENTS.SETTINGS:
                    Setup();
                    events = EVENTS.NONE;
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the receiver detail and permission lists from the sri fields set by the last
        /// Process call. Row order is fixed: row 1 holds the clock and is coloured by its drift.
        /// </summary>
        private void SRIRefresh()
        {
            lvSRIDetails.Items.Clear();
            lvSRIDetails.Update();

            lvSRIDetails.Items.Add(locRM.GetString("strName"));
            lvSRIDetails.Items.Add(locRM.GetString("strDateTime"));
            lvSRIDetails.Items.Add(locRM.GetString("strFirmware"));
            lvSRIDetails.Items.Add(locRM.GetString("strMissions"));
            lvSRIDetails.Items.Add(locRM.GetString("strProfiles"));

            // High byte and low byte of the firmware word in hex, joined by a dot. Example: 0x0203
            // gives "2.3", 0x1A0F gives "1A.F".
            string firmversion = (sri.firmware >> 8).ToString("X") + "." + (sri.firmware & 0xFF).ToString("X");

            lvSRIDetails.Items[0].SubItems.Add(sri.UnitName);
            lvSRIDetails.Items[1].SubItems.Add(sri.Clock.ToString("dd/MM/yyyy HH:mm:ss"));
            lvSRIDetails.Items[2].SubItems.Add(firmversion);
            lvSRIDetails.Items[3].SubItems.Add(sri.logRec.ToString() + " / " + sri.logTot.ToString());
            lvSRIDetails.Items[4].SubItems.Add(sri.progRec.ToString() + " / " + sri.progTot.ToString());

            // Drift in whole minutes, rounded by Convert.ToInt64 and made positive. Example: a
            // receiver 7 minutes ahead gives 7, above 5, so the row turns Tomato; 3 minutes either
            // way stays YellowGreen.
            long difference = Convert.ToInt64((sri.Clock - DateTime.Now).TotalMinutes);
            if (difference < 0) difference *= -1;

            if (difference > 5) lvSRIDetails.Items[1].BackColor = Color.Tomato;
            else lvSRIDetails.Items[1].BackColor = Color.YellowGreen;

            lvSRIDetails.View = View.Details;
            lvSRIDetails.EndUpdate();

            // Download is offered only when the receiver holds at least one mission log.
            if (sri.logRec > 0) bSRIDownload.Enabled = true;
            else bSRIDownload.Enabled = false;

            lvPermissions.Items.Clear();
            lvPermissions.Update();
            lvPermissions.Items.Add(locRM.GetString("strSRIStartMissions"));
            lvPermissions.Items.Add(locRM.GetString("strSRIReadMissions"));
            lvPermissions.Items.Add(locRM.GetString("strSRIBrowseData"));
            lvPermissions.Items.Add(locRM.GetString("strSRISyncTime"));

            // The check states mirror the receiver flags from the last poll.
            lvPermissions.Items[0].Checked = sri.SRICanStart;
            lvPermissions.Items[1].Checked = sri.SRICanRead;
            lvPermissions.Items[2].Checked = sri.SRICanBrowse;
            lvPermissions.Items[3].Checked = sri.SRICanSetDate;

            lvPermissions.View = View.Details;
            lvPermissions.EndUpdate();
        }
        private void SRILogRefresh()
        {

        }

        /// <summary>
        /// Syncs the receiver clock to this computer, with a wait cursor and status text around the
        /// call.
        /// </summary>
        private void bSRISync_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            lbErrorMessage.Text = locRM.GetString("strSyncDateTime");
            this.Refresh();
            sri.SyncClock();
            this.Cursor = Cursors.Default;
            lbErrorMessage.Text = locRM.GetString("strUpdateOK");
        }

        /// <summary>
        /// Polls the receiver on the UI thread. The timer is off while Process runs and re-enabled
        /// at the end, so the next poll is timed from then. The interval follows status: 1 s while
        /// seeking or keeping alive, 5 s after the first connecting pass.
        /// </summary>
        private void tSRI_Tick(object sender, EventArgs e)
        {


            tSRI.Enabled = false;
            // Returning here leaves tSRI disabled; polling resumes only when something enables it
            // again, such as an SRI button handler or UnitSRIConnected.
            if (tbMain.SelectedTab != tpSRI) return;
            this.Cursor = Cursors.WaitCursor;
            sri.Process();
            this.Cursor = Cursors.Default;


            switch (sri.Status)
            {
                // Seeking: nothing to show yet, so the detail group is hidden.
                case SRI.STATUS.SEEKING:
                    lbErrorMessage.Text = locRM.GetString("strReading");
                    if (tSRI.Interval != 1000) tSRI.Interval = 1000;
                    if (gbSRIDetails.Visible)
                    {
                        gbSRIDetails.Visible = false;
                    }

                    break;
                // The first connecting pass reveals the controls and slows polling to 5 s; later
                // connecting passes only refresh the lists.
                case SRI.STATUS.CONNECTING:
                    lbErrorMessage.Text = locRM.GetString("strReading");
                    if (!gbSRIDetails.Visible)
                    {
                        gbSRIDetails.Visible = true;
                        lvSRIDetails.Visible = true;
                        bSRIProfiles.Visible = true;
                        bSRISetName.Visible = true;
                        bSRISync.Visible = true;
                        bSRIDownload.Visible = true;
                        tSRI.Interval = 5000;
                    }

                    SRIRefresh();
                    break;
                // Nothing is updated while a log download is reported.
                case SRI.STATUS.LOGDOWNLOAD:
                    break;
                // Keep-alive polls every second and refreshes the lists, re-showing the controls
                // when lvSRIDetails is hidden.
                case SRI.STATUS.KEEPALIVE:
                    if (tSRI.Interval != 1000) tSRI.Interval = 1000;
                    if (!lvSRIDetails.Visible)
                    {
                        SRILogRefresh();
                        lvSRIDetails.Visible = true;
                        bSRIProfiles.Visible = true;
                        bSRISetName.Visible = true;
                        bSRISync.Visible = true;
                        bSRIDownload.Visible = true;
                    }

                    SRIRefresh();

                    break;

            }

            tSRI.Enabled = true;
        }

        /// <summary>
        /// Edits the receiver's name and permissions with polling paused. The four flags are packed
        /// into a mask for fSRISettings (start 0x01, read 0x02, browse 0x04, set date 0x08) and
        /// unpacked from its result. Example: read and set date only give 0x0A.
        /// </summary>
        private void bSRISetName_Click(object sender, EventArgs e)
        {
            tSRI.Enabled = false;
            UInt16 permiss = 0;
            if (sri.SRICanStart) permiss |= 0x01;
            if (sri.SRICanRead) permiss |= 0x2;
            if (sri.SRICanBrowse) permiss |= 0x04;
            if (sri.SRICanSetDate) permiss |= 0x08;

            fSRISettings f = new fSRISettings(sri.UnitName, permiss);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                sri.UnitName = f.unitName;
                if ((f.Permissions & 0x01) == 0x01) sri.SRICanStart = true;
                else sri.SRICanStart = false;

                if ((f.Permissions & 0x02) == 0x02) sri.SRICanRead = true;
                else sri.SRICanRead = false;

                if ((f.Permissions & 0x04) == 0x04) sri.SRICanBrowse = true;
                else sri.SRICanBrowse = false;

                if ((f.Permissions & 0x08) == 0x08) sri.SRICanSetDate = true;
                else sri.SRICanSetDate = false;

                this.Cursor = Cursors.WaitCursor;
                lbErrorMessage.Text = locRM.GetString("strUpdating");
                this.Refresh();

                // The new name and flags go to the receiver in one update; its result picks the
                // message.
                if (sri.UpdateNamePermissions())
                    lbErrorMessage.Text = locRM.GetString("strUpdateOK");
                else
                    lbErrorMessage.Text = locRM.GetString("strCOMMError");
                this.Cursor = Cursors.Default;
            }
            f.Dispose();
            tSRI.Enabled = true;
        }

        private void tpSRI_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads all mission logs from the receiver, saves each the same way as a stick download
        /// (data path, optional path when present, raw file), lists them, and erases them on the
        /// receiver only when the user answers Yes.
        /// </summary>
        private void bSRIDownload_Click(object sender, EventArgs e)
        {
            tSRI.Enabled = false;
            lbErrorMessage.Text = locRM.GetString("strReading");
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            // On a failed read nothing is saved or erased.
            if (sri.GetLogs())
            {
                lbErrorMessage.Text = locRM.GetString("strDataDownloaded");
                this.Refresh();
                String Doof = "";
                foreach (LOG w in sri.Logs)
                {
                    Doof = w.SerialNumber;
                    Doof = Doof.Substring(6, 5);
                    Doof = Doof.Replace("-", "");

                    w.SaveB(Properties.Settings.Default.DataPath);

                    if (Properties.Settings.Default.OptDataPathEnabled)
                    {
                        if (Directory.Exists(Properties.Settings.Default.OptionalDataPath))
                        {
                            w.SaveB(Properties.Settings.Default.OptionalDataPath);
                        }
                    }

                    w.SaveRaw(Properties.Settings.Default.DataPath);

                }
                this.Cursor = Cursors.Default;
                // The dialog lists the logs just saved; Yes leads to erasing all of them on the
                // receiver.
                fSRIDownloaded f = new fSRIDownloaded(sri.Logs);
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Erasing comes after the save loop, so logs are on disk before they are
                    // removed from the receiver.
                    if (sri.EraseAllLogs())
                    {
                        MessageBox.Show(locRM.GetString("strSRIClear"), "", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(locRM.GetString("strSRINoClear"), "", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                lbErrorMessage.Text = locRM.GetString("strCOMMError");
            }
            tSRI.Enabled = true;
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Sends the profiles chosen in fSRIProfiles to the receiver, with polling paused.
        /// </summary>
        private void bSRIProfiles_Click(object sender, EventArgs e)
        {
            tSRI.Enabled = false;
            fSRIProfiles f = new fSRIProfiles(locRM, Profiles);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                lbErrorMessage.Text = locRM.GetString("strUpdating");
                this.Refresh();

                if (sri.Setprofile(f.SRIProfiles))
                    lbErrorMessage.Text = locRM.GetString("strUpdateOK");
                else
                    lbErrorMessage.Text = locRM.GetString("strCOMMError");
                this.Cursor = Cursors.Default;
            }
            f.Dispose();
            tSRI.Enabled = true;
        }

        // Kept for the window's life: the title font draws from it.
        PrivateFontCollection fonts;

        /// <summary>
        /// Loads the title font from a file beside the executable. A missing or unreadable file
        /// shows the error with its path and leaves the designer font on the title.
        /// </summary>
        private void fSLP_Load(object sender, EventArgs e)
        {
            //Set Font
            fonts = new PrivateFontCollection();

            //Set Path
            String sFontPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),
              "bgothm.ttf");
            try
            {
                //Add To Font Collection
                fonts.AddFontFile(sFontPath);
                // Families[0] is the first family in the collection, here the one just added; the
                // size is 19 points.
                Font font = new Font(fonts.Families[0], 19f, FontStyle.Regular,
                                     GraphicsUnit.Point);
                lTitle.Font = font;
                lTitle.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + sFontPath);
            }
        }

        /// <summary>
        /// Checking starts periodic refreshes: the mission buttons are disabled and the first
        /// refresh comes after 200 ms. Unchecking stops them, and UnitTSIConnected sets the buttons
        /// again from the last read status.
        /// </summary>
        private void cbAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAutoRefresh.Checked)
            {
                //DISABLE ALL BUTTONS BUT QUIT!!
                bDownload.Enabled = bStop.Enabled = bStart.Enabled = false;
                
                //START THE AUTOREFRESH
                tSensors.Interval = 200;
                tSensors.Enabled = true;
            }
            else
            {
                tSensors.Enabled = false;
                UnitTSIConnected();
            }
        }

        /// <summary>
        /// A left-button drag on the form or title panel moves the window: capture is released and
        /// a caption click is sent, so Windows runs its usual move for the borderless form.
        /// </summary>
        private void fSLP_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Opens the retries dialog on the connected stick; the button appears only after a
        /// Ctrl+Shift connect.
        /// </summary>
        private void bSetRetries_Click(object sender, EventArgs e)
        {
            fRetries f = new fRetries(tsi);
            f.ShowDialog();
            f.Dispose();
        }
        
        /// <summary>
        /// Reads the calibration, writes it with SetCalib, then reads it again.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            tsi.GetCalibration();

            tsi.SetCalib();
             
            tsi.GetCalibration();
        }


        /// <summary>
        /// Appends the stop line to the session log created in fSLP_Shown.
        /// </summary>
        private void fSLP_FormClosed(object sender, FormClosedEventArgs e)
        {
            TextWriter twErrorLog;
            twErrorLog = new StreamWriter(Settings.Default.SettingsPath + "ErrorLog.txt", true);
            twErrorLog.WriteLine(DateTime.Now);
            twErrorLog.Write("StickLogPro Stopped\r\n");
            twErrorLog.Close();
        }

        /// <summary>
        /// Actions deferred until bgwDeviceRefresh completes. Only DISCONNECT is queued.
        /// </summary>
        private enum EVENTS
        {
            NONE, START, DOWNLOAD, STOP, DISCONNECT, SETTINGS, DATABASE
        }
    }
}
