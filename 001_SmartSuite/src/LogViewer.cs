/*
 * A fixed-size window that, when it loads, fills its one read-only, scrolling text box with the
 * whole text of the file at Constants.LOGLOCATION, or with a note that the file does not exist
 * yet.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SmartSuite
{
    public class LogViewer : Form
    {
        private TextBox logText;

        public LogViewer()
        {
            InitializeComponent();
        }

        private void LogViewer_Load(object sender, EventArgs e)
        {
            if (File.Exists(Constants.LOGLOCATION))
            {
                this.logText.Text = File.ReadAllText(Constants.LOGLOCATION);
            }
            else
            {
                this.logText.Text = "The log " + Constants.LOGLOCATION + " does not exist yet.";
            }
        }

        private void InitializeComponent()
        {
            this.logText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // logText
            // 
            this.logText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logText.Multiline = true;
            this.logText.Name = "logText";
            this.logText.ReadOnly = true;
            this.logText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // LogViewer
            // 
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.logText);
            this.Name = "LogViewer";
            this.Text = "SmartProtect Log";
            this.Load += new System.EventHandler(this.LogViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
