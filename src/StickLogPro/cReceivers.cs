/*
 * Stores receiver names in a list that can be written to Receivers.xml, read back and shown in a
 * combo box. Any exception during Save yields false, and during Load yields a new, empty
 * cReceivers, so a missing or broken file reads as no receivers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StickLogPro
{
    public class cReceivers
    {
        public System.Collections.Generic.List<string> Receivers;

        private void Init()
        {
            Receivers = new System.Collections.Generic.List<string>();
            Receivers.Clear();
        }

        public cReceivers() { Init(); }

        /// <summary>
        /// Add accepts duplicates; Remove drops only the first match and ignores a name that is not
        /// present.
        /// </summary>
        public void Add(string newReceiver) { Receivers.Add(newReceiver); }
        public void Remove(string delReceiver) { Receivers.Remove(delReceiver); }

        public bool Save(string path)
        {
            bool bOk = true;
            try
            {
                string fileName;
                ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                // Concatenated directly, so path needs a trailing directory separator.
                fileName = path + "Receivers.xml";
                MXmlS.Save(this, fileName);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                bOk = false;
            }
            return bOk;
        }

        public static cReceivers Load(string File)
        {
            cReceivers receivers = new cReceivers();
            try
            {

                ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                // Load takes the full file name, whereas Save takes only a directory.
                receivers = (cReceivers)MXmlS.Load(new cReceivers(), File);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return new cReceivers();
            }
            return receivers;
        }

        public void fillComboBox(ComboBox cbRecv)
        {
            try
            {
                // A null combo box is left alone; an exception while filling it is shown in a
                // message box.
                if (cbRecv != null)
                {
                    cbRecv.Items.Clear();
                    foreach (string receiver in Receivers)
                    {
                        cbRecv.Items.Add(receiver);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

    }
}
