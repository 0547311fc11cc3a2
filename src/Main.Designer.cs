namespace MosariZer
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pb_bild_orig = new System.Windows.Forms.PictureBox();
            this.b_LoadInitialImage = new System.Windows.Forms.Button();
            this.ofd_image = new System.Windows.Forms.OpenFileDialog();
            this.b_END = new System.Windows.Forms.Button();
            this.pb_bild_modi = new System.Windows.Forms.PictureBox();
            this.l_B_orig = new System.Windows.Forms.Label();
            this.l_B_modi = new System.Windows.Forms.Label();
            this.gb_orig = new System.Windows.Forms.GroupBox();
            this.l_B_orig_fbpp_ch = new System.Windows.Forms.Label();
            this.l_B_orig_farb_ch = new System.Windows.Forms.Label();
            this.l_B_orig_farb = new System.Windows.Forms.Label();
            this.l_B_orig_brei_ch = new System.Windows.Forms.Label();
            this.l_B_orig_hoeh_ch = new System.Windows.Forms.Label();
            this.l_B_orig_name_ch = new System.Windows.Forms.Label();
            this.l_B_orig_brei = new System.Windows.Forms.Label();
            this.l_B_orig_hoeh = new System.Windows.Forms.Label();
            this.l_B_orig_name = new System.Windows.Forms.Label();
            this.n_ImageResolution = new System.Windows.Forms.NumericUpDown();
            this.b_ChangeInitialResolution = new System.Windows.Forms.Button();
            this.gb_modi = new System.Windows.Forms.GroupBox();
            this.l_B_modi_pixel_ch = new System.Windows.Forms.Label();
            this.l_B_modi_pixel = new System.Windows.Forms.Label();
            this.l_B_modi_farb_ch = new System.Windows.Forms.Label();
            this.l_B_modi_brei_ch = new System.Windows.Forms.Label();
            this.l_B_modi_hoeh_ch = new System.Windows.Forms.Label();
            this.l_B_modi_farb = new System.Windows.Forms.Label();
            this.l_B_modi_brei = new System.Windows.Forms.Label();
            this.l_B_modi_hoeh = new System.Windows.Forms.Label();
            this.b_LoadTileFolder = new System.Windows.Forms.Button();
            this.fbd_elements = new System.Windows.Forms.FolderBrowserDialog();
            this.gb_mosa = new System.Windows.Forms.GroupBox();
            this.l_B_mosa_uele_ch = new System.Windows.Forms.Label();
            this.l_B_mosa_uele = new System.Windows.Forms.Label();
            this.l_B_mosa_hoeh_ch = new System.Windows.Forms.Label();
            this.l_B_mosa_hoeh = new System.Windows.Forms.Label();
            this.l_B_mosa_brei_ch = new System.Windows.Forms.Label();
            this.l_B_mosa_nele_ch = new System.Windows.Forms.Label();
            this.l_B_mosa_nele = new System.Windows.Forms.Label();
            this.l_B_mosa_brei = new System.Windows.Forms.Label();
            this.l_TileResolution = new System.Windows.Forms.Label();
            this.n_TileResolution = new System.Windows.Forms.NumericUpDown();
            this.pb1 = new System.Windows.Forms.ProgressBar();
            this.pb_bild_mosa = new System.Windows.Forms.PictureBox();
            this.l_B_mosa_pv = new System.Windows.Forms.Label();
            this.b_AssembleMosaic = new System.Windows.Forms.Button();
            this.b_SaveMosaic = new System.Windows.Forms.Button();
            this.b_OPTIONS = new System.Windows.Forms.Button();
            this.sfd_mosaik = new System.Windows.Forms.SaveFileDialog();
            this.b_MANUAL = new System.Windows.Forms.Button();
            this.b_PrepareTiles = new System.Windows.Forms.Button();
            this.b_INFO = new System.Windows.Forms.Button();
            this.b_ShowTileList = new System.Windows.Forms.Button();
            this.lb_info = new System.Windows.Forms.ListBox();
            this.l_Tiles = new System.Windows.Forms.Label();
            this.l_Mosaic = new System.Windows.Forms.Label();
            this.l_Ausgangsbild = new System.Windows.Forms.Label();
            this.l_InfoBox = new System.Windows.Forms.Label();
            this.cb_language = new System.Windows.Forms.ComboBox();
            this.b_ShowTiles = new System.Windows.Forms.Button();
            this.b_LoadProject = new System.Windows.Forms.Button();
            this.b_LoadTileDataBase = new System.Windows.Forms.Button();
            this.l_Project = new System.Windows.Forms.Label();
            this.l_TilesInX = new System.Windows.Forms.Label();
            this.b_SaveProject = new System.Windows.Forms.Button();
            this.gb_LoadInitialImage = new System.Windows.Forms.GroupBox();
            this.gb_LoadTiles = new System.Windows.Forms.GroupBox();
            this.gb_PrepareImageAndTiles = new System.Windows.Forms.GroupBox();
            this.gb_Mosaic = new System.Windows.Forms.GroupBox();
            this.sfd_project = new System.Windows.Forms.SaveFileDialog();
            this.ofd_project = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bild_orig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bild_modi)).BeginInit();
            this.gb_orig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_ImageResolution)).BeginInit();
            this.gb_modi.SuspendLayout();
            this.gb_mosa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_TileResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bild_mosa)).BeginInit();
            this.gb_LoadInitialImage.SuspendLayout();
            this.gb_LoadTiles.SuspendLayout();
            this.gb_PrepareImageAndTiles.SuspendLayout();
            this.gb_Mosaic.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_bild_orig
            // 
            this.pb_bild_orig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_bild_orig.Location = new System.Drawing.Point(12, 78);
            this.pb_bild_orig.Name = "pb_bild_orig";
            this.pb_bild_orig.Size = new System.Drawing.Size(200, 200);
            this.pb_bild_orig.TabIndex = 0;
            this.pb_bild_orig.TabStop = false;
            this.pb_bild_orig.Click += new System.EventHandler(this.pb_bild_orig_Click);
            // 
            // b_LoadInitialImage
            // 
            this.b_LoadInitialImage.Location = new System.Drawing.Point(6, 25);
            this.b_LoadInitialImage.Name = "b_LoadInitialImage";
            this.b_LoadInitialImage.Size = new System.Drawing.Size(75, 23);
            this.b_LoadInitialImage.TabIndex = 1;
            this.b_LoadInitialImage.Text = "laden";
            this.b_LoadInitialImage.UseVisualStyleBackColor = true;
            this.b_LoadInitialImage.Click += new System.EventHandler(this.b_LoadInitialImage_Click);
            // 
            // b_END
            // 
            this.b_END.Location = new System.Drawing.Point(565, 12);
            this.b_END.Name = "b_END";
            this.b_END.Size = new System.Drawing.Size(58, 23);
            this.b_END.TabIndex = 2;
            this.b_END.Text = "beenden";
            this.b_END.UseVisualStyleBackColor = true;
            this.b_END.Click += new System.EventHandler(this.b_close_Click);
            // 
            // pb_bild_modi
            // 
            this.pb_bild_modi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_bild_modi.Location = new System.Drawing.Point(218, 78);
            this.pb_bild_modi.Name = "pb_bild_modi";
            this.pb_bild_modi.Size = new System.Drawing.Size(200, 200);
            this.pb_bild_modi.TabIndex = 3;
            this.pb_bild_modi.TabStop = false;
            this.pb_bild_modi.Click += new System.EventHandler(this.pb_bild_modi_Click);
            // 
            // l_B_orig
            // 
            this.l_B_orig.AutoSize = true;
            this.l_B_orig.Location = new System.Drawing.Point(9, 52);
            this.l_B_orig.Name = "l_B_orig";
            this.l_B_orig.Size = new System.Drawing.Size(62, 13);
            this.l_B_orig.TabIndex = 4;
            this.l_B_orig.Text = "Original Bild";
            // 
            // l_B_modi
            // 
            this.l_B_modi.AutoSize = true;
            this.l_B_modi.Location = new System.Drawing.Point(215, 52);
            this.l_B_modi.Name = "l_B_modi";
            this.l_B_modi.Size = new System.Drawing.Size(85, 13);
            this.l_B_modi.TabIndex = 5;
            this.l_B_modi.Text = "Modifiziertes Bild";
            // 
            // gb_orig
            // 
            this.gb_orig.Controls.Add(this.l_B_orig_fbpp_ch);
            this.gb_orig.Controls.Add(this.l_B_orig_farb_ch);
            this.gb_orig.Controls.Add(this.l_B_orig_farb);
            this.gb_orig.Controls.Add(this.l_B_orig_brei_ch);
            this.gb_orig.Controls.Add(this.l_B_orig_hoeh_ch);
            this.gb_orig.Controls.Add(this.l_B_orig_name_ch);
            this.gb_orig.Controls.Add(this.l_B_orig_brei);
            this.gb_orig.Controls.Add(this.l_B_orig_hoeh);
            this.gb_orig.Controls.Add(this.l_B_orig_name);
            this.gb_orig.Location = new System.Drawing.Point(12, 284);
            this.gb_orig.Name = "gb_orig";
            this.gb_orig.Size = new System.Drawing.Size(200, 114);
            this.gb_orig.TabIndex = 6;
            this.gb_orig.TabStop = false;
            this.gb_orig.Text = "Bildeigenschaften (original)";
            // 
            // l_B_orig_fbpp_ch
            // 
            this.l_B_orig_fbpp_ch.AutoSize = true;
            this.l_B_orig_fbpp_ch.Location = new System.Drawing.Point(162, 92);
            this.l_B_orig_fbpp_ch.Name = "l_B_orig_fbpp_ch";
            this.l_B_orig_fbpp_ch.Size = new System.Drawing.Size(31, 13);
            this.l_B_orig_fbpp_ch.TabIndex = 8;
            this.l_B_orig_fbpp_ch.Text = "- bpp";
            // 
            // l_B_orig_farb_ch
            // 
            this.l_B_orig_farb_ch.AutoSize = true;
            this.l_B_orig_farb_ch.Location = new System.Drawing.Point(58, 92);
            this.l_B_orig_farb_ch.Name = "l_B_orig_farb_ch";
            this.l_B_orig_farb_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_orig_farb_ch.TabIndex = 7;
            this.l_B_orig_farb_ch.Text = "-";
            // 
            // l_B_orig_farb
            // 
            this.l_B_orig_farb.AutoSize = true;
            this.l_B_orig_farb.Location = new System.Drawing.Point(6, 92);
            this.l_B_orig_farb.Name = "l_B_orig_farb";
            this.l_B_orig_farb.Size = new System.Drawing.Size(43, 13);
            this.l_B_orig_farb.TabIndex = 6;
            this.l_B_orig_farb.Text = "Farben:";
            // 
            // l_B_orig_brei_ch
            // 
            this.l_B_orig_brei_ch.AutoSize = true;
            this.l_B_orig_brei_ch.Location = new System.Drawing.Point(58, 70);
            this.l_B_orig_brei_ch.Name = "l_B_orig_brei_ch";
            this.l_B_orig_brei_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_orig_brei_ch.TabIndex = 5;
            this.l_B_orig_brei_ch.Text = "-";
            // 
            // l_B_orig_hoeh_ch
            // 
            this.l_B_orig_hoeh_ch.AutoSize = true;
            this.l_B_orig_hoeh_ch.Location = new System.Drawing.Point(58, 48);
            this.l_B_orig_hoeh_ch.Name = "l_B_orig_hoeh_ch";
            this.l_B_orig_hoeh_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_orig_hoeh_ch.TabIndex = 4;
            this.l_B_orig_hoeh_ch.Text = "-";
            // 
            // l_B_orig_name_ch
            // 
            this.l_B_orig_name_ch.AutoSize = true;
            this.l_B_orig_name_ch.Location = new System.Drawing.Point(58, 26);
            this.l_B_orig_name_ch.Name = "l_B_orig_name_ch";
            this.l_B_orig_name_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_orig_name_ch.TabIndex = 3;
            this.l_B_orig_name_ch.Text = "-";
            // 
            // l_B_orig_brei
            // 
            this.l_B_orig_brei.AutoSize = true;
            this.l_B_orig_brei.Location = new System.Drawing.Point(6, 70);
            this.l_B_orig_brei.Name = "l_B_orig_brei";
            this.l_B_orig_brei.Size = new System.Drawing.Size(37, 13);
            this.l_B_orig_brei.TabIndex = 2;
            this.l_B_orig_brei.Text = "Breite:";
            // 
            // l_B_orig_hoeh
            // 
            this.l_B_orig_hoeh.AutoSize = true;
            this.l_B_orig_hoeh.Location = new System.Drawing.Point(6, 48);
            this.l_B_orig_hoeh.Name = "l_B_orig_hoeh";
            this.l_B_orig_hoeh.Size = new System.Drawing.Size(36, 13);
            this.l_B_orig_hoeh.TabIndex = 1;
            this.l_B_orig_hoeh.Text = "Höhe:";
            // 
            // l_B_orig_name
            // 
            this.l_B_orig_name.AutoSize = true;
            this.l_B_orig_name.Location = new System.Drawing.Point(6, 26);
            this.l_B_orig_name.Name = "l_B_orig_name";
            this.l_B_orig_name.Size = new System.Drawing.Size(38, 13);
            this.l_B_orig_name.TabIndex = 0;
            this.l_B_orig_name.Text = "Name:";
            // 
            // n_ImageResolution
            // 
            this.n_ImageResolution.Location = new System.Drawing.Point(6, 27);
            this.n_ImageResolution.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.n_ImageResolution.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_ImageResolution.Name = "n_ImageResolution";
            this.n_ImageResolution.Size = new System.Drawing.Size(75, 20);
            this.n_ImageResolution.TabIndex = 9;
            this.n_ImageResolution.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.n_ImageResolution.ValueChanged += new System.EventHandler(this.n_MosaicResolution_ValueChanged);
            // 
            // b_ChangeInitialResolution
            // 
            this.b_ChangeInitialResolution.Location = new System.Drawing.Point(110, 25);
            this.b_ChangeInitialResolution.Name = "b_ChangeInitialResolution";
            this.b_ChangeInitialResolution.Size = new System.Drawing.Size(75, 23);
            this.b_ChangeInitialResolution.TabIndex = 10;
            this.b_ChangeInitialResolution.Text = "anpassen";
            this.b_ChangeInitialResolution.UseVisualStyleBackColor = true;
            this.b_ChangeInitialResolution.Click += new System.EventHandler(this.b_ChangeInitialResolution_Click);
            // 
            // gb_modi
            // 
            this.gb_modi.Controls.Add(this.l_B_modi_pixel_ch);
            this.gb_modi.Controls.Add(this.l_B_modi_pixel);
            this.gb_modi.Controls.Add(this.l_B_modi_farb_ch);
            this.gb_modi.Controls.Add(this.l_B_modi_brei_ch);
            this.gb_modi.Controls.Add(this.l_B_modi_hoeh_ch);
            this.gb_modi.Controls.Add(this.l_B_modi_farb);
            this.gb_modi.Controls.Add(this.l_B_modi_brei);
            this.gb_modi.Controls.Add(this.l_B_modi_hoeh);
            this.gb_modi.Location = new System.Drawing.Point(218, 284);
            this.gb_modi.Name = "gb_modi";
            this.gb_modi.Size = new System.Drawing.Size(200, 114);
            this.gb_modi.TabIndex = 11;
            this.gb_modi.TabStop = false;
            this.gb_modi.Text = "Bildeigenschaften (bearbeitet)";
            // 
            // l_B_modi_pixel_ch
            // 
            this.l_B_modi_pixel_ch.AutoSize = true;
            this.l_B_modi_pixel_ch.Location = new System.Drawing.Point(101, 92);
            this.l_B_modi_pixel_ch.Name = "l_B_modi_pixel_ch";
            this.l_B_modi_pixel_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_modi_pixel_ch.TabIndex = 9;
            this.l_B_modi_pixel_ch.Text = "-";
            // 
            // l_B_modi_pixel
            // 
            this.l_B_modi_pixel.AutoSize = true;
            this.l_B_modi_pixel.Location = new System.Drawing.Point(6, 92);
            this.l_B_modi_pixel.Name = "l_B_modi_pixel";
            this.l_B_modi_pixel.Size = new System.Drawing.Size(62, 13);
            this.l_B_modi_pixel.TabIndex = 8;
            this.l_B_modi_pixel.Text = "Kachelzahl:";
            // 
            // l_B_modi_farb_ch
            // 
            this.l_B_modi_farb_ch.AutoSize = true;
            this.l_B_modi_farb_ch.Location = new System.Drawing.Point(101, 70);
            this.l_B_modi_farb_ch.Name = "l_B_modi_farb_ch";
            this.l_B_modi_farb_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_modi_farb_ch.TabIndex = 7;
            this.l_B_modi_farb_ch.Text = "-";
            // 
            // l_B_modi_brei_ch
            // 
            this.l_B_modi_brei_ch.AutoSize = true;
            this.l_B_modi_brei_ch.Location = new System.Drawing.Point(101, 48);
            this.l_B_modi_brei_ch.Name = "l_B_modi_brei_ch";
            this.l_B_modi_brei_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_modi_brei_ch.TabIndex = 5;
            this.l_B_modi_brei_ch.Text = "-";
            // 
            // l_B_modi_hoeh_ch
            // 
            this.l_B_modi_hoeh_ch.AutoSize = true;
            this.l_B_modi_hoeh_ch.Location = new System.Drawing.Point(101, 26);
            this.l_B_modi_hoeh_ch.Name = "l_B_modi_hoeh_ch";
            this.l_B_modi_hoeh_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_modi_hoeh_ch.TabIndex = 4;
            this.l_B_modi_hoeh_ch.Text = "-";
            // 
            // l_B_modi_farb
            // 
            this.l_B_modi_farb.AutoSize = true;
            this.l_B_modi_farb.Location = new System.Drawing.Point(6, 70);
            this.l_B_modi_farb.Name = "l_B_modi_farb";
            this.l_B_modi_farb.Size = new System.Drawing.Size(43, 13);
            this.l_B_modi_farb.TabIndex = 6;
            this.l_B_modi_farb.Text = "Farben:";
            // 
            // l_B_modi_brei
            // 
            this.l_B_modi_brei.AutoSize = true;
            this.l_B_modi_brei.Location = new System.Drawing.Point(6, 48);
            this.l_B_modi_brei.Name = "l_B_modi_brei";
            this.l_B_modi_brei.Size = new System.Drawing.Size(37, 13);
            this.l_B_modi_brei.TabIndex = 2;
            this.l_B_modi_brei.Text = "Breite:";
            // 
            // l_B_modi_hoeh
            // 
            this.l_B_modi_hoeh.AutoSize = true;
            this.l_B_modi_hoeh.Location = new System.Drawing.Point(6, 26);
            this.l_B_modi_hoeh.Name = "l_B_modi_hoeh";
            this.l_B_modi_hoeh.Size = new System.Drawing.Size(36, 13);
            this.l_B_modi_hoeh.TabIndex = 1;
            this.l_B_modi_hoeh.Text = "Höhe:";
            // 
            // b_LoadTileFolder
            // 
            this.b_LoadTileFolder.Location = new System.Drawing.Point(6, 25);
            this.b_LoadTileFolder.Name = "b_LoadTileFolder";
            this.b_LoadTileFolder.Size = new System.Drawing.Size(92, 23);
            this.b_LoadTileFolder.TabIndex = 16;
            this.b_LoadTileFolder.Text = "Ordner";
            this.b_LoadTileFolder.UseVisualStyleBackColor = true;
            this.b_LoadTileFolder.Click += new System.EventHandler(this.b_LoadTileFolder_Click);
            // 
            // fbd_elements
            // 
            this.fbd_elements.Description = "Ordner mit Kacheln auswählen";
            this.fbd_elements.ShowNewFolderButton = false;
            // 
            // gb_mosa
            // 
            this.gb_mosa.Controls.Add(this.l_B_mosa_uele_ch);
            this.gb_mosa.Controls.Add(this.l_B_mosa_uele);
            this.gb_mosa.Controls.Add(this.l_B_mosa_hoeh_ch);
            this.gb_mosa.Controls.Add(this.l_B_mosa_hoeh);
            this.gb_mosa.Controls.Add(this.l_B_mosa_brei_ch);
            this.gb_mosa.Controls.Add(this.l_B_mosa_nele_ch);
            this.gb_mosa.Controls.Add(this.l_B_mosa_nele);
            this.gb_mosa.Controls.Add(this.l_B_mosa_brei);
            this.gb_mosa.Location = new System.Drawing.Point(424, 284);
            this.gb_mosa.Name = "gb_mosa";
            this.gb_mosa.Size = new System.Drawing.Size(200, 114);
            this.gb_mosa.TabIndex = 17;
            this.gb_mosa.TabStop = false;
            this.gb_mosa.Text = "Mosaikeigenschaften";
            // 
            // l_B_mosa_uele_ch
            // 
            this.l_B_mosa_uele_ch.AutoSize = true;
            this.l_B_mosa_uele_ch.Location = new System.Drawing.Point(138, 48);
            this.l_B_mosa_uele_ch.Name = "l_B_mosa_uele_ch";
            this.l_B_mosa_uele_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_mosa_uele_ch.TabIndex = 7;
            this.l_B_mosa_uele_ch.Text = "-";
            // 
            // l_B_mosa_uele
            // 
            this.l_B_mosa_uele.AutoSize = true;
            this.l_B_mosa_uele.Location = new System.Drawing.Point(6, 48);
            this.l_B_mosa_uele.Name = "l_B_mosa_uele";
            this.l_B_mosa_uele.Size = new System.Drawing.Size(128, 13);
            this.l_B_mosa_uele.TabIndex = 6;
            this.l_B_mosa_uele.Text = "Davon genutzte Kacheln:";
            // 
            // l_B_mosa_hoeh_ch
            // 
            this.l_B_mosa_hoeh_ch.AutoSize = true;
            this.l_B_mosa_hoeh_ch.Location = new System.Drawing.Point(138, 70);
            this.l_B_mosa_hoeh_ch.Name = "l_B_mosa_hoeh_ch";
            this.l_B_mosa_hoeh_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_mosa_hoeh_ch.TabIndex = 5;
            this.l_B_mosa_hoeh_ch.Text = "-";
            // 
            // l_B_mosa_hoeh
            // 
            this.l_B_mosa_hoeh.AutoSize = true;
            this.l_B_mosa_hoeh.Location = new System.Drawing.Point(6, 70);
            this.l_B_mosa_hoeh.Name = "l_B_mosa_hoeh";
            this.l_B_mosa_hoeh.Size = new System.Drawing.Size(73, 13);
            this.l_B_mosa_hoeh.TabIndex = 4;
            this.l_B_mosa_hoeh.Text = "Mosaik Höhe:";
            // 
            // l_B_mosa_brei_ch
            // 
            this.l_B_mosa_brei_ch.AutoSize = true;
            this.l_B_mosa_brei_ch.Location = new System.Drawing.Point(138, 92);
            this.l_B_mosa_brei_ch.Name = "l_B_mosa_brei_ch";
            this.l_B_mosa_brei_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_mosa_brei_ch.TabIndex = 3;
            this.l_B_mosa_brei_ch.Text = "-";
            // 
            // l_B_mosa_nele_ch
            // 
            this.l_B_mosa_nele_ch.AutoSize = true;
            this.l_B_mosa_nele_ch.Location = new System.Drawing.Point(138, 26);
            this.l_B_mosa_nele_ch.Name = "l_B_mosa_nele_ch";
            this.l_B_mosa_nele_ch.Size = new System.Drawing.Size(10, 13);
            this.l_B_mosa_nele_ch.TabIndex = 1;
            this.l_B_mosa_nele_ch.Text = "-";
            // 
            // l_B_mosa_nele
            // 
            this.l_B_mosa_nele.AutoSize = true;
            this.l_B_mosa_nele.Location = new System.Drawing.Point(6, 26);
            this.l_B_mosa_nele.Name = "l_B_mosa_nele";
            this.l_B_mosa_nele.Size = new System.Drawing.Size(117, 13);
            this.l_B_mosa_nele.TabIndex = 0;
            this.l_B_mosa_nele.Text = "Verschiedene Kacheln:";
            // 
            // l_B_mosa_brei
            // 
            this.l_B_mosa_brei.AutoSize = true;
            this.l_B_mosa_brei.Location = new System.Drawing.Point(6, 92);
            this.l_B_mosa_brei.Name = "l_B_mosa_brei";
            this.l_B_mosa_brei.Size = new System.Drawing.Size(74, 13);
            this.l_B_mosa_brei.TabIndex = 2;
            this.l_B_mosa_brei.Text = "Mosaik Breite:";
            // 
            // l_TileResolution
            // 
            this.l_TileResolution.AutoSize = true;
            this.l_TileResolution.Location = new System.Drawing.Point(3, 52);
            this.l_TileResolution.Name = "l_TileResolution";
            this.l_TileResolution.Size = new System.Drawing.Size(97, 13);
            this.l_TileResolution.TabIndex = 24;
            this.l_TileResolution.Text = "Kachelgroesse [px]";
            // 
            // n_TileResolution
            // 
            this.n_TileResolution.Location = new System.Drawing.Point(6, 68);
            this.n_TileResolution.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.n_TileResolution.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_TileResolution.Name = "n_TileResolution";
            this.n_TileResolution.Size = new System.Drawing.Size(75, 20);
            this.n_TileResolution.TabIndex = 25;
            this.n_TileResolution.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.n_TileResolution.ValueChanged += new System.EventHandler(this.n_MosaicResolution_ValueChanged);
            // 
            // pb1
            // 
            this.pb1.Location = new System.Drawing.Point(424, 540);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(200, 10);
            this.pb1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pb1.TabIndex = 26;
            // 
            // pb_bild_mosa
            // 
            this.pb_bild_mosa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pb_bild_mosa.Location = new System.Drawing.Point(424, 78);
            this.pb_bild_mosa.Name = "pb_bild_mosa";
            this.pb_bild_mosa.Size = new System.Drawing.Size(200, 200);
            this.pb_bild_mosa.TabIndex = 28;
            this.pb_bild_mosa.TabStop = false;
            this.pb_bild_mosa.Click += new System.EventHandler(this.pb_bild_mosa_Click);
            // 
            // l_B_mosa_pv
            // 
            this.l_B_mosa_pv.AutoSize = true;
            this.l_B_mosa_pv.Location = new System.Drawing.Point(421, 52);
            this.l_B_mosa_pv.Name = "l_B_mosa_pv";
            this.l_B_mosa_pv.Size = new System.Drawing.Size(89, 13);
            this.l_B_mosa_pv.TabIndex = 29;
            this.l_B_mosa_pv.Text = "Mosaik Vorschau";
            // 
            // b_AssembleMosaic
            // 
            this.b_AssembleMosaic.Location = new System.Drawing.Point(6, 26);
            this.b_AssembleMosaic.Name = "b_AssembleMosaic";
            this.b_AssembleMosaic.Size = new System.Drawing.Size(75, 23);
            this.b_AssembleMosaic.TabIndex = 30;
            this.b_AssembleMosaic.Text = "erstellen";
            this.b_AssembleMosaic.UseVisualStyleBackColor = true;
            this.b_AssembleMosaic.Click += new System.EventHandler(this.b_AssembleMosaic_Click);
            // 
            // b_SaveMosaic
            // 
            this.b_SaveMosaic.Location = new System.Drawing.Point(110, 26);
            this.b_SaveMosaic.Name = "b_SaveMosaic";
            this.b_SaveMosaic.Size = new System.Drawing.Size(75, 23);
            this.b_SaveMosaic.TabIndex = 31;
            this.b_SaveMosaic.Text = "speichern";
            this.b_SaveMosaic.UseVisualStyleBackColor = true;
            this.b_SaveMosaic.Click += new System.EventHandler(this.b_SaveMosaic_Click);
            // 
            // b_OPTIONS
            // 
            this.b_OPTIONS.Location = new System.Drawing.Point(12, 12);
            this.b_OPTIONS.Name = "b_OPTIONS";
            this.b_OPTIONS.Size = new System.Drawing.Size(75, 23);
            this.b_OPTIONS.TabIndex = 32;
            this.b_OPTIONS.Text = "Optionen";
            this.b_OPTIONS.UseVisualStyleBackColor = true;
            this.b_OPTIONS.Click += new System.EventHandler(this.b_options_Click);
            // 
            // sfd_mosaik
            // 
            this.sfd_mosaik.DefaultExt = "jpg";
            this.sfd_mosaik.Filter = "JPG (*.jpg)|*.jpg|PNG (*.png)|*.png|BMP (*.bmp)|*.bmp";
            this.sfd_mosaik.Title = "Mosaik-Datei";
            // 
            // b_MANUAL
            // 
            this.b_MANUAL.ForeColor = System.Drawing.Color.Black;
            this.b_MANUAL.Location = new System.Drawing.Point(93, 12);
            this.b_MANUAL.Name = "b_MANUAL";
            this.b_MANUAL.Size = new System.Drawing.Size(75, 23);
            this.b_MANUAL.TabIndex = 34;
            this.b_MANUAL.Text = "Anleitung";
            this.b_MANUAL.UseVisualStyleBackColor = true;
            this.b_MANUAL.Click += new System.EventHandler(this.b_manual_Click);
            // 
            // b_PrepareTiles
            // 
            this.b_PrepareTiles.Location = new System.Drawing.Point(110, 65);
            this.b_PrepareTiles.Name = "b_PrepareTiles";
            this.b_PrepareTiles.Size = new System.Drawing.Size(75, 23);
            this.b_PrepareTiles.TabIndex = 35;
            this.b_PrepareTiles.Text = "zuschneiden";
            this.b_PrepareTiles.UseVisualStyleBackColor = true;
            this.b_PrepareTiles.Click += new System.EventHandler(this.b_PrepareTiles_Click);
            // 
            // b_INFO
            // 
            this.b_INFO.Location = new System.Drawing.Point(501, 12);
            this.b_INFO.Name = "b_INFO";
            this.b_INFO.Size = new System.Drawing.Size(58, 23);
            this.b_INFO.TabIndex = 40;
            this.b_INFO.Text = "info";
            this.b_INFO.UseVisualStyleBackColor = true;
            this.b_INFO.Click += new System.EventHandler(this.b_info_Click);
            // 
            // b_ShowTileList
            // 
            this.b_ShowTileList.Location = new System.Drawing.Point(6, 93);
            this.b_ShowTileList.Name = "b_ShowTileList";
            this.b_ShowTileList.Size = new System.Drawing.Size(92, 23);
            this.b_ShowTileList.TabIndex = 42;
            this.b_ShowTileList.Text = "Liste";
            this.b_ShowTileList.UseVisualStyleBackColor = true;
            this.b_ShowTileList.Click += new System.EventHandler(this.b_ShowTileList_Click);
            // 
            // lb_info
            // 
            this.lb_info.FormattingEnabled = true;
            this.lb_info.Location = new System.Drawing.Point(424, 426);
            this.lb_info.Name = "lb_info";
            this.lb_info.ScrollAlwaysVisible = true;
            this.lb_info.Size = new System.Drawing.Size(200, 108);
            this.lb_info.TabIndex = 43;
            // 
            // l_Tiles
            // 
            this.l_Tiles.AutoSize = true;
            this.l_Tiles.Location = new System.Drawing.Point(3, 9);
            this.l_Tiles.Name = "l_Tiles";
            this.l_Tiles.Size = new System.Drawing.Size(75, 13);
            this.l_Tiles.TabIndex = 44;
            this.l_Tiles.Text = "Kacheln laden";
            // 
            // l_Mosaic
            // 
            this.l_Mosaic.AutoSize = true;
            this.l_Mosaic.Location = new System.Drawing.Point(3, 9);
            this.l_Mosaic.Name = "l_Mosaic";
            this.l_Mosaic.Size = new System.Drawing.Size(41, 13);
            this.l_Mosaic.TabIndex = 45;
            this.l_Mosaic.Text = "Mosaik";
            // 
            // l_Ausgangsbild
            // 
            this.l_Ausgangsbild.AutoSize = true;
            this.l_Ausgangsbild.Location = new System.Drawing.Point(3, 9);
            this.l_Ausgangsbild.Name = "l_Ausgangsbild";
            this.l_Ausgangsbild.Size = new System.Drawing.Size(70, 13);
            this.l_Ausgangsbild.TabIndex = 8;
            this.l_Ausgangsbild.Text = "Ausgangsbild";
            // 
            // l_InfoBox
            // 
            this.l_InfoBox.AutoSize = true;
            this.l_InfoBox.Location = new System.Drawing.Point(421, 408);
            this.l_InfoBox.Name = "l_InfoBox";
            this.l_InfoBox.Size = new System.Drawing.Size(60, 13);
            this.l_InfoBox.TabIndex = 8;
            this.l_InfoBox.Text = "Meldungen";
            // 
            // cb_language
            // 
            this.cb_language.FormattingEnabled = true;
            this.cb_language.Location = new System.Drawing.Point(173, 14);
            this.cb_language.Name = "cb_language";
            this.cb_language.Size = new System.Drawing.Size(121, 21);
            this.cb_language.TabIndex = 46;
            this.cb_language.SelectedIndexChanged += new System.EventHandler(this.cb_LanguageChanged);
            // 
            // b_ShowTiles
            // 
            this.b_ShowTiles.Location = new System.Drawing.Point(6, 121);
            this.b_ShowTiles.Name = "b_ShowTiles";
            this.b_ShowTiles.Size = new System.Drawing.Size(92, 23);
            this.b_ShowTiles.TabIndex = 47;
            this.b_ShowTiles.Text = "Vorschau";
            this.b_ShowTiles.UseVisualStyleBackColor = true;
            this.b_ShowTiles.Click += new System.EventHandler(this.b_ShowTiles_Click);
            // 
            // b_LoadProject
            // 
            this.b_LoadProject.Location = new System.Drawing.Point(6, 93);
            this.b_LoadProject.Name = "b_LoadProject";
            this.b_LoadProject.Size = new System.Drawing.Size(75, 23);
            this.b_LoadProject.TabIndex = 48;
            this.b_LoadProject.Text = "laden";
            this.b_LoadProject.UseVisualStyleBackColor = true;
            this.b_LoadProject.Click += new System.EventHandler(this.b_LoadProject_Click);
            // 
            // b_LoadTileDataBase
            // 
            this.b_LoadTileDataBase.Location = new System.Drawing.Point(6, 54);
            this.b_LoadTileDataBase.Name = "b_LoadTileDataBase";
            this.b_LoadTileDataBase.Size = new System.Drawing.Size(92, 23);
            this.b_LoadTileDataBase.TabIndex = 49;
            this.b_LoadTileDataBase.Text = "Datenbank";
            this.b_LoadTileDataBase.UseVisualStyleBackColor = true;
            this.b_LoadTileDataBase.Click += new System.EventHandler(this.b_LoadTileDataBase_Click);
            // 
            // l_Project
            // 
            this.l_Project.AutoSize = true;
            this.l_Project.Location = new System.Drawing.Point(3, 76);
            this.l_Project.Name = "l_Project";
            this.l_Project.Size = new System.Drawing.Size(40, 13);
            this.l_Project.TabIndex = 50;
            this.l_Project.Text = "Projekt";
            // 
            // l_TilesInX
            // 
            this.l_TilesInX.AutoSize = true;
            this.l_TilesInX.Location = new System.Drawing.Point(3, 9);
            this.l_TilesInX.Name = "l_TilesInX";
            this.l_TilesInX.Size = new System.Drawing.Size(67, 13);
            this.l_TilesInX.TabIndex = 51;
            this.l_TilesInX.Text = "Kacheln in X";
            // 
            // b_SaveProject
            // 
            this.b_SaveProject.Location = new System.Drawing.Point(6, 121);
            this.b_SaveProject.Name = "b_SaveProject";
            this.b_SaveProject.Size = new System.Drawing.Size(75, 23);
            this.b_SaveProject.TabIndex = 53;
            this.b_SaveProject.Text = "speichern";
            this.b_SaveProject.UseVisualStyleBackColor = true;
            this.b_SaveProject.Click += new System.EventHandler(this.b_SaveProject_Click);
            // 
            // gb_LoadInitialImage
            // 
            this.gb_LoadInitialImage.Controls.Add(this.b_LoadInitialImage);
            this.gb_LoadInitialImage.Controls.Add(this.b_SaveProject);
            this.gb_LoadInitialImage.Controls.Add(this.l_Ausgangsbild);
            this.gb_LoadInitialImage.Controls.Add(this.b_LoadProject);
            this.gb_LoadInitialImage.Controls.Add(this.l_Project);
            this.gb_LoadInitialImage.Location = new System.Drawing.Point(12, 399);
            this.gb_LoadInitialImage.Name = "gb_LoadInitialImage";
            this.gb_LoadInitialImage.Size = new System.Drawing.Size(90, 151);
            this.gb_LoadInitialImage.TabIndex = 54;
            this.gb_LoadInitialImage.TabStop = false;
            // 
            // gb_LoadTiles
            // 
            this.gb_LoadTiles.Controls.Add(this.b_LoadTileFolder);
            this.gb_LoadTiles.Controls.Add(this.b_ShowTileList);
            this.gb_LoadTiles.Controls.Add(this.l_Tiles);
            this.gb_LoadTiles.Controls.Add(this.b_LoadTileDataBase);
            this.gb_LoadTiles.Controls.Add(this.b_ShowTiles);
            this.gb_LoadTiles.Location = new System.Drawing.Point(106, 399);
            this.gb_LoadTiles.Name = "gb_LoadTiles";
            this.gb_LoadTiles.Size = new System.Drawing.Size(106, 151);
            this.gb_LoadTiles.TabIndex = 55;
            this.gb_LoadTiles.TabStop = false;
            // 
            // gb_PrepareImageAndTiles
            // 
            this.gb_PrepareImageAndTiles.Controls.Add(this.b_PrepareTiles);
            this.gb_PrepareImageAndTiles.Controls.Add(this.n_ImageResolution);
            this.gb_PrepareImageAndTiles.Controls.Add(this.b_ChangeInitialResolution);
            this.gb_PrepareImageAndTiles.Controls.Add(this.l_TilesInX);
            this.gb_PrepareImageAndTiles.Controls.Add(this.l_TileResolution);
            this.gb_PrepareImageAndTiles.Controls.Add(this.n_TileResolution);
            this.gb_PrepareImageAndTiles.Location = new System.Drawing.Point(218, 399);
            this.gb_PrepareImageAndTiles.Name = "gb_PrepareImageAndTiles";
            this.gb_PrepareImageAndTiles.Size = new System.Drawing.Size(200, 95);
            this.gb_PrepareImageAndTiles.TabIndex = 56;
            this.gb_PrepareImageAndTiles.TabStop = false;
            // 
            // gb_Mosaic
            // 
            this.gb_Mosaic.Controls.Add(this.b_AssembleMosaic);
            this.gb_Mosaic.Controls.Add(this.b_SaveMosaic);
            this.gb_Mosaic.Controls.Add(this.l_Mosaic);
            this.gb_Mosaic.Location = new System.Drawing.Point(218, 494);
            this.gb_Mosaic.Name = "gb_Mosaic";
            this.gb_Mosaic.Size = new System.Drawing.Size(200, 56);
            this.gb_Mosaic.TabIndex = 57;
            this.gb_Mosaic.TabStop = false;
            // 
            // sfd_project
            // 
            this.sfd_project.Filter = "MosariZer Project File|*.moz";
            // 
            // ofd_project
            // 
            this.ofd_project.Filter = "MosariZer Project File|*.moz";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 560);
            this.Controls.Add(this.gb_Mosaic);
            this.Controls.Add(this.gb_PrepareImageAndTiles);
            this.Controls.Add(this.gb_LoadTiles);
            this.Controls.Add(this.gb_LoadInitialImage);
            this.Controls.Add(this.cb_language);
            this.Controls.Add(this.l_InfoBox);
            this.Controls.Add(this.lb_info);
            this.Controls.Add(this.b_INFO);
            this.Controls.Add(this.b_MANUAL);
            this.Controls.Add(this.b_OPTIONS);
            this.Controls.Add(this.l_B_mosa_pv);
            this.Controls.Add(this.pb_bild_mosa);
            this.Controls.Add(this.pb1);
            this.Controls.Add(this.gb_mosa);
            this.Controls.Add(this.gb_modi);
            this.Controls.Add(this.gb_orig);
            this.Controls.Add(this.l_B_modi);
            this.Controls.Add(this.l_B_orig);
            this.Controls.Add(this.pb_bild_modi);
            this.Controls.Add(this.b_END);
            this.Controls.Add(this.pb_bild_orig);
            this.Name = "Main";
            this.Text = "MosariZer alpha 0.2.3";
            ((System.ComponentModel.ISupportInitialize)(this.pb_bild_orig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bild_modi)).EndInit();
            this.gb_orig.ResumeLayout(false);
            this.gb_orig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_ImageResolution)).EndInit();
            this.gb_modi.ResumeLayout(false);
            this.gb_modi.PerformLayout();
            this.gb_mosa.ResumeLayout(false);
            this.gb_mosa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_TileResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_bild_mosa)).EndInit();
            this.gb_LoadInitialImage.ResumeLayout(false);
            this.gb_LoadInitialImage.PerformLayout();
            this.gb_LoadTiles.ResumeLayout(false);
            this.gb_LoadTiles.PerformLayout();
            this.gb_PrepareImageAndTiles.ResumeLayout(false);
            this.gb_PrepareImageAndTiles.PerformLayout();
            this.gb_Mosaic.ResumeLayout(false);
            this.gb_Mosaic.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.PictureBox pb_bild_orig;
        protected System.Windows.Forms.Button b_LoadInitialImage;
        protected System.Windows.Forms.OpenFileDialog ofd_image;
        protected System.Windows.Forms.Button b_END;
        protected System.Windows.Forms.PictureBox pb_bild_modi;
        protected System.Windows.Forms.Label l_B_orig;
        protected System.Windows.Forms.Label l_B_modi;
        protected System.Windows.Forms.GroupBox gb_orig;
        protected System.Windows.Forms.Label l_B_orig_brei;
        protected System.Windows.Forms.Label l_B_orig_hoeh;
        protected System.Windows.Forms.Label l_B_orig_name;
        protected System.Windows.Forms.Label l_B_orig_brei_ch;
        protected System.Windows.Forms.Label l_B_orig_hoeh_ch;
        protected System.Windows.Forms.Label l_B_orig_name_ch;
        protected System.Windows.Forms.Label l_B_orig_farb_ch;
        protected System.Windows.Forms.Label l_B_orig_farb;
        protected System.Windows.Forms.Label l_B_orig_fbpp_ch;
        protected System.Windows.Forms.NumericUpDown n_ImageResolution;
        protected System.Windows.Forms.Button b_ChangeInitialResolution;
        protected System.Windows.Forms.GroupBox gb_modi;
        protected System.Windows.Forms.Label l_B_modi_farb_ch;
        protected System.Windows.Forms.Label l_B_modi_farb;
        protected System.Windows.Forms.Label l_B_modi_brei_ch;
        protected System.Windows.Forms.Label l_B_modi_hoeh_ch;
        protected System.Windows.Forms.Label l_B_modi_brei;
        protected System.Windows.Forms.Label l_B_modi_hoeh;
        private System.Windows.Forms.Button b_LoadTileFolder;
        private System.Windows.Forms.FolderBrowserDialog fbd_elements;
        private System.Windows.Forms.GroupBox gb_mosa;
        private System.Windows.Forms.Label l_B_mosa_nele_ch;
        private System.Windows.Forms.Label l_B_mosa_nele;
        private System.Windows.Forms.Label l_TileResolution;
        private System.Windows.Forms.NumericUpDown n_TileResolution;
        private System.Windows.Forms.ProgressBar pb1;
        private System.Windows.Forms.PictureBox pb_bild_mosa;
        private System.Windows.Forms.Label l_B_mosa_pv;
        private System.Windows.Forms.Button b_AssembleMosaic;
        private System.Windows.Forms.Button b_SaveMosaic;
        private System.Windows.Forms.Button b_OPTIONS;
        private System.Windows.Forms.SaveFileDialog sfd_mosaik;
        private System.Windows.Forms.Label l_B_mosa_hoeh_ch;
        private System.Windows.Forms.Label l_B_mosa_hoeh;
        private System.Windows.Forms.Label l_B_mosa_brei_ch;
        private System.Windows.Forms.Label l_B_mosa_brei;
        private System.Windows.Forms.Button b_MANUAL;
        private System.Windows.Forms.Button b_PrepareTiles;
        private System.Windows.Forms.Label l_B_mosa_uele_ch;
        private System.Windows.Forms.Label l_B_mosa_uele;
        private System.Windows.Forms.Button b_INFO;
        private System.Windows.Forms.Button b_ShowTileList;
        private System.Windows.Forms.ListBox lb_info;
        private System.Windows.Forms.Label l_Tiles;
        private System.Windows.Forms.Label l_Mosaic;
        private System.Windows.Forms.Label l_Ausgangsbild;
        private System.Windows.Forms.Label l_InfoBox;
        private System.Windows.Forms.ComboBox cb_language;
        private System.Windows.Forms.Label l_B_modi_pixel_ch;
        private System.Windows.Forms.Label l_B_modi_pixel;
        private System.Windows.Forms.Button b_ShowTiles;
        private System.Windows.Forms.Button b_LoadProject;
        private System.Windows.Forms.Button b_LoadTileDataBase;
        private System.Windows.Forms.Label l_Project;
        private System.Windows.Forms.Label l_TilesInX;
        private System.Windows.Forms.Button b_SaveProject;
        private System.Windows.Forms.GroupBox gb_LoadInitialImage;
        private System.Windows.Forms.GroupBox gb_LoadTiles;
        private System.Windows.Forms.GroupBox gb_PrepareImageAndTiles;
        private System.Windows.Forms.GroupBox gb_Mosaic;
        private System.Windows.Forms.SaveFileDialog sfd_project;
        private System.Windows.Forms.OpenFileDialog ofd_project;
    }
}
