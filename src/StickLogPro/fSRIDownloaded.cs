using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Lists the missions just read from an SRI unit and saved, and asks whether to erase them
    /// from the unit: Yes or No.
    /// </summary>
    public partial class fSRIDownloaded : Form
    {
        ResourceManager locRM;

        public fSRIDownloaded(List<LOG> logs)
        {
            InitializeComponent();
            locRM = new ResourceManager("StickLogPro.Strings", Assembly.GetExecutingAssembly());
            lvMissions.BeginUpdate();
            foreach (LOG log in logs)
            {
                ListViewItem item = new ListViewItem(log.SerialNumber);
                item.SubItems.Add(log.UnitName);
                item.SubItems.Add(log.NUMACQ == 0 ? "----" : log.StartDelay.ToString("dd/MM/yyyy HH:mm"));
                item.SubItems.Add(log.NUMACQ.ToString());
                // The same status words as fMission's settings list.
                if (log.STATUS_MIP) item.SubItems.Add(locRM.GetString("strAcquiring"));
                else if (log.STATUS_MPG) item.SubItems.Add(locRM.GetString("strWaiting"));
                else item.SubItems.Add(locRM.GetString("strStopped"));
                lvMissions.Items.Add(item);
            }
            lvMissions.EndUpdate();
        }
    }
}
