/*
 * Keeps a list of tile image paths in a window that the owner can hide and show again. Each add,
 * remove or clear sends the whole list to the owner through SetFileListCallBack and reports a text
 * through InfoCallBack. The accepted extensions come from ExtensionListCallBack. These delegates
 * must be set before the buttons are used, and set_language must run first so that the texts can
 * be looked up.
 */
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System;

namespace MosariZer
{
	public class Kacheln : Form
	{
        private Button b_AddFile;
        private Button b_RemFile;
        private Button b_Close;
        private ListBox lb_tiles;
        private Button b_Clear;
        private OpenFileDialog ofd_AddFile;
        private Label l_info;
        private OpenFileDialog ofd_LoadList;
        private SaveFileDialog sfd_SaveList;
		/// <summary>
		/// Column of the language table used for every lookup of this form.
		/// </summary>
		private int LangID = 0;
		/// <summary>
		/// This form loads its own copy of the language file in set_language.
		/// </summary>
		GUI IFO = new GUI();
		private System.ComponentModel.IContainer components = null;
		
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_ExtensionList ExtensionListCallBack;
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_SetFileList SetFileListCallBack;
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_Info InfoCallBack;
		///<summary> This delegate is used to call the method in the main from.</summary>
		public Delegate_GUITil GUITilCallBack;
		
		public Kacheln()
		{
			
            InitializeComponent();
			FormClosing += this.Kacheln_FormClosing;
		}
		
		void Kacheln_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A user's close only hides the form, so this instance and its list survive and can be
			// shown again; an exit or a shutdown closes it.
			e.Cancel = (e.CloseReason == CloseReason.UserClosing);			
			this.Hide();
		}

