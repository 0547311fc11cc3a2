using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MosariZer
{
    /// <summary>
    /// Manual window; like the info window it hides instead of closing so it can be reopened.
    /// </summary>
    public class Hilfe : Form
    {
        private System.Windows.Forms.RichTextBox richTextBox1;

        GUI IFO = new GUI();

        public Hilfe()
        {
            this.InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(this.Hilfe_FormClosing);
        }

        private void Hilfe_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user's close keeps the instance reusable; an exit or a shutdown closes it.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            this.Hide();
        }

        public void set_language(int lid, string filename)
        {
            IFO.LoadMessages(filename);
            // Title is the manual button's own label, the text is the manual itself.
            this.Text = IFO.GetMessage(true, lid, 1);
            this.richTextBox1.Text = IFO.GetMessage(true, lid, 42);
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
            this.richTextBox1.Size = new System.Drawing.Size(468, 276);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // Hilfe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 300);
            this.Controls.Add(this.richTextBox1);
            this.Name = "Hilfe";
            this.Text = "Anleitung";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
