using System;
using System.Reflection;
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// Shows the program's name, version and copyright as its assembly records them.
    /// </summary>
    public partial class fAboutBox : Form
    {
        public fAboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
            // Without a product attribute the assembly's simple name is shown in both the title
            // and the label.
            string name = product != null ? product.Product : assembly.GetName().Name;
            Text = "About " + name;
            lProduct.Text = name;
            // Version.ToString gives all four parts, such as 1.2.0.0.
            lVersion.Text = "Version " + assembly.GetName().Version.ToString();
            lCopyright.Text = copyright != null ? copyright.Copyright : "";
        }

        /// <summary>
        /// The designer makes this button both the accept and the cancel button, so Enter and
        /// Escape both close with OK.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
