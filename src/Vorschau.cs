using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MosariZer
{
    /// <summary>
    /// Preview window; it is hidden rather than closed, so one instance can be shown again.
    /// </summary>
    public class Vorschau : Form
    {
        private PictureBox Preview_PB;

        private GUI IFO = new GUI();

        public Vorschau()
        {
            this.InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(Vorschau_FormClosing);
        }

        private void Preview_PB_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void Vorschau_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user's close keeps the form and its controls alive for the next
            // show_image call; an exit or a shutdown closes it.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            this.Hide();
        }

        /// <summary>
        /// Shows the image at 1:1 and sizes the window to it plus a frame margin; a null picture
        /// leaves the window unchanged.
        /// </summary>
        public void show_image(Bitmap pic, string s_title)
        {
            if (pic != null)
            {
                // A 32-bit copy: libgdiplus (Mono) leaves a 24-bit picture, as every loaded JPEG is,
                // unpainted when it is drawn unscaled into a box of its own size.
                Preview_PB.Image = new Bitmap(pic);
                Preview_PB.SizeMode = PictureBoxSizeMode.Normal;
                Preview_PB.Height = pic.Height;
                Preview_PB.Width = pic.Width;
                this.Height = pic.Height + 33;
                this.Width = pic.Width + 14;
                this.Text = s_title;
            }
        }

        public void set_language(int lid, string filename)
        {
            IFO.LoadMessages(filename);

            // Window title comes from message 83 of the loaded message file.
            this.Text = IFO.GetMessage(true, lid, 83);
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
            this.Preview_PB = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_PB)).BeginInit();
            this.SuspendLayout();
            // 
            // Preview_PB
            // 
            this.Preview_PB.Location = new System.Drawing.Point(3, 2);
            this.Preview_PB.Name = "Preview_PB";
            this.Preview_PB.Size = new System.Drawing.Size(300, 300);
            this.Preview_PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Preview_PB.TabIndex = 0;
            this.Preview_PB.TabStop = false;
            this.Preview_PB.Click += new System.EventHandler(this.Preview_PB_Click);
            // 
            // Vorschau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 303);
            this.Controls.Add(this.Preview_PB);
            this.Name = "Vorschau";
            this.Text = "Vorschau";
            ((System.ComponentModel.ISupportInitialize)(this.Preview_PB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
