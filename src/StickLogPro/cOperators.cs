/*
 * Keeps a list of operator names that can be saved to an XML file, loaded back and copied into a
 * combo box. Save and Load catch every exception: Save then reports false, and Load hands back an
 * empty list so that callers always get an object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StickLogPro
{
    public class cOperators
    {
        public System.Collections.Generic.List<string> Operators;

        private void Init()
        {
            Operators = new System.Collections.Generic.List<string>();
            Operators.Clear();
        }

        public cOperators() { Init(); }

        /// <summary>
        /// Add accepts duplicates; Remove drops only the first matching name and does nothing when
        /// the name is absent.
        /// </summary>
        public void Add(string newOperator) { Operators.Add(newOperator); }
        public void Remove(string delOperator) { Operators.Remove(delOperator); }

        public bool Save(string path)
        {
            bool bOk = true;
            try
            {
                string fileName;
                ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                // Plain concatenation, so path must end with a directory separator or the name
                // runs into the last folder name.
                fileName = path + "Operators.xml";
                MXmlS.Save(this, fileName);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                bOk = false;
            }
            return bOk;
        }

        public static cOperators Load(string File)
        {
            cOperators operators = new cOperators();
            try
            {

                ObjectXMLSerializer MXmlS = new ObjectXMLSerializer();
                // Load takes the full file name, unlike Save, which takes a directory and appends
                // Operators.xml.
                operators = (cOperators)MXmlS.Load(new cOperators(), File);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return new cOperators();
            }
            return operators;
        }

        public void fillComboBox(ComboBox cbOperator)
        {
            try
            {
                // A null combo box is skipped; otherwise its items are replaced by the current
                // list.
                if (cbOperator != null)
                {
                    cbOperator.Items.Clear();
                    foreach (string name in Operators)
                    {
                        cbOperator.Items.Add(name);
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
