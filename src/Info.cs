using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MosariZer
{
    /// <summary>
    /// About window; like the preview it hides instead of closing so it can be reopened.
    /// </summary>
    public class Info : Form
    {
        private System.Windows.Forms.RichTextBox richTextBox1;

        GUI IFO = new GUI();

        public Info()
        {
            this.InitializeComponent();           
            this.FormClosing += new FormClosingEventHandler(this.Info_FormClosing);
        }

        private void Info_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user's close keeps the instance reusable; an exit or a shutdown closes it.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            this.Hide();
        }

        private void Sub_Info_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        public void set_language(int lid, string filename)
        {
            IFO.LoadMessages(filename);
            // Title comes from message 2 of the loaded message file.
            this.Text = IFO.GetMessage(true, lid, 2);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(268, 79);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "MosariZer - photo mosaic software\n\nby Jane Doe (jane.doe@mail.example), 2011\n\nLic" +
    "ensed under the GNU General Public License (GPL)";
            this.richTextBox1.Click += new System.EventHandler(this.Sub_Info_Click);
            // 
            // Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 105);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Info";
            this.Text = "Info";
            this.Click += new System.EventHandler(this.Sub_Info_Click);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
