/*
 * Shows stored missions in a grid, filters them by hiding rows, and deletes or imports mission
 * files. reloadMissions replaces dsMissions with the missions from LOG.loadMissionsB and adds one
 * grid row per mission. Each row keeps its list position in the hidden dlIndex column, so the
 * detail, delete and filter code can map a grid row back to its LOG object. The filter combos
 * start with the localized "all" entry from InitializeCombos, and reloadMissions appends each
 * distinct value after it. For that reason, every reset path calls InitializeCombos before
 * reloadMissions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using StickLogPro.Properties;

namespace StickLogPro
{
    public partial class fDataBase : Form
    {
        /// <summary>
        /// Replaced on every reload, so the index stored in dlIndex is valid only for the rows of
        /// the latest reload.
        /// </summary>
        private List<LOG> dsMissions = new List<LOG>();
        /// <summary>
        /// Used for all user-visible text. Its "strAll" string is both the first combo item and the
        /// value that bApply_Click_1 treats as "do not filter this field".
        /// </summary>
        readonly ResourceManager locRM;

        public fDataBase()
        {
            InitializeComponent();
            locRM = new ResourceManager("StickLogPro.Strings", System.Reflection.Assembly.GetExecutingAssembly());
        }

        // inizializza le combo di filtro
        private void InitializeCombos()
        {
            // pulisce le combo principali ed aggiunge il valore di default
            foreach (Control c in gbDatabaseFilter.Controls)
            {
                // The `as` cast gives null for labels, buttons, pickers and the numeric box, so
                // only combo boxes are reset.
                var item = c as ComboBox;
                if (item != null)
                {
                    // These three combos hold a fixed set of three comparison modes from the form
                    // resources, so they are only reselected, never cleared.
                    if (item != cbAcqNum && item != cbEndingType && item != cbStartingType)
                    {
                        item.Items.Clear();
                        // Index 0 is the "all" entry. reloadMissions adds the distinct mission
                        // values after it.
                        item.Items.Add(locRM.GetString("strAll"));
                        item.SelectedIndex = 0;
                    }
                }
            }

            // Mode 2 hides rows whose count is above the value. At 2730, which is the numeric
            // box's maximum, no row with a count up to 2730 is hidden.
            cbAcqNum.SelectedIndex = 2;
            nudAcqNumber.Value = 2730;

            // Mode 0 hides missions that start or end after the picker value. With the pickers set
            // to now, only future-dated rows would be hidden.
            cbStartingType.SelectedIndex = 0;
            dtpStart.Value = DateTime.Now;
            cbEndingType.SelectedIndex = 0;
            dtpEnd.Value = DateTime.Now;
        }

        //ricarica le missioni (dopo l'applicazione dei filtri)
        private void reloadMissions()
        {
            // The wait message is set before the load, and Application.DoEvents below gives the
            // label a chance to paint before the blocking work starts.
            lMessage.Visible = true;
            lMessage.Text = locRM.GetString("strPleaseWait") + "   " + locRM.GetString("strPopulatingDatabase");
            try
            {
                // Only the rows are cleared. Items added to the filter combos further down build
                // up across calls until InitializeCombos clears them.
                dgvMissions.Rows.Clear();

                dgvMissions.Columns[dlStart.Name].ValueType = typeof(DateTime);
                dgvMissions.Columns[dlStop.Name].ValueType = typeof(DateTime);
                dgvMissions.Columns[dlNumAcq.Name].ValueType = typeof(short);
                dgvMissions.Columns[dlIndex.Name].ValueType = typeof(int);
                // dlIndex stays hidden but carries each row's position in dsMissions.
                dgvMissions.Columns[dlIndex.Name].Visible = false;
                Application.DoEvents();

                // The conversion call on a fresh LOG runs before every load, so loadMissionsB
                // always reads after it.
                LOG tmpMission = new LOG();
                tmpMission.convertxml2bin(locRM);
                dsMissions = LOG.loadMissionsB(locRM);

                // Rows are added in list order, so the counter equals each mission's index in
                // dsMissions.
                int counter = 0;

                foreach (LOG m in dsMissions)
                {
                    int indRow = dgvMissions.Rows.Add();
                    dgvMissions.Rows[indRow].Cells[dlIndex.Name].Value = (counter++);
                    dgvMissions.Rows[indRow].Cells[dlName.Name].Value = m.UnitName;
                    dgvMissions.Rows[indRow].Cells[dlSerNum.Name].Value = m.SerialNumber;
                    dgvMissions.Rows[indRow].Cells[dlType.Name].Value = m.UnitType.ToString();
                    dgvMissions.Rows[indRow].Cells[dlStart.Name].Value = m.StartDelay;
                    // The stop time is the time of the last acquisition: StartDelay plus
                    // AcqInterval times (NUMACQ − 1) minutes. For example, an interval of 15 with
                    // 5 acquisitions gives start + 60 minutes. The 1d makes the product a double.
                    dgvMissions.Rows[indRow].Cells[dlStop.Name].Value = m.StartDelay.AddMinutes(m.AcqInterval * (m.NUMACQ - 1d));
                    dgvMissions.Rows[indRow].Cells[dlNumAcq.Name].Value = m.NUMACQ;
                    dgvMissions.Rows[indRow].Cells[dlSender.Name].Value = m.Sender;
                    dgvMissions.Rows[indRow].Cells[dlReceiver.Name].Value = m.Receiver;
                    dgvMissions.Rows[indRow].Cells[dlOperator.Name].Value = m.Operator;

                    // A null name is never added to cbName. Each Contains check keeps every combo
                    // value unique.
                    if (m.UnitName != null)
                    {
                        if (!cbName.Items.Contains(m.UnitName))
                            cbName.Items.Add(m.UnitName);
                    }
                    if (!cbSerNum.Items.Contains(m.SerialNumber))
                        cbSerNum.Items.Add(m.SerialNumber);
                    if (!cbType.Items.Contains(m.UnitType.ToString()))
                        cbType.Items.Add(m.UnitType.ToString());
                    if (!cbSender.Items.Contains(m.Sender))
                        cbSender.Items.Add(m.Sender);
                    if (!cbReceiver.Items.Contains(m.Receiver))
                        cbReceiver.Items.Add(m.Receiver);
                    if (!cbOperator.Items.Contains(m.Operator))
                        cbOperator.Items.Add(m.Operator);
                }
            }
            catch (Exception ex)
            {
                // An exception stops filling the grid. Rows added before it stay, and the wait
                // message is still hidden afterwards.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
            }
            lMessage.Visible = false;
        }

        /// <summary>
        /// Combos are reset first so that reloadMissions appends its values after the "all"
        /// entries.
        /// </summary>
        private void fDataBase_Shown(object sender, EventArgs e)
        {
            InitializeCombos();
            reloadMissions();
        }

        private void bExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvMissions_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //visualizza i dettagli della missione
            if (dgvMissions.CurrentRow == null) return;
            // The hidden index links the selected row back to its LOG object.
            LOG ms = dsMissions[(int)dgvMissions.CurrentRow.Cells[dlIndex.Name].Value];
            fMission fm = new fMission(ms);
            fm.ShowDialog();
            // Rebuilding the grid after the dialog shows all rows again, because the current
            // filter is not reapplied.
            reloadMissions();
        }

        #region Gestione del filtro

        private void bApply_Click(object sender, EventArgs e)
        {
        }

        private void dgvMissions_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler ignores its event args and reads CurrentRow, so passing null opens the
            // mission for whichever row is current.
            dgvMissions_RowHeaderMouseDoubleClick(sender, null);
        }

        //cancella l'acquisizione dal database
        private void bDelAcq_Click(object sender, EventArgs e)
        {
            try
            {                
                // The paths are built by plain concatenation, so Settings.Default.DataPath must
                // end with a directory separator for sourceFilename to resolve.
                if (!Directory.Exists(Settings.Default.DataPath + "\\Deleted\\")){
                    Directory.CreateDirectory(Settings.Default.DataPath + "\\Deleted\\");                 
                }

                foreach (DataGridViewRow dr in dgvMissions.SelectedRows)
                {
                    LOG log = dsMissions[(int)dr.Cells[dlIndex.Name].Value];
                    // The file name is rebuilt from the mission: the serial without dashes, then
                    // the start as yyyyMMddHHmmss, then ".dat". For example, serial "AB-12"
                    // becomes "AB12" followed by 14 digits and ".dat".
                    string filename = log.SerialNumber.Replace("-", "");
                    filename = filename + log.StartDelay.ToString("yyyyMMddHHmmss") + ".dat";
                    string sourceFilename = Settings.Default.DataPath + filename;
                    string DestFilename = Settings.Default.DataPath + "\\Deleted\\" + filename;
                    // File.Move fails when the target exists, so an older copy in Deleted is
                    // removed first.
                    if (File.Exists(DestFilename))
                        File.Delete(DestFilename);
                    File.Move(sourceFilename, DestFilename);
                }
                // The grid is rebuilt without the moved files, and then the current filter
                // selections are applied again. If an exception occurs partway through, the files
                // already moved stay in Deleted.
                reloadMissions();
                bApply_Click_1(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
            }
        }

        //applica il filtro alla tabella delle missioni
        private void bApply_Click_1(object sender, EventArgs e)
        {
            //rimuove la cella in primo piano
            dgvMissions.CurrentCell = null;

            //mostra tutti i records
            foreach (DataGridViewRow dr in dgvMissions.Rows)
                dr.Visible = true;

            //controlla tutti i records e nasconde quelli non appropriati
            foreach (DataGridViewRow dr in dgvMissions.Rows) {
                // Every check below can only hide a row, so a row stays visible only if it passes
                // all active criteria. A field whose combo shows "all" is skipped.
                if (cbName.SelectedItem.ToString() != locRM.GetString("strAll"))
                {
                    // Convert.ToString turns a null name cell into an empty string instead of
                    // throwing.
                    if (Convert.ToString(dr.Cells[dlName.Name].Value) != cbName.SelectedItem.ToString())
                        dr.Visible = false;
                }

                if (cbSerNum.SelectedItem.ToString() != locRM.GetString("strAll"))
                {
                    if (dr.Cells[dlSerNum.Name].Value.ToString() != cbSerNum.SelectedItem.ToString())
                        dr.Visible = false;
                }

                if (cbType.SelectedItem.ToString() != locRM.GetString("strAll"))
                {
                    if (dr.Cells[dlType.Name].Value.ToString() != cbType.SelectedItem.ToString())
                        dr.Visible = false;
                }

                DateTime startDate = Convert.ToDateTime(dr.Cells[dlStart.Name].Value);
                // Adding 60 minus the seconds field moves a time to the start of the next minute,
                // so both sides are compared at minute resolution. For example, 10:15:20 becomes
                // 10:16:00, and 10:15:00 also becomes 10:16:00.
                startDate = startDate.AddSeconds(60 - startDate.Second);
                DateTime startFilter = dtpStart.Value;
                startFilter = startFilter.AddSeconds(60 - startFilter.Second);

                // Mode 0 keeps starts at or before the filter, mode 1 keeps those at or after it,
                // and mode 2 keeps the same minute. With no selection (index −1), no start filter
                // is applied.
                switch (cbStartingType.SelectedIndex)
                {
                    case 0:                        
                        if (startDate > startFilter)
                            dr.Visible = false;
                        break;

                    case 1:                        
                        if (startDate < startFilter)
                            dr.Visible = false;
                        break;

                    case 2:                        
                        if (startDate != startFilter)
                            dr.Visible = false;
                        break;
                }

                // The stop column holds the computed last-acquisition time. It gets the same
                // minute rounding and the same three modes as the start.
                DateTime endDate = Convert.ToDateTime(dr.Cells[dlStop.Name].Value);
                endDate = endDate.AddSeconds(60 - endDate.Second);
                DateTime endFilter = dtpEnd.Value;
                endFilter = endFilter.AddSeconds(60 - endFilter.Second);
                switch (cbEndingType.SelectedIndex)
                {
                    case 0:
                        if (endDate > endFilter)
                            dr.Visible = false;
                        break;

                    case 1:                        
                        if (endDate < endFilter)
                            dr.Visible = false;
                        break;

                    case 2:
                        if (endDate != endFilter)
                            dr.Visible = false;
                        break;
                }

                ushort nAcq = Convert.ToUInt16(dr.Cells[dlNumAcq.Name].Value);
                ushort filterNumAcq = Convert.ToUInt16(nudAcqNumber.Value);
                // Mode 0 keeps counts at or above the value, mode 1 keeps exact matches, and mode
                // 2 keeps counts at or below it.
                switch (cbAcqNum.SelectedIndex)
                {
                    case 0:                        
                        if (nAcq < filterNumAcq)
                            dr.Visible = false;
                        break;

                    case 1:                        
                        if (nAcq != filterNumAcq)
                            dr.Visible = false;
                        break;

                    case 2:                        
                        if (nAcq > filterNumAcq)
                            dr.Visible = false;
                        break;
                }

                if (cbSender.SelectedItem.ToString() != locRM.GetString("strAll"))
                {
                    if (dr.Cells[dlSender.Name].Value.ToString() != cbSender.SelectedItem.ToString())
                        dr.Visible = false;
                }

                if (cbReceiver.SelectedItem.ToString() != locRM.GetString("strAll"))
                {
                    if (dr.Cells[dlReceiver.Name].Value.ToString() != cbReceiver.SelectedItem.ToString())
                        dr.Visible = false;
                }

                if (cbOperator.SelectedItem.ToString() != locRM.GetString("strAll"))
                {
                    if (dr.Cells[dlOperator.Name].Value.ToString() != cbOperator.SelectedItem.ToString())
                        dr.Visible = false;
                }
            }
        }

        private void cbName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //resetta il filtro e rilegge tutte le missioni
        private void bResetAll_Click(object sender, EventArgs e)
        {
            // Clearing the combos before the reload rebuilds their value lists from the missions
            // now on disk. The rebuilt rows all start visible.
            InitializeCombos();
            reloadMissions();
        }

        private void cbLast_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbFirst_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void lStop_Click(object sender, EventArgs e)
        {

        }

        private void lStart_Click(object sender, EventArgs e)
        {

        }

        private void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only .dat files are offered, and the dialog allows several to be selected.
                ofdImportMission.Filter = "DAT files (*.dat)|*.dat";
                ofdImportMission.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                ofdImportMission.FileName = "";

                if (ofdImportMission.ShowDialog() == DialogResult.OK)
                {
                    foreach (string fileLong in ofdImportMission.FileNames)
                    {
                        FileInfo fileInfo = new FileInfo(fileLong);
                        // The imported file keeps its own name inside the data folder.
                        string sDestFile = Settings.Default.DataPath + fileInfo.Name;
                        // This is an exact string comparison, so a file picked from the data
                        // folder itself is not copied onto itself.
                        if (sDestFile != fileLong)
                        {
                            if (File.Exists(sDestFile))
                            {
                                // An existing file is replaced only after the user confirms.
                                // Answering No skips that file and continues with the next one.
                                if (MessageBox.Show(locRM.GetString("strFileOverwrite"), locRM.GetString("strWarning"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    File.Delete(sDestFile);
                                    File.Copy(fileLong, sDestFile, false);
                                }
                            }
                            else
                            {
                                File.Copy(fileLong, Settings.Default.DataPath + fileInfo.Name, false);
                            }                            
                        }
                    }
                    // The reset runs once after all copies, so the grid and filter lists include
                    // the imported missions.
                    bResetAll_Click(sender, e);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK);
            }
        }

        private void gbDatabaseFilter_Enter(object sender, EventArgs e)
        {

        }

        private void dgvMissions_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