		void b_Close_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}		
		
		/// <summary> OpenFileDialog to add one tile .
		/// Tiles are saved in a list, that is given as a string array to the main class. </summary>
		void b_AddFile_Click(object sender, System.EventArgs e)
		{
			if(ofd_AddFile.ShowDialog() == DialogResult.OK)
			{
				string extension;
				bool valid;
    			string[] array;
				foreach(string file in ofd_AddFile.FileNames)
				{
					extension = Path.GetExtension( file );
					valid = false;
					
					// The owner's list is asked for once per chosen file. Path.GetExtension keeps
					// the dot, so entries must look like ".png", and case is ignored.
					foreach(string ext in ExtensionListCallBack())
		    		{
		    			valid |= string.Equals( extension, ext, StringComparison.CurrentCultureIgnoreCase );
		    		}
		    		// The last part of the path is the file name shown in the message.
		    		array = file.Split( '\\' );
					if( valid )
					{
						lst_AddFile( file, true, false );
					}
					else
					{
						InfoCallBack(IFO.GetMessage( false, LangID, 22, new object[] { array.Last() } ) );  //Messages.txt $22$					
					}
				}
			}
		}

		/// <summary>
		/// Adds a path to the list box, and duplicates are kept. With local false nothing else
		/// happens, so SupressInfo only matters when local is true.
		/// </summary>
		public void lst_AddFile(string file, bool local, bool SupressInfo)
		{
			lb_tiles.Items.Add(file);
			
			string[] array = new string[lb_tiles.Items.Count];
			
			if(local)
			{
				for(int i=0; i < lb_tiles.Items.Count; i++)
					array[i] = lb_tiles.Items[i].ToString();
				
				// The owner gets a fresh array of every entry, not only the new one.
				SetFileListCallBack(array);

				string[] str = file.Split( '\\' );
				if(!SupressInfo)
				{
					InfoCallBack(IFO.GetMessage( false, LangID, 21, new object[] { str.Last() } ));
				}
			}
		}

		/// <summary> Delete one or multiple tiles from the file list. </summary>
		void b_RemFile_Click(object sender, System.EventArgs e)
		{
			// The selection is copied first, since removing items changes SelectedItems while it
			// is being read.
			string[] array = new string[lb_tiles.SelectedItems.Count];
			
			for(int i=0; i < lb_tiles.SelectedItems.Count; i++)
				array[i] = lb_tiles.SelectedItems[i].ToString();
			
			foreach(string s in array)
				lb_tiles.Items.Remove(s);
			
			string[] array2 = new string[lb_tiles.Items.Count];
			for(int i=0; i < lb_tiles.Items.Count; i++)
				array2[i] = lb_tiles.Items[i].ToString();
			SetFileListCallBack( array2 );
			InfoCallBack(IFO.GetMessage( false, LangID, 23, null ));  //Messages.txt $23$
		}
		
		/// <summary> Remove all tiles from the list. </summary>
		void b_Clear_Click(object sender, System.EventArgs e)
		{
			lb_tiles.Items.Clear();
			// After Clear the count is 0, so the owner gets an empty array, not null.
			string[] array = new string[lb_tiles.Items.Count];
			SetFileListCallBack( array );
			InfoCallBack(IFO.GetMessage( false, LangID, 24, null ));  //Messages.txt $24$
		}
		#region language selection
		/// <summary>
		/// Reloads the language file on each call, then sets the captions from rows of the label
		/// grid for column lid.
		/// </summary>
		public void set_language(int lid, string filename)
		{
			LangID = lid;
			IFO.LoadMessages(filename);
			this.Text = IFO.GetMessage( true, lid, 43, null );  //GUI.txt $43$
			b_AddFile.Text = IFO.GetMessage( true, lid, 44, null );  //GUI.txt $44$
			b_RemFile.Text = IFO.GetMessage( true, lid, 45, null );  //GUI.txt $45$
			b_Clear.Text = IFO.GetMessage( true, lid, 48, null );  //GUI.txt $48$
			b_Close.Text = IFO.GetMessage( true, lid, 49, null );  //GUI.txt $49$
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
            this.b_AddFile = new System.Windows.Forms.Button();
            this.b_RemFile = new System.Windows.Forms.Button();
            this.b_Close = new System.Windows.Forms.Button();
            this.lb_tiles = new System.Windows.Forms.ListBox();
            this.b_Clear = new System.Windows.Forms.Button();
            this.ofd_AddFile = new System.Windows.Forms.OpenFileDialog();
            this.l_info = new System.Windows.Forms.Label();
            this.ofd_LoadList = new System.Windows.Forms.OpenFileDialog();
            this.sfd_SaveList = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // b_AddFile
            // 
            this.b_AddFile.Location = new System.Drawing.Point(12, 12);
            this.b_AddFile.Name = "b_AddFile";
            this.b_AddFile.Size = new System.Drawing.Size(75, 23);
            this.b_AddFile.TabIndex = 0;
            this.b_AddFile.Text = "hinzufuegen";
            this.b_AddFile.UseVisualStyleBackColor = true;
            this.b_AddFile.Click += new System.EventHandler(this.b_AddFile_Click);
            // 
            // b_RemFile
            // 
            this.b_RemFile.Location = new System.Drawing.Point(93, 12);
            this.b_RemFile.Name = "b_RemFile";
            this.b_RemFile.Size = new System.Drawing.Size(75, 23);
            this.b_RemFile.TabIndex = 1;
            this.b_RemFile.Text = "entfernen";
            this.b_RemFile.UseVisualStyleBackColor = true;
            this.b_RemFile.Click += new System.EventHandler(this.b_RemFile_Click);
            // 
            // b_Close
            // 
            this.b_Close.Location = new System.Drawing.Point(517, 12);
            this.b_Close.Name = "b_Close";
            this.b_Close.Size = new System.Drawing.Size(75, 23);
            this.b_Close.TabIndex = 2;
            this.b_Close.Text = "schliessen";
            this.b_Close.UseVisualStyleBackColor = true;
            this.b_Close.Click += new System.EventHandler(this.b_Close_Click);
            // 
            // lb_tiles
            // 
            this.lb_tiles.FormattingEnabled = true;
            this.lb_tiles.Location = new System.Drawing.Point(12, 41);
            this.lb_tiles.Name = "lb_tiles";
            this.lb_tiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lb_tiles.Size = new System.Drawing.Size(580, 225);
            this.lb_tiles.TabIndex = 3;
            // 
            // b_Clear
            // 
            this.b_Clear.Location = new System.Drawing.Point(174, 12);
            this.b_Clear.Name = "b_Clear";
            this.b_Clear.Size = new System.Drawing.Size(75, 23);
            this.b_Clear.TabIndex = 4;
            this.b_Clear.Text = "leeren";
            this.b_Clear.UseVisualStyleBackColor = true;
            this.b_Clear.Click += new System.EventHandler(this.b_Clear_Click);
            // 
            // ofd_AddFile
            // 
            this.ofd_AddFile.Multiselect = true;
            this.ofd_AddFile.Title = "Datei hinzufügen";
            // 
            // l_info
            // 
            this.l_info.AutoSize = true;
            this.l_info.Location = new System.Drawing.Point(12, 269);
            this.l_info.Name = "l_info";
            this.l_info.Size = new System.Drawing.Size(10, 13);
            this.l_info.TabIndex = 6;
            this.l_info.Text = "-";
            // 
            // ofd_LoadList
            // 
            this.ofd_LoadList.Filter = "Dateiliste (*.lst)|*.lst";
            this.ofd_LoadList.Title = "Dateiliste laden";
            // 
            // sfd_SaveList
            // 
            this.sfd_SaveList.FileName = "Liste01";
            this.sfd_SaveList.Filter = "Dateiliste (*.lst)|*.lst";
            this.sfd_SaveList.Title = "Dateiliste speichern";
            // 
            // Kacheln
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 286);
            this.Controls.Add(this.l_info);
            this.Controls.Add(this.b_Clear);
            this.Controls.Add(this.lb_tiles);
            this.Controls.Add(this.b_Close);
            this.Controls.Add(this.b_RemFile);
            this.Controls.Add(this.b_AddFile);
            this.Name = "Kacheln";
            this.Text = "Kachelliste";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
