/*
 * Runs the dialog in which a logger mission is set up before it starts. The constructor takes the
 * device wrapper, whose Logger becomes the edited mission, and the shared profile, receiver and
 * operator lists. When the form is shown, it copies the mission's object list, empties it and
 * loads every control from the mission. After that, each text or interval edit recounts SumNotes
 * and redraws the point count and duration estimate. Profiles can be loaded into the controls or
 * saved from them, and new receivers or operators can be added to their stored lists. Start
 * validates the controls, writes them into the mission and closes with OK; any other close puts
 * the copied object list back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace StickLogPro
{
    public partial class fStart : Form
    {
        public fStart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor con parámetros.
        /// </summary>
        public fStart(TSI tsi, List<cProfiles> lProfiles, cReceivers lReceivers, cOperators lOperators) : this()
        {
            // Call order matters here. The lists must be stored before refreshProfileList and the
            // fillComboBox calls use them, and mission must be set before the form is shown, since
            // fStart_Shown and every recount read it.
            this.tsi = tsi;
            mission = tsi.Logger;
            Profiles = lProfiles;
            Operators = lOperators;
            Receivers = lReceivers;
            // locRM supplies every localized message and duration unit this form shows.
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            // In Fahrenheit the threshold boxes take the range ValidateProfileEntries checks.
            if (!Properties.Settings.Default.UnitsCelsius)
            {
                nMin.Minimum = nMax.Minimum = nAbsMin.Minimum = nAbsMax.Minimum = (decimal)MINDEGF;
                nMin.Maximum = nMax.Maximum = nAbsMin.Maximum = nAbsMax.Maximum = (decimal)MAXDEGF;
            }
            refreshProfileList();
            Receivers.fillComboBox(cbReceiver);
            Operators.fillComboBox(cbOperator);
            // SumNotes starts at zero; calculateSumNotes resets it to its own base before each
            // later recount.
            SumNotes = 0;
        }
        ResourceManager locRM;
        /// <summary>
        /// Filled only by bStart_Click. It is 0 for an immediate start, otherwise whole minutes
        /// until the start, never below 1.
        /// </summary>
        public uint StartDelay = 0; //retardo en minutos
        LOG mission;
        List<cProfiles> Profiles;
        cOperators Operators;
        cReceivers Receivers;
        TSI tsi;
        /// <summary>
        /// Copy of the mission's object list taken in fStart_Shown. It is null until then, which is
        /// why both restore steps check it.
        /// </summary>
        List<string> bakObjects;
        /// <summary>
        /// Threshold limits. The Celsius pair matches the limits the designer gives the threshold
        /// boxes, the Fahrenheit pair replaces them in the constructor, and ValidateProfileEntries
        /// checks against whichever pair the units setting picks.
        /// </summary>
        double MAXDEGC = 205;
        double MINDEGC = -50;
        double MAXDEGF = 392;
        double MINDEGF = -58;
        /// <summary>
        /// Size estimate of the mission text: a base of 7, plus each text field's length plus one,
        /// plus each object's length plus one. Above 128, calculateMissionDuration switches to the
        /// smaller point count.
        /// </summary>
        public short SumNotes;

        private void tTicker_Tick(object sender, EventArgs e)
        {
            tbDateTime.Enabled = false;
            tbDateTime.ReadOnly = false;
            // Runs every second (the timer interval is 1000 ms) and shows the local time in the
            // current culture's short date and long time patterns.
            tbDateTime.Text = System.DateTime.Now.ToString(Application.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Application.CurrentCulture.DateTimeFormat.LongTimePattern);
            tbDateTime.Refresh();
            tbDateTime.ReadOnly = true;
            tbDateTime.Enabled = true;
        }

        private void fStart_Load(object sender, EventArgs e)
        {
            // The clock starts on Load and is stopped in fStart_FormClosing.
            tTicker.Enabled = true;
        }

        private void fStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            tTicker.Enabled = false;
            // Closed without Start (Cancel or the window's close button): the object list taken
            // in fStart_Shown goes back.
            if (DialogResult != DialogResult.OK && bakObjects != null) mission.Objects = bakObjects;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the closing handler sees a non-OK result; that
            // handler assigns the same copy again.
            DialogResult = DialogResult.Cancel;
            if (bakObjects != null) mission.Objects = bakObjects;
            Close();
        }

        private void calculateMissionDuration()
        {
            // Capacity in points is 2730 by default and 1365 for HUMISTICK and TEMPSTICK2 units.
            // The smaller count (2560 or 1280) is used once SumNotes exceeds 128.
            ushort maxNumPoints = 2730;
            ushort NumPoints4Salvar = 2560;
            if (mission.UnitType == LOG.LoggerType.HUMISTICK)
            {
                maxNumPoints = 1365;
                NumPoints4Salvar = 1280;
            }
            if (mission.UnitType == LOG.LoggerType.TEMPSTICK2)
            {
                maxNumPoints = 1365;
                NumPoints4Salvar = 1280;
            }
            // Duration is points times the interval in minutes. Example: 2730 points at 15 min is
            // 40950 min, shown as 28 days 10 hours 30 minutes with the localized units.
            TimeSpan missionDuration = new TimeSpan(0, maxNumPoints * mission.AcqInterval, 0);
            if (SumNotes <= 128)
                lNumPoints.Text = maxNumPoints.ToString();
            else
            {
                missionDuration = new TimeSpan(0, NumPoints4Salvar * mission.AcqInterval, 0);
                lNumPoints.Text = NumPoints4Salvar.ToString();
            }
            // Days, hours and minutes are appended only when non-zero. A zero duration leaves the
            // box empty, and seconds never occur because every input is in whole minutes.
            if (missionDuration.Days != 0)
                tbMissionDuration.Text = missionDuration.Days.ToString() + " " + locRM.GetString("strDaysLong") + " ";
            else
                tbMissionDuration.Text = "";
            if (missionDuration.Hours != 0) tbMissionDuration.Text += missionDuration.Hours.ToString() + " " + locRM.GetString("strHoursLong") + " ";
            if (missionDuration.Minutes != 0) tbMissionDuration.Text += missionDuration.Minutes.ToString() + " " + locRM.GetString("strMinsLong") + " ";
        }

        private void fillFromMission()
        {
            // Each assignment to a numeric box throws if the mission value lies outside that box's
            // Minimum and Maximum. The catch only shows the message, so the remaining controls
            // keep their old contents.
            try
            {
                tbDeviceName.Text = mission.UnitName;
                tbSerNum.Text = mission.SerialNumber;
                // The shown date is one year after the stored calibration date, written as month
                // name and year.
                tbCalib.Text = mission.CalibDate.AddYears(1).ToString("MMMM yyyy");
                // A mission always opens with an immediate start selected; its stored delay is not
                // loaded into the delay controls.
                rbNoDelay.Checked = true;
                rbDelayTime.Checked = rbDelayMins.Checked = false;
                nHours.Value = mission.AcqInterval / 60;
                nMins.Value = mission.AcqInterval - 60 * nHours.Value;
                nMin.Value = (decimal)mission.TLTHRESH;
                nMax.Value = (decimal)mission.THTHRESH;
                nAbsMin.Value = (decimal)mission.AbsoluteMinimum;
                nAbsMax.Value = (decimal)mission.AbsoluteMaximum;
                nActEnergy.Value = (decimal)mission.ActivationEnergy;
                nIgnoreStart.Value = (decimal)mission.mins2IgnoreStart;
                nIgnoreEnd.Value = (decimal)mission.mins2IgnoreStop;
                tbSender.Text = mission.Sender;
                // A receiver or operator missing from its list is not selected, but it is kept as
                // typed text in the combo box.
                cbReceiver.SelectedIndex = cbReceiver.FindStringExact(mission.Receiver);
                if (cbReceiver.SelectedIndex < 0) cbReceiver.Text = mission.Receiver;
                cbOperator.SelectedIndex = cbOperator.FindStringExact(mission.Operator);
                if (cbOperator.SelectedIndex < 0) cbOperator.Text = mission.Operator;
                tbComments.Text = mission.Notes;
                cbCriteria.Checked = mission.CriteriaEnabled;
                calculateSumNotes();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void updateObjects()
        {
            // Rebuilds the list view from mission.Objects and adds each object's length plus one
            // to SumNotes. It must run after SumNotes has been reset, as calculateSumNotes does,
            // or the counts pile up.
            lvObjects.Items.Clear();
            if (mission.Objects != null)
            {
                foreach (String Item in mission.Objects)
                {
                    lvObjects.Items.Add(Item);
                    SumNotes += (short)(Item.Length + 1);
                }
            }
        }

        private void fStart_Shown(object sender, EventArgs e)
        {
            lbMessages.Text = "";
            // The copy is made before the list is emptied, so the dialog starts with no objects
            // and the old ones can be put back on cancel. A mission with no list gets an empty
            // one, so the add and delete handlers never meet null.
            bakObjects = new List<string>();
            if (mission.Objects != null) bakObjects = new List<string>(mission.Objects);
            else mission.Objects = new List<string>();
            mission.Objects.Clear();
            // fillFromMission ends with calculateSumNotes, which fills the now empty list view and
            // gives the first duration estimate.
            fillFromMission();
        }

        private void bAddObject_Click(object sender, EventArgs e)
        {
            try
            {
                if (tbObjectName.Text == "")
                {
                    MessageBox.Show(locRM.GetString("strNoObjNameBlank"), locRM.GetString("strError"), MessageBoxButtons.OK);
                    return;
                }
                mission.Objects.Add(tbObjectName.Text);
                lvObjects.Items.Add(tbObjectName.Text);
                calculateSumNotes();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void bDeleteObject_Click(object sender, EventArgs e)
        {
            try
            {
                // For each selected row, only the first object with equal text is removed, so with
                // duplicate names one entry goes per selected row. The inner break leaves the loop
                // right after Remove, before the changed list is enumerated again.
                foreach (ListViewItem item in lvObjects.SelectedItems)
                {
                    foreach (string obj in mission.Objects)
                    {
                        if (obj == item.Text)
                        {
                            mission.Objects.Remove(obj);
                            break;
                        }
                    }
                    lvObjects.Items.Remove(item);
                }
                // The recount runs on success and again in the catch, where any exception is
                // otherwise dropped.
                calculateSumNotes();
            }
            catch { calculateSumNotes(); }
        }

        private void updateFromProfile(cProfiles Profile)
        {
            //Criterio de DelayStart
            switch (Profile.dDelayType)
            {
                case cProfiles.DelayType.IMMEDIATE:
                    rbNoDelay.Checked = true;
                    rbDelayMins.Checked = false;
                    rbDelayTime.Checked = false;
                    break;
                case cProfiles.DelayType.FIXEDDELAY:
                    rbNoDelay.Checked = false;
                    rbDelayMins.Checked = true;
                    rbDelayTime.Checked = false;
                    // dFixedDelay holds ticks, as bSave_Click stores them. Only days, hours and
                    // minutes are shown; seconds are dropped.
                    TimeSpan FixedDelay = new TimeSpan(Profile.dFixedDelay);
                    nDaysDelay.Value = FixedDelay.Days;
                    nHoursDelay.Value = FixedDelay.Hours;
                    nMinsDelay.Value = FixedDelay.Minutes;
                    break;
                case cProfiles.DelayType.DATEDDELAY:
                    rbNoDelay.Checked = false;
                    rbDelayMins.Checked = false;
                    rbDelayTime.Checked = true;
                    DateTime StartAt = Profile.dDatedDelay;
                    // A stored start time that has already passed is moved to two minutes from
                    // now. This passes the more-than-one-minute-ahead rule in
                    // ValidateProfileEntries if Start is pressed promptly.
                    if (StartAt < DateTime.Now) StartAt = DateTime.Now.AddMinutes(2);
                    dtpStartAt.Value = StartAt;
                    break;
                default:
                    rbNoDelay.Checked = true;
                    rbDelayMins.Checked = false;
                    rbDelayTime.Checked = false;
                    // An unknown delay type is shown as immediate and is also rewritten to
                    // IMMEDIATE in the profile object held in the shared list.
                    Profile.dDelayType = cProfiles.DelayType.IMMEDIATE;
                    break;
            }
            tbSender.Text = Profile.Sender;
            // Unlike fillFromMission, a name missing from the list gets no fallback text here.
            cbReceiver.SelectedIndex = cbReceiver.FindStringExact(Profile.Receiver);
            cbOperator.SelectedIndex = cbOperator.FindStringExact(Profile.Operator);
            // The interval in minutes is split into hours and the remaining minutes. Example: 135
            // gives 2 h and 15 min. An interval under an hour sets the minutes first, so the
            // total never passes through zero on the way.
            if (Profile.AcqInterval < 60) nMins.Value = Profile.AcqInterval;
            nHours.Value = Profile.AcqInterval / 60;
            nMins.Value = Profile.AcqInterval - 60 * nHours.Value;
            // An out-of-range value throws here and reaches the message box in bLoadProfile_Click,
            // leaving later controls unchanged.
            nMin.Value = (decimal)Profile.TLTHRESH;
            nMax.Value = (decimal)Profile.THTHRESH;
            nAbsMin.Value = (decimal)Profile.AbsoluteMinimum;
            nAbsMax.Value = (decimal)Profile.AbsoluteMaximum;
            nActEnergy.Value = (decimal)Profile.ActivationEnergy;
            nIgnoreStart.Value = (decimal)Profile.mins2IgnoreStart;
            nIgnoreEnd.Value = (decimal)Profile.mins2IgnoreStop;
            cbCriteria.Checked = Profile.CriteriaEnabled;
        }

        private void refreshProfileList()
        {
            // The list is rebuilt from scratch after each save. Setting Sorted orders the names
            // alphabetically, and duplicate names are listed as separate entries.
            cbProfile.Items.Clear();
            foreach (cProfiles Profile in Profiles)
            {
                cbProfile.Items.Add(Profile.ProfileName);
            }
            cbProfile.Sorted = true;
        }

        private void calculateSumNotes()
        {
            // A base of 7 plus each field's length plus one. Example: a 3-char sender, empty
            // receiver, 3-char operator and 10-char comments give 7+4+1+4+11 = 27; one 4-char
            // object then raises it to 32.
            SumNotes = 7;
            SumNotes += (short)(tbSender.Text.Length + 1);
            SumNotes += (short)(cbReceiver.Text.Length + 1);
            SumNotes += (short)(cbOperator.Text.Length + 1);
            SumNotes += (short)(tbComments.Text.Length + 1);
            updateObjects(); //Reacounts sum notes
            // Runs after the recount because the point count depends on the fresh SumNotes.
            calculateMissionDuration();
        }

        private void bLoadProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no profile is selected. If several profiles share the
                // selected name, the first one in Profiles is loaded.
                if (cbProfile.SelectedIndex > -1)
                {
                    foreach (cProfiles Profile in Profiles)
                    {
                        if (cbProfile.SelectedItem.ToString() == Profile.ProfileName)
                        {
                            updateFromProfile(Profile);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // Validation comes before the name dialog, so settings that fail it are never saved.
            if (!ValidateProfileEntries()) return;
            try
            {
                fProfileName fProfile = new fProfileName();
                if (fProfile.ShowDialog() == DialogResult.OK)
                {
                    //BUsca el nombre del perfil en la lista
                    cProfiles ProfileToDelete = new cProfiles();
                    bool ProfileFound = false;
                    // The loop runs over all profiles. Each one with the chosen name asks for
                    // confirmation, any No aborts the save, and only the last match is removed.
                    foreach (cProfiles Profile in Profiles)
                    {
                        if (Profile.ProfileName == fProfile.Profilename)
                        {
                            if (MessageBox.Show(locRM.GetString("strModifyProfile"), locRM.GetString("strWarning"), MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                fProfile.Dispose();
                                return;
                            }
                            ProfileToDelete = Profile;
                            ProfileFound = true;
                        }
                    }
                    // The old profile leaves the list before the new one is saved, so an exception
                    // from Save leaves neither of them in Profiles.
                    if (ProfileFound) Profiles.Remove(ProfileToDelete);
                    cProfiles newProfile = new cProfiles();
                    newProfile.ProfileName = fProfile.Profilename;
                    fProfile.Dispose();
                    // The unit type is written as TEMPSTICK whatever the mission's unit type is.
                    newProfile.UnitType = cProfiles.LoggerType.TEMPSTICK;
                    if (rbNoDelay.Checked)
                    {
                        newProfile.dDelayType = cProfiles.DelayType.IMMEDIATE;
                        // For non-dated delays, dDatedDelay only receives the save time.
                        newProfile.dDatedDelay = System.DateTime.Now;
                        newProfile.dFixedDelay = 0;
                    }
                    else if (rbDelayMins.Checked)
                    {
                        newProfile.dDelayType = cProfiles.DelayType.FIXEDDELAY;
                        newProfile.dDatedDelay = System.DateTime.Now;
                        // The fixed delay is stored as ticks. Example: 1 day, 2 h and 30 min is
                        // 26.5 h, or 954,000,000,000 ticks, which updateFromProfile turns back
                        // into the same three values.
                        TimeSpan FixedDelay = TimeSpan.FromDays((double)nDaysDelay.Value);
                        FixedDelay += TimeSpan.FromHours((double)nHoursDelay.Value);
                        FixedDelay += TimeSpan.FromMinutes((double)nMinsDelay.Value);
                        newProfile.dFixedDelay = FixedDelay.Ticks;
                    }
                    else if (rbDelayTime.Checked)
                    {
                        newProfile.dDelayType = cProfiles.DelayType.DATEDDELAY;
                        newProfile.dFixedDelay = 0;
                        newProfile.dDatedDelay = dtpStartAt.Value;
                    }
                    newProfile.Sender = this.tbSender.Text;
                    newProfile.Receiver = this.cbReceiver.Text;
                    newProfile.Operator = this.cbOperator.Text;
                    // Interval in minutes. Example: 4 h 15 min gives 15 + 240 = 255.
                    newProfile.AcqInterval = (short)nMins.Value;
                    newProfile.AcqInterval += (short)(nHours.Value * 60);
                    newProfile.TLTHRESH = (double)nMin.Value;
                    newProfile.THTHRESH = (double)nMax.Value;
                    newProfile.AbsoluteMinimum = (double)nAbsMin.Value;
                    newProfile.AbsoluteMaximum = (double)nAbsMax.Value;
                    newProfile.ActivationEnergy = (double)nActEnergy.Value;
                    newProfile.CriteriaEnabled = cbCriteria.Checked;
                    newProfile.mins2IgnoreStart = (double)nIgnoreStart.Value;
                    newProfile.mins2IgnoreStop = (double)nIgnoreEnd.Value;
                    newProfile.Save(StickLogPro.Properties.Settings.Default.ProfilePath);
                    Profiles.Add(newProfile);
                    refreshProfileList();
                }
                else fProfile.Dispose();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void cbReceiver_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the box, the typed text is matched exactly against the list. A new
                // non-empty name is added and saved to the settings path only after the user
                // confirms.
                cbReceiver.SelectedIndex = cbReceiver.FindStringExact(cbReceiver.Text);
                if (cbReceiver.SelectedIndex < 0)
                {
                    if (cbReceiver.Text != "")
                    {
                        if (MessageBox.Show(locRM.GetString("strAddNewObject"), locRM.GetString("strAttention"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Receivers.Add(cbReceiver.Text);
                            // The text is captured before the box is refilled, so the new entry
                            // can be selected again afterwards.
                            string strPrevious = cbReceiver.Text;
                            Receivers.fillComboBox(cbReceiver);
                            Receivers.Save(StickLogPro.Properties.Settings.Default.SettingsPath);
                            cbReceiver.SelectedIndex = cbReceiver.FindStringExact(strPrevious);
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void cbOperator_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same steps as cbReceiver_Leave, for the operator list.
                cbOperator.SelectedIndex = cbOperator.FindStringExact(cbOperator.Text);
                if (cbOperator.SelectedIndex < 0)
                {
                    if (cbOperator.Text != "")
                    {
                        if (MessageBox.Show(locRM.GetString("strAddNewObject"), locRM.GetString("strAttention"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Operators.Add(cbOperator.Text);
                            string strPrevious = cbOperator.Text;
                            Operators.fillComboBox(cbOperator);
                            Operators.Save(StickLogPro.Properties.Settings.Default.SettingsPath);
                            cbOperator.SelectedIndex = cbOperator.FindStringExact(strPrevious);
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Valida que los espacios para umbrales validen con el rango permitido.
        /// </summary>
        private bool ValidateProfileEntries()
        {
            decimal maximo;
            decimal minimo;
            String Message;
            // Ranges follow the units setting: -50 to 205 for Celsius, -58 to 392 for Fahrenheit.
            // Each failing rule shows a single message and returns false at once.
            if (Properties.Settings.Default.UnitsCelsius)
            {
                maximo = (decimal)MAXDEGC;
                minimo = (decimal)MINDEGC;
                Message = locRM.GetString("strThresholdsErrorCelsius");
            }
            else
            {
                maximo = (decimal)MAXDEGF;
                minimo = (decimal)MINDEGF;
                Message = locRM.GetString("strThresholdsErrorFarenheit");
            }
            // The absolute limits are checked only while cbCriteria is on. Both must lie in range,
            // the absolute minimum must not exceed either threshold or the absolute maximum, and
            // the absolute maximum must not be below either threshold.
            if (cbCriteria.Checked)
            {
                if (nAbsMin.Value > maximo || nAbsMin.Value < minimo)
                {
                    MessageBox.Show(Message);
                    return false;
                }
                if (nAbsMax.Value > maximo || nAbsMax.Value < minimo)
                {
                    MessageBox.Show(Message);
                    return false;
                }
                if (nAbsMin.Value > nMin.Value || nAbsMin.Value > nMax.Value || (nAbsMin.Value > nAbsMax.Value))
                {
                    MessageBox.Show(Message);
                    return false;
                }
                if (nAbsMax.Value < nMin.Value || nAbsMax.Value < nMax.Value || (nAbsMax.Value < nAbsMin.Value))
                {
                    MessageBox.Show(Message);
                    return false;
                }
            }
            // The thresholds are checked in every case, and nMin must not be above nMax.
            if (nMin.Value > maximo || nMin.Value < minimo)
            {
                MessageBox.Show(Message);
                return false;
            }
            if (nMax.Value > maximo || nMax.Value < minimo)
            {
                MessageBox.Show(Message);
                return false;
            }
            if (nMax.Value < nMin.Value)
            {
                MessageBox.Show(Message);
                return false;
            }
            if (rbDelayMins.Checked)
            {
                // The fixed delay may be at most 45 days 12 hours 15 minutes. Example: 45 d 12 h
                // 16 min fails, 45 d 11 h 59 min passes.
                if (nDaysDelay.Value > 45)
                {
                    MessageBox.Show(locRM.GetString("strDelayMax"));
                    return false;
                }
                if (nDaysDelay.Value == 45)
                {
                    if (nHoursDelay.Value > 12)
                    {
                        MessageBox.Show(locRM.GetString("strDelayMax"));
                        return false;
                    }
                    if (nHoursDelay.Value == 12)
                    {
                        if (nMinsDelay.Value > 15)
                        {
                            MessageBox.Show(locRM.GetString("strDelayMax"));
                            return false;
                        }
                    }
                }
            }
            if (rbDelayTime.Checked)
            {
                // A dated start must lie more than one minute after now.
                if (dtpStartAt.Value <= DateTime.Now + TimeSpan.FromMinutes(1))
                {
                    MessageBox.Show(locRM.GetString("strDelayTime"));
                    return false;
                }
            }
            // The interval must be between 1 minute and 4 h 15 min, so both 4 h 16 min and 0 h 0
            // min fail.
            if (nHours.Value > 4)
            {
                MessageBox.Show(locRM.GetString("strRateMax"));
                return false;
            }
            if (nHours.Value == 4)
            {
                if (nMins.Value > 15)
                {
                    MessageBox.Show(locRM.GetString("strRateMax"));
                    return false;
                }
            }
            if (nHours.Value == 0)
            {
                if (nMins.Value == 0)
                {
                    MessageBox.Show(locRM.GetString("strRateNoZero"));
                    return false;
                }
            }
            // Activation energy must be 0 to 150, matching the box's maximum of 150.
            if (nActEnergy.Value > 150 || nActEnergy.Value < 0)
            {
                MessageBox.Show(locRM.GetString("strActEnLimits"));
                return false;
            }
            return true;
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            if (!ValidateProfileEntries()) return;
            try
            {
                // SumNotes is public and is recounted here so it matches the final text.
                calculateSumNotes();
                mission.UnitName = tbDeviceName.Text;
                // Epoch is taken in UTC at the moment Start is pressed.
                mission.Epoch = System.DateTime.Now.ToUniversalTime();
                if (rbNoDelay.Checked)
                {
                    mission.StartDelay = DateTime.Now;
                    StartDelay = 0;
                }
                else if (rbDelayMins.Checked)
                {
                    mission.StartDelay = System.DateTime.Now.AddDays((double)nDaysDelay.Value).AddMinutes((double)nMinsDelay.Value).AddHours((double)nHoursDelay.Value);
                    // Now is read again after the start time is built, so the difference falls
                    // just short of the entered total and Convert.ToUInt32 rounds it back.
                    // Example: 1 h 30 min gives about 89.99 min, stored as 90; an entered 0 d 0 h
                    // 0 min still yields 1.
                    StartDelay = Convert.ToUInt32((mission.StartDelay - DateTime.Now).TotalMinutes);
                    if (StartDelay < 1) StartDelay = 1;
                }
                else if (rbDelayTime.Checked)
                {
                    mission.Epoch = System.DateTime.Now.ToUniversalTime();
                    // Both times are cut to whole minutes before the difference is taken. Example:
                    // now 10:04:37 becomes 10:04:00 and a start of 11:00:20 becomes 11:00:00, so
                    // StartDelay is 56.
                    mission.Epoch = mission.Epoch.AddSeconds(-1 * mission.Epoch.Second);
                    mission.StartDelay = dtpStartAt.Value.ToUniversalTime();
                    mission.StartDelay = mission.StartDelay.AddSeconds(-1 * mission.StartDelay.Second);
                    StartDelay = Convert.ToUInt32((mission.StartDelay - mission.Epoch).TotalMinutes);
                    if (StartDelay < 1) StartDelay = 1;
                }
                // Seconds from the fixed base date in the code to Epoch. Subtraction ignores
                // DateTime.Kind, so the base is read as UTC. Example: an Epoch one day after the
                // base gives 86400.
                mission.StartEpoch = (uint)(mission.Epoch - new System.DateTime(2000, 1, 1)).TotalSeconds;
                mission.AcqInterval = (Int16)(nHours.Value * 60 + nMins.Value);
                mission.TLTHRESH = (double)nMin.Value;
                mission.THTHRESH = (double)nMax.Value;
                mission.AbsoluteMaximum = (double)nAbsMax.Value;
                mission.AbsoluteMinimum = (double)nAbsMin.Value;
                mission.mins2IgnoreStart = (double)nIgnoreStart.Value;
                mission.mins2IgnoreStop = (double)nIgnoreEnd.Value;
                // With cbCriteria off, the activation energy is written as 0, while the absolute
                // limits and discard minutes are copied either way.
                if (cbCriteria.Checked) mission.ActivationEnergy = (double)nActEnergy.Value; else mission.ActivationEnergy = 0;
                mission.Notes = tbComments.Text;
                mission.Sender = tbSender.Text;
                mission.Receiver = cbReceiver.Text;
                mission.Operator = cbOperator.Text;
                // The edited mission, including the object list built in this dialog, is handed
                // back to the device wrapper. The OK result stops fStart_FormClosing from
                // restoring the old objects.
                tsi.Logger = mission;
                //Set the DialogResult to OK
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void nHours_ValueChanged(object sender, EventArgs e)
        {
            if (nHours.Value >= 4)
            {
                nHours.Value = 4;
                if (nMins.Value >= 15)
                {
                    nMins.Value = 15;
                }
            }
            else if (nHours.Value == 0)
            {
                if (nMins.Value == 0)
                {
                    MessageBox.Show(locRM.GetString("strRateNoZero"));
                    nMins.Value = 1;
                }
            }
            calculateSumNotes();
        }

        private void tbDeviceName_TextChanged(object sender, EventArgs e)
        {
            calculateSumNotes();
        }

        private void tbComments_TextChanged(object sender, EventArgs e)
        {
            calculateSumNotes();
        }

        private void tbSender_TextChanged(object sender, EventArgs e)
        {
            // Also wired to the TextChanged events of cbReceiver and cbOperator, so editing any of
            // these three fields recounts SumNotes.
            calculateSumNotes();
        }

        private void tbObjectName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    if (tbObjectName.Text == "")
                    {
                        MessageBox.Show(locRM.GetString("strNoObjNameBlank"), locRM.GetString("strError"), MessageBoxButtons.OK);
                        return;
                    }
                    // Enter adds the typed name to mission.Objects and then clears the box;
                    // duplicate names are accepted. The recount rebuilds the list view from
                    // mission.Objects, and an empty box only shows an error.
                    mission.Objects.Add(tbObjectName.Text);
                    lvObjects.Items.Add(tbObjectName.Text);
                    calculateSumNotes();
                    tbObjectName.Text = "";
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }

        private void nDaysDelay_ValueChanged(object sender, EventArgs e)
        {
            // Clamps the delay boxes to 45 days 12 hours 15 minutes; the hours and minutes boxes
            // run this same check. Example: 45 d 13 h becomes 45 d 12 h, then 20 min becomes 15.
            // Each clamp raises ValueChanged again, but the clamped values pass unchanged, so the
            // calls stop.
            if (nDaysDelay.Value >= 45)
            {
                nDaysDelay.Value = 45;
                if (nHoursDelay.Value >= 12)
                {
                    nHoursDelay.Value = 12;
                    if (nMinsDelay.Value > 15) nMinsDelay.Value = 15;
                }
            }
        }

        private void nHoursDelay_ValueChanged(object sender, EventArgs e)
        {
            nDaysDelay_ValueChanged(sender, e);
        }

        private void nMinsDelay_ValueChanged(object sender, EventArgs e)
        {
            nDaysDelay_ValueChanged(sender, e);
        }

        private void nMins_ValueChanged(object sender, EventArgs e)
        {
            nHours_ValueChanged(sender, e);
        }

        private void cbCriteria_CheckedChanged(object sender, EventArgs e)
        {
            // The absolute limit, activation energy and discard boxes and their labels follow the
            // checkbox, so they can be edited only while criteria are on.
            lAbsMax.Enabled = lAbsMin.Enabled = lActEnergy.Enabled = lDiscardStop.Enabled = lDiscardStrt.Enabled = nAbsMax.Enabled = nAbsMin.Enabled = nActEnergy.Enabled = nIgnoreEnd.Enabled = nIgnoreStart.Enabled = cbCriteria.Checked;
        }

        private void nMins_ValueChanged_1(object sender, EventArgs e)
        {
            // Wired to nMins and, through nHours_ValueChanged_1, to nHours. It writes the total
            // interval into the shared mission as soon as either box changes, and the duration
            // estimate then uses that value.
            mission.AcqInterval = Convert.ToInt16(nHours.Value * 60 + nMins.Value);
            if (mission.AcqInterval == 0)
            {
                // A zero total is forced to one minute. Setting nMins raises this handler again,
                // which now sees 1 and only recounts.
                mission.AcqInterval = 1;
                nMins.Value = 1;
                MessageBox.Show(locRM.GetString("strRateNoZero"), locRM.GetString("strWarning"), MessageBoxButtons.OK);
            }
            calculateSumNotes();
        }

        private void nHours_ValueChanged_1(object sender, EventArgs e)
        {
            nMins_ValueChanged_1(sender, e);
        }

        private void rbNoDelay_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void groupBox1_Enter(object sender, System.EventArgs e)
        {
        }

        private void bThreshInfo_Click(object sender, EventArgs e)
        {
            // Shows the localized threshold help as a modal box and disposes it after it closes.
            fInfoBox fInfo = new fInfoBox(locRM.GetString("strThreshInfo"));
            fInfo.ShowDialog();
            fInfo.Dispose();
        }
    }
}
