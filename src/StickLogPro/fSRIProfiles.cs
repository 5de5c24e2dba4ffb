/*
 * Builds a dialog that arranges profiles into a tree of up to three levels: top folders,
 * sub-folders, and profile leaves, where image index 0 marks a folder and 1 a profile. The
 * constructor loads the saved SRIProfiles list from the settings folder and fillTreeView turns
 * each entry's RootDir and ChildDir into folder nodes. The user adds profiles chosen from the
 * names in Profiles, and creates or removes folders and profiles through the right-click menu.
 * bUpdateSRI_Click then walks the tree, rebuilds SRIProfiles by copying values from the matching
 * cProfiles, and writes the list back to the same XML file.
 */
using Data;
using StickLogPro.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace StickLogPro
{
    public partial class fSRIProfiles : Form
    {
        /// <summary>
        /// Supplies the localized captions for the folder-name prompt.
        /// </summary>
        System.Resources.ResourceManager locRM;
        /// <summary>
        /// Starts empty so the tree is empty when no saved file exists; after Update it holds
        /// exactly what was written to disk.
        /// </summary>
        public List<Data.Profile> SRIProfiles = new List<Data.Profile>();
        /// <summary>
        /// Source of profile names for the combo box, and of the values copied into each saved
        /// entry.
        /// </summary>
        private List<cProfiles> Profiles;

        public fSRIProfiles(System.Resources.ResourceManager locRM, List<cProfiles> Profiles)
        {
            InitializeComponent();

            // Both references must be set before fillTreeView or the Shown handler runs, since
            // both read them.
            this.locRM = locRM;
            this.Profiles = Profiles;

            if (File.Exists(Properties.Settings.Default.SettingsPath + "\\SRIProfiles.xml"))
            {
                ObjectXMLSerializer xs = new ObjectXMLSerializer();
                // Reads from the same path that bUpdateSRI_Click writes to.
                SRIProfiles = (List<Data.Profile>)xs.Load(new List<Data.Profile>(), Properties.Settings.Default.SettingsPath + "\\SRIProfiles.xml");
            }

            fillTreeView();
        }

        /// <summary>
        /// Folders are matched by node Text, so two entries with the same RootDir share one top
        /// node. For example, entries (A, "", p1) and (A, B, p2) give A with children p1 and B, and
        /// B holds p2. Entries are placed in list order.
        /// </summary>
        private void fillTreeView()
        {
            Boolean found = false;
            tvProfiles.Nodes.Clear();
            foreach (Data.Profile p in SRIProfiles)
            {
                // An entry with an empty RootDir becomes a top-level profile, and its ChildDir is
                // not read.
                if (p.RootDir != "")
                {
                    found = false;
                    // Replaced either by the matching node found below or by a new one, so this
                    // initial node is never added.
                    TreeNode rootDir = new TreeNode();
                    TreeNode childDir = new TreeNode();

                    foreach (TreeNode n in tvProfiles.Nodes)
                    {
                        if (n.Text == p.RootDir)
                        {
                            rootDir = n;
                            found = true;
                            break;
                        }
                    }

                    if (found == false)
                    {
                        rootDir = new TreeNode(p.RootDir, 0, 0);
                        tvProfiles.Nodes.Add(rootDir);
                    }

                    if (p.ChildDir != "")
                    {
                        childDir = new TreeNode();
                        found = false;
                        foreach (TreeNode c in rootDir.Nodes)
                        {
                            if (c.Text == p.ChildDir)
                            {
                                childDir = c;
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            childDir = new TreeNode(p.ChildDir, 0, 0);
                            rootDir.Nodes.Add(childDir);
                        }

                        // The name is used as both key and text, and that key is what
                        // updateSRIProfiles later reads.
                        childDir.Nodes.Add(p.Name, p.Name, 1, 1);
                    }
                    else
                    {
                        rootDir.Nodes.Add(p.Name, p.Name, 1, 1);
                    }
                }
                else
                {
                    tvProfiles.Nodes.Add(p.Name, p.Name, 1, 1);
                }
            }
        }

        /// <summary>
        /// Only works with a folder selected or with nothing selected. If a profile node is
        /// selected, nothing is added and no message is shown. When the combo box is empty,
        /// SelectedIndex stays at -1 and nothing happens.
        /// </summary>
        private void bAddprofile_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbProfile.SelectedIndex > -1)
                {
                    TreeNode selectedNode = tvProfiles.SelectedNode;
                    if (selectedNode != null)
                    {
                        if (selectedNode.ImageIndex == 0) // DIRECTORY
                        {
                            selectedNode.Nodes.Add(cbProfile.SelectedItem.ToString(), cbProfile.SelectedItem.ToString(), 1, 1);
                        }
                    }
                    else
                    {
                        tvProfiles.Nodes.Add(cbProfile.SelectedItem.ToString(), cbProfile.SelectedItem.ToString(), 1, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refills the list on every Shown event. Selecting index 0 gives the Add button a name to
        /// use by default.
        /// </summary>
        private void fSRIProfiles_Shown(object sender, EventArgs e)
        {
            cbProfile.Items.Clear();

            foreach (cProfiles p in Profiles)
            {
                cbProfile.Items.Add(p.ProfileName);
            }

            // Setting Sorted after the Add calls still sorts the items already in the list.
            cbProfile.Sorted = true;
            if (cbProfile.Items.Count > 0)
            {
                cbProfile.SelectedIndex = 0;
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bCancel_Click_1(object sender, EventArgs e)
        {
            // A dialog opened with ShowDialog returns Cancel here, and the saved file is left
            // untouched.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Called for every node, folders included, but only image-1 nodes create an entry. The
        /// first cProfiles whose ProfileName equals the node's key is used. A profile node with no
        /// match is dropped from the saved list.
        /// </summary>
        private void updateSRIProfiles(TreeNode profileNode, string rootDir, string childDir)
        {
            if (profileNode.ImageIndex == 1)
            {
                Profile SRIProfile = new Profile();
                SRIProfile.Name = profileNode.Name;
                SRIProfile.RootDir = rootDir;
                SRIProfile.ChildDir = childDir;

                foreach (cProfiles p in Profiles)
                {
                    if (SRIProfile.Name == p.ProfileName)
                    {
                        SRIProfile.AbsoluteMax = p.AbsoluteMaximum;
                        SRIProfile.AbsoluteMin = p.AbsoluteMinimum;
                        SRIProfile.ActivationEnergy = p.ActivationEnergy;
                        SRIProfile.Max = p.THTHRESH;
                        SRIProfile.Min = p.TLTHRESH;
                        SRIProfile.Rate = p.AcqInterval;
                        SRIProfile.Sender = p.Sender;
                        SRIProfile.Receiver = p.Receiver;
                        SRIProfile.Operator = p.Operator;
                        SRIProfile.criteriaEN = p.CriteriaEnabled;
                        SRIProfile.discardStart = (int)p.mins2IgnoreStart;
                        SRIProfile.discardStop = (int)p.mins2IgnoreStop;

                        switch (p.dDelayType)
                        {
                            case cProfiles.DelayType.IMMEDIATE:
                                SRIProfile.Delay = 0;
                                break;

                            case cProfiles.DelayType.FIXEDDELAY:
                                // The single-argument TimeSpan constructor reads dFixedDelay as
                                // ticks, and the cast truncates to whole minutes. For example,
                                // 1,000,000,000 ticks is 100 s, or about 1.67 minutes, and is
                                // stored as 1.
                                TimeSpan delay = new TimeSpan(p.dFixedDelay);
                                SRIProfile.Delay = (long)delay.TotalMinutes;
                                break;

                            case cProfiles.DelayType.DATEDDELAY:
                                SRIProfile.Delay = 0;
                                break;

                            default:
                                SRIProfile.Delay = 0;
                                break;
                        }

                        SRIProfiles.Add(SRIProfile);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Walks exactly three levels. Second-level nodes receive their parent as RootDir;
        /// third-level nodes receive their grandparent as RootDir and their parent as ChildDir. The
        /// list is cleared first, so entries removed from the tree also drop out of the file.
        /// </summary>
        private void bUpdateSRI_Click(object sender, EventArgs e)
        {
            SRIProfiles.Clear();
            foreach (TreeNode n in tvProfiles.Nodes)
            {
                updateSRIProfiles(n, "", "");

                foreach (TreeNode p in n.Nodes)
                {
                    updateSRIProfiles(p, p.Parent.Text, "");

                    foreach (TreeNode pp in p.Nodes)
                    {
                        updateSRIProfiles(pp, p.Parent.Text, pp.Parent.Text);
                    }
                }
            }

            ObjectXMLSerializer xs = new ObjectXMLSerializer();
            xs.Save(SRIProfiles, Properties.Settings.Default.SettingsPath + "\\SRIProfiles.xml");
            // Sets the result without calling Close. A form opened with ShowDialog still closes
            // and returns OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Right-clicking also selects the node under the pointer, which the menu handlers then act
        /// on. Menu items 0 and 3 are separators. Item 1 (new folder) is enabled only on a top
        /// folder or on empty space, which keeps folders at most two levels deep. Item 2 (delete
        /// folder) is enabled only on folders, and item 4 (delete profile) only on profiles.
        /// </summary>
        private void tvProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt returns null over empty space, which clears the selection, so a new
                // folder or an added profile then goes to the top level.
                tvProfiles.SelectedNode = tvProfiles.GetNodeAt(e.X, e.Y);
                if (tvProfiles.SelectedNode != null)
                {
                    if (tvProfiles.SelectedNode.ImageIndex == 0) // DIRECTORY
                    {
                        bAddprofile.Enabled = true;
                        if (tvProfiles.SelectedNode.Parent == null)
                        {
                            cmsProfiles.Items[1].Enabled = true;
                            cmsProfiles.Items[2].Enabled = true;
                            cmsProfiles.Items[4].Enabled = false;
                        }
                        else
                        {
                            cmsProfiles.Items[1].Enabled = false;
                            cmsProfiles.Items[2].Enabled = true;
                            cmsProfiles.Items[4].Enabled = false;
                        }
                    }
                    else
                    {
                        bAddprofile.Enabled = false;
                        cmsProfiles.Items[1].Enabled = false;
                        cmsProfiles.Items[2].Enabled = false;
                        cmsProfiles.Items[4].Enabled = true;
                    }

                    cmsProfiles.Show(tvProfiles, e.Location);
                }
                else
                {
                    bAddprofile.Enabled = true;
                    cmsProfiles.Items[1].Enabled = true;
                    cmsProfiles.Items[2].Enabled = false;
                    cmsProfiles.Items[4].Enabled = false;
                    cmsProfiles.Show(tvProfiles, e.Location);
                }
            }
        }

        private void newDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode n = tvProfiles.SelectedNode;

            fInputName f = new fInputName(locRM.GetString("strName"), locRM.GetString("strDirectory"), "");
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (n != null)
                {
                    // The entered name is used as both key and text.
                    n.Nodes.Add(f.inputName, f.inputName, 0, 0);
                }
                else
                {
                    tvProfiles.Nodes.Add(f.inputName, f.inputName, 0, 0);
                }
            }

            // Runs whether or not the prompt returned OK.
            f.Dispose();
        }

        private void deleteDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode n = tvProfiles.SelectedNode;
            tvProfiles.Nodes.Remove(n);

            if (tvProfiles.Nodes.Count == 0)
            {
                bAddprofile.Enabled = true;
            }
        }

        private void deleteProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode n = tvProfiles.SelectedNode;
            tvProfiles.Nodes.Remove(n);

            if (tvProfiles.Nodes.Count == 0)
            {
                bAddprofile.Enabled = true;
            }
        }

        private void gbProfiles_Enter(object sender, EventArgs e)
        {
        }
    }
}
