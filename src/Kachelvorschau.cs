/*
 * Shows a page of up to five original images in a top row, with five prepared tiles below them,
 * paged by a track bar. sb01_Scroll asks the owner for the tile count, the paths and the prepared
 * bitmaps of the current page, and fills both rows. ShowTile places one image straight into a top
 * box. Top-row images are disposed when the page is rebuilt or when a path is shown over them. The
 * bottom row's bitmaps come from the owner and are not disposed here. Closing, by button or by
 * close box, is handed to CloseTilePreviewCallBack.
 */
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace MosariZer
{
	public class Kachelvorschau : Form
	{
		private Button b_Close;
		/// <summary>
		/// Top row, left to right; positions 1 to 5 of ShowTile map to these boxes.
		/// </summary>
		private PictureBox pb_01;
		private PictureBox pb_02;
		private PictureBox pb_03;
		private PictureBox pb_04;
		private PictureBox pb_05;
		
		/// <summary>
		/// Bottom row, filled from the owner's bitmaps by sb01_Scroll.
		/// </summary>
		private PictureBox pb_11;
		private PictureBox pb_12;
		private PictureBox pb_13;
		private PictureBox pb_14;
		private PictureBox pb_15;
		private Label l_originale;
		private Label l_tiles;
		
		/// <summary>
		/// Column of the language table used for this form's texts.
		/// </summary>
		private int LangID = 0;
		/// <summary>
		/// Caption of the error boxes.
		/// </summary>
		string errstr = "Bazinga!";
		GUI IFO = new GUI();		
		private System.ComponentModel.IContainer components = null;
		
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_GetTileNumber GetTileNumberCallBack;
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_GetFileList GetFileListCallBack;
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_GetImageDB GetImageDBCallBack;
		///<summary> This delegate is used to call the method that is closing this tile preview form.</summary>
		public Delegate_CloseTilePreview CloseTilePreviewCallBack;
		/// <summary>
		/// Its value is the index of the first tile on the page.
		/// </summary>
		private TrackBar sb01;
		
		public Kachelvorschau()
		{
            InitializeComponent();
            // Zoom scales each image to fit the 100 by 100 boxes while keeping its proportions.
            pb_01.SizeMode = PictureBoxSizeMode.Zoom;
            pb_02.SizeMode = PictureBoxSizeMode.Zoom;
            pb_03.SizeMode = PictureBoxSizeMode.Zoom;
            pb_04.SizeMode = PictureBoxSizeMode.Zoom;
            pb_05.SizeMode = PictureBoxSizeMode.Zoom;
            
            pb_11.SizeMode = PictureBoxSizeMode.Zoom;
            pb_12.SizeMode = PictureBoxSizeMode.Zoom;
            pb_13.SizeMode = PictureBoxSizeMode.Zoom;
            pb_14.SizeMode = PictureBoxSizeMode.Zoom;
            pb_15.SizeMode = PictureBoxSizeMode.Zoom;
            
            FormClosing += this.Kachelvorschau_FormClosing;
		}
		
		private void Kachelvorschau_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling keeps the close box from disposing this form; an exit or a shutdown
			// closes it. What happens instead is left to the callback.
			e.Cancel = (e.CloseReason == CloseReason.UserClosing);
			// The callback runs on every close, including when the form is really closing.
			CloseTilePreviewCallBack();
		}
		
		void b_Close_Click(object sender, System.EventArgs e)
		{
			CloseTilePreviewCallBack();
		}		
		
		/// <summary> Display one single Tile.
		/// There are five PictureBoxes. </summary>
		///<param name="filepath">Path to the input file.</param>
		///<param name = "position">Which frame should display the image?
		///[1 to 5: frames from left to right]</param>
		public void ShowTile(string filepath, int position)
		{
			try
			{
				// If the file cannot be read, this throws before the old image is touched, so the
				// box keeps that image and the error text gets the file name.
				Bitmap InTile = new Bitmap(filepath);
				// The image that this position showed before is released, and its file with it.
				PictureBox[] top = { pb_01, pb_02, pb_03, pb_04, pb_05 };
				// Example: position 3 disposes the image in pb_03 before the new one is set; other
				// positions outside 1 to 5 dispose nothing.
				if(position >= 1 && position <= 5 && top[position - 1].Image != null)
					top[position - 1].Image.Dispose();
				switch(position)
                {
                    case 1:
                       pb_01.Image = InTile;
                       break;
                    case 2:
                       pb_02.Image = InTile;
                       break;
                    case 3:
                       pb_03.Image = InTile;
                       break;
                    case 4:
                       pb_04.Image = InTile;
                       break;
                    case 5:
                       pb_05.Image = InTile;
                       break;
                    default:
                       System.Diagnostics.Debug.WriteLine("Kachelvorschau:ShowTile: position does not exist: "+position);
                       break;
                }
			}
			catch
			{
				MessageBox.Show(IFO.GetMessage( false, LangID, 30, new object[] { Path.GetFileName( filepath ) } ), errstr);  //Messages.txt $30$
			}
		}
		
		/// <summary> Display one single Tile.
		/// There are five PictureBoxes. </summary>
		///<param name="bmp">Reference to Bitmap.</param>
		///<param name = "position">Which frame should display the image?
		///[1 to 5: frames from left to right]</param>
		public void ShowTile(Bitmap bmp, int position)
		{
			// Unlike the path overload, the image shown before is not disposed here.
			try
			{
				switch(position)
                {
                    case 1:
                       pb_01.Image = bmp;
                       break;
                    case 2:
                       pb_02.Image = bmp;
                       break;
                    case 3:
                       pb_03.Image = bmp;
                       break;
                    case 4:
                       pb_04.Image = bmp;
                       break;
                    case 5:
                       pb_05.Image = bmp;
                       break;
                    default:
                       System.Diagnostics.Debug.WriteLine("Kachelvorschau:ShowTile: position does not exist: "+position);
                       break;
                }
			}
			catch
			{
				MessageBox.Show(IFO.GetMessage( false, LangID, 31, null ), errstr);  //Messages.txt $31$
			}
		}
		
		/// <summary>
		/// Rebuilds the page from the callbacks on every move of the track bar.
		/// </summary>
		public void sb01_Scroll(object sender, System.EventArgs e)
		{
			string[] files;
			// The originals of the last page are released, and their files with them, and the
			// top row starts empty.
			foreach(PictureBox pb in new PictureBox[] { pb_01, pb_02, pb_03, pb_04, pb_05 })
			{
				if(pb.Image != null)
					pb.Image.Dispose();
				pb.Image = null;
			}
			int num = GetTileNumberCallBack();
			if(num > 0)
			{
				if(num >= 5)
				{
					// The last page starts at num - 5, so all five boxes stay full. With 12 tiles
					// the value runs from 0 to 7, and value 7 asks for the range 7 to 12.
					sb01.Maximum = num - 5;
					// Integer division, so with fewer than 100 tiles this gives 0.
					sb01.TickFrequency = num / 100;
					// Both callbacks get the page start and start + 5. Five entries of each are
					// then read, so the callbacks must return at least that many, or else an empty
					// or null bitmap array, which clears the bottom row.
					files = GetFileListCallBack(sb01.Value, sb01.Value + 5);
					Bitmap[] Images = GetImageDBCallBack(sb01.Value, sb01.Value + 5);
					try
					{
						// A failure part way through leaves the later top boxes empty, since they
						// were cleared above, while the bottom row keeps the last page.
						pb_01.Image = Image.FromFile( files[0] );
						pb_02.Image = Image.FromFile( files[1] );
						pb_03.Image = Image.FromFile( files[2] );
						pb_04.Image = Image.FromFile( files[3] );
						pb_05.Image = Image.FromFile( files[4] );
						
						if(Images != null && Images.Length > 0)
						{
							pb_11.Image = Images[0];
							pb_12.Image = Images[1];
							pb_13.Image = Images[2];
							pb_14.Image = Images[3];
							pb_15.Image = Images[4];
						}
						else
						{
							pb_11.Image = null;
							pb_12.Image = null;
							pb_13.Image = null;
							pb_14.Image = null;
							pb_15.Image = null;
						}
					}
					catch
					{
						MessageBox.Show(IFO.GetMessage( false, LangID, 30, null ), errstr);  //Messages.txt $30$
					}
				}
				else
				{
					// With 1 to 4 tiles there is nothing to page through, and the whole list is
					// asked for as the range 0 to num.
					sb01.Maximum = 0;
					files = GetFileListCallBack(0, num);
					Bitmap[] Images = GetImageDBCallBack(0, num);
					try
					{											
						// Each step fills one more box and blanks the ones after it. With 1 to 4
						// tiles, the boxes past num end empty.
						pb_01.Image = Image.FromFile( files[0] );
						pb_02.Image = null;
						if(num > 1)
						{
							pb_02.Image = Image.FromFile( files[1] );
							pb_03.Image = null;
							pb_04.Image = null;
							pb_05.Image = null;
						}
						if(num > 2)
						{
							pb_03.Image = Image.FromFile( files[2] );
							pb_04.Image = null;
							pb_05.Image = null;
						}
						if(num > 3)
						{
							pb_04.Image = Image.FromFile( files[3] );
							pb_05.Image = null;
						}
						
						// The bottom row is filled in the same step-by-step way, so it needs at
						// least num bitmaps.
						if(Images != null && Images.Length > 0)
						{
							pb_11.Image = Images[0];
							pb_12.Image = null;
							pb_13.Image = null;
							pb_14.Image = null;
							pb_15.Image = null;
							if(num > 1)
							{
								pb_12.Image = Images[1];
								pb_13.Image = null;
								pb_14.Image = null;
								pb_15.Image = null;
							}
							if(num > 2)
							{
								pb_13.Image = Images[2];
								pb_14.Image = null;
								pb_15.Image = null;
							}
							if(num > 3)
							{
								pb_14.Image = Images[3];
								pb_15.Image = null;
							}
						}
						else
						{
							pb_11.Image = null;
							pb_12.Image = null;
							pb_13.Image = null;
							pb_14.Image = null;
							pb_15.Image = null;
						}
					}
					catch
					{
						MessageBox.Show(IFO.GetMessage( false, LangID, 30, null ), errstr);  //Messages.txt $30$
					}
				}
			}
			else
			{
				// With no tiles both rows are emptied, so no page of an earlier list stays on
				// screen.
				pb_01.Image = null;
				pb_02.Image = null;
				pb_03.Image = null;
				pb_04.Image = null;
				pb_05.Image = null;
				
				pb_11.Image = null;
				pb_12.Image = null;
				pb_13.Image = null;
				pb_14.Image = null;
				pb_15.Image = null;
			}
		}
		#region language selection
		/// <summary>
		/// Reloads the language file and sets the captions from rows 51 to 54 of the label grid.
		/// </summary>
		public void set_language(int lid, string filename)
		{
			LangID = lid;
			IFO.LoadMessages(filename);
			this.Text = IFO.GetMessage( true, lid, 51, null );  //GUI.txt $51$
			
			l_originale.Text = IFO.GetMessage( true, lid, 52, null );  //GUI.txt $52$
			l_tiles.Text = IFO.GetMessage( true, lid, 53, null );  //GUI.txt $53$
			b_Close.Text = IFO.GetMessage( true, lid, 54, null );  //GUI.txt $54$
		}
		#endregion
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.b_Close = new System.Windows.Forms.Button();
            this.pb_01 = new System.Windows.Forms.PictureBox();
            this.pb_02 = new System.Windows.Forms.PictureBox();
            this.pb_03 = new System.Windows.Forms.PictureBox();
            this.pb_04 = new System.Windows.Forms.PictureBox();
            this.pb_05 = new System.Windows.Forms.PictureBox();
            this.pb_11 = new System.Windows.Forms.PictureBox();
            this.pb_12 = new System.Windows.Forms.PictureBox();
            this.pb_13 = new System.Windows.Forms.PictureBox();
            this.pb_14 = new System.Windows.Forms.PictureBox();
            this.pb_15 = new System.Windows.Forms.PictureBox();
            this.l_originale = new System.Windows.Forms.Label();
            this.l_tiles = new System.Windows.Forms.Label();
            this.sb01 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.pb_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sb01)).BeginInit();
            this.SuspendLayout();
            // 
            // b_Close
            // 
            this.b_Close.Location = new System.Drawing.Point(462, 266);
            this.b_Close.Name = "b_Close";
            this.b_Close.Size = new System.Drawing.Size(75, 23);
            this.b_Close.TabIndex = 0;
            this.b_Close.Text = "Schließen";
            this.b_Close.UseVisualStyleBackColor = true;
            this.b_Close.Click += new System.EventHandler(this.b_Close_Click);
            // 
            // pb_01
            // 
            this.pb_01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_01.Location = new System.Drawing.Point(12, 33);
            this.pb_01.Name = "pb_01";
            this.pb_01.Size = new System.Drawing.Size(100, 100);
            this.pb_01.TabIndex = 1;
            this.pb_01.TabStop = false;
            // 
            // pb_02
            // 
            this.pb_02.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_02.Location = new System.Drawing.Point(118, 33);
            this.pb_02.Name = "pb_02";
            this.pb_02.Size = new System.Drawing.Size(100, 100);
            this.pb_02.TabIndex = 4;
            this.pb_02.TabStop = false;
            // 
            // pb_03
            // 
            this.pb_03.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_03.Location = new System.Drawing.Point(224, 33);
            this.pb_03.Name = "pb_03";
            this.pb_03.Size = new System.Drawing.Size(100, 100);
            this.pb_03.TabIndex = 5;
            this.pb_03.TabStop = false;
            // 
            // pb_04
            // 
            this.pb_04.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_04.Location = new System.Drawing.Point(330, 33);
            this.pb_04.Name = "pb_04";
            this.pb_04.Size = new System.Drawing.Size(100, 100);
            this.pb_04.TabIndex = 6;
            this.pb_04.TabStop = false;
            // 
            // pb_05
            // 
            this.pb_05.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_05.Location = new System.Drawing.Point(436, 33);
            this.pb_05.Name = "pb_05";
            this.pb_05.Size = new System.Drawing.Size(100, 100);
            this.pb_05.TabIndex = 7;
            this.pb_05.TabStop = false;
            // 
            // pb_11
            // 
            this.pb_11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_11.Location = new System.Drawing.Point(12, 160);
            this.pb_11.Name = "pb_11";
            this.pb_11.Size = new System.Drawing.Size(100, 100);
            this.pb_11.TabIndex = 8;
            this.pb_11.TabStop = false;
            // 
            // pb_12
            // 
            this.pb_12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_12.Location = new System.Drawing.Point(118, 160);
            this.pb_12.Name = "pb_12";
            this.pb_12.Size = new System.Drawing.Size(100, 100);
            this.pb_12.TabIndex = 9;
            this.pb_12.TabStop = false;
            // 
            // pb_13
            // 
            this.pb_13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_13.Location = new System.Drawing.Point(224, 160);
            this.pb_13.Name = "pb_13";
            this.pb_13.Size = new System.Drawing.Size(100, 100);
            this.pb_13.TabIndex = 10;
            this.pb_13.TabStop = false;
            // 
            // pb_14
            // 
            this.pb_14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_14.Location = new System.Drawing.Point(330, 160);
            this.pb_14.Name = "pb_14";
            this.pb_14.Size = new System.Drawing.Size(100, 100);
            this.pb_14.TabIndex = 11;
            this.pb_14.TabStop = false;
            // 
            // pb_15
            // 
            this.pb_15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_15.Location = new System.Drawing.Point(436, 160);
            this.pb_15.Name = "pb_15";
            this.pb_15.Size = new System.Drawing.Size(100, 100);
            this.pb_15.TabIndex = 12;
            this.pb_15.TabStop = false;
            // 
            // l_originale
            // 
            this.l_originale.AutoSize = true;
            this.l_originale.Location = new System.Drawing.Point(12, 17);
            this.l_originale.Name = "l_originale";
            this.l_originale.Size = new System.Drawing.Size(48, 13);
            this.l_originale.TabIndex = 14;
            this.l_originale.Text = "Originale";
            // 
            // l_tiles
            // 
            this.l_tiles.AutoSize = true;
            this.l_tiles.Location = new System.Drawing.Point(12, 144);
            this.l_tiles.Name = "l_tiles";
            this.l_tiles.Size = new System.Drawing.Size(100, 13);
            this.l_tiles.TabIndex = 15;
            this.l_tiles.Text = "Präparierte Kacheln";
            // 
            // sb01
            // 
            this.sb01.Location = new System.Drawing.Point(12, 266);
            this.sb01.Name = "sb01";
            this.sb01.Size = new System.Drawing.Size(418, 45);
            this.sb01.TabIndex = 16;
            this.sb01.Scroll += new System.EventHandler(this.sb01_Scroll);
            // 
            // Kachelvorschau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 304);
            this.Controls.Add(this.sb01);
            this.Controls.Add(this.l_tiles);
            this.Controls.Add(this.l_originale);
            this.Controls.Add(this.pb_15);
            this.Controls.Add(this.pb_14);
            this.Controls.Add(this.pb_13);
            this.Controls.Add(this.pb_12);
            this.Controls.Add(this.pb_11);
            this.Controls.Add(this.pb_05);
            this.Controls.Add(this.pb_04);
            this.Controls.Add(this.pb_03);
            this.Controls.Add(this.pb_02);
            this.Controls.Add(this.pb_01);
            this.Controls.Add(this.b_Close);
            this.Name = "Kachelvorschau";
            this.Text = "Kachelvorschau";
            ((System.ComponentModel.ISupportInitialize)(this.pb_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sb01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
