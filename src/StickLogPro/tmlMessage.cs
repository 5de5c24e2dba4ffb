/*
 * Shows a message as a borderless form made of a title panel and a body panel, each holding one
 * label. The constructor builds the controls through InitializeComponent and then puts the
 * caller's title and body text into the two labels. Sizes and positions come from the form's
 * resource file via ApplyResources, and the colours are set in code.
 */
using System.Windows.Forms;

namespace StickLogPro
{
    /// <summary>
    /// A replacement for the windows Message Box that has a look and feel
    /// in line with our standards
    /// </summary>
    public class tmlMessage : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel pTop;
        private System.Windows.Forms.Panel pBody;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.Label lBody;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Title">The Title to Display</param>
        /// <param name="Body">The Message to Display</param>
        public tmlMessage(string Title, string Body)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels.
            lTitle.Text = Title;
            lBody.Text = Body;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose, before the base
            // form disposes its controls.
            if( disposing )
            {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tmlMessage));
            this.pTop = new System.Windows.Forms.Panel();
            this.lTitle = new System.Windows.Forms.Label();
            this.pBody = new System.Windows.Forms.Panel();
            this.lBody = new System.Windows.Forms.Label();
            this.pTop.SuspendLayout();
            this.pBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pTop
            // 
            resources.ApplyResources(this.pTop, "pTop");
            this.pTop.Controls.Add(this.lTitle);
            this.pTop.ForeColor = System.Drawing.Color.SteelBlue;
            this.pTop.Name = "pTop";
            // 
            // lTitle
            // 
            resources.ApplyResources(this.lTitle, "lTitle");
            this.lTitle.ForeColor = System.Drawing.Color.White;
            this.lTitle.Name = "lTitle";
            // 
            // pBody
            // 
            resources.ApplyResources(this.pBody, "pBody");
            this.pBody.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pBody.Controls.Add(this.lBody);
            this.pBody.Name = "pBody";
            // 
            // lBody
            // 
            resources.ApplyResources(this.lBody, "lBody");
            this.lBody.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lBody.ForeColor = System.Drawing.Color.SteelBlue;
            this.lBody.Name = "lBody";
            // 
            // tmlMessage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.pBody);
            this.Controls.Add(this.pTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "tmlMessage";
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.pBody.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
