namespace MosariZer
{
    partial class Optionen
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.b_opt_end = new System.Windows.Forms.Button();
            this.gb_loadfolder = new System.Windows.Forms.GroupBox();
            this.rb_all = new System.Windows.Forms.RadioButton();
            this.rb_bmp = new System.Windows.Forms.RadioButton();
            this.rb_png = new System.Windows.Forms.RadioButton();
            this.cb_RandomTileOffset = new System.Windows.Forms.CheckBox();
            this.rb_jpg = new System.Windows.Forms.RadioButton();
            this.cb_IncludeSubdirectories = new System.Windows.Forms.CheckBox();
            this.gb_save = new System.Windows.Forms.GroupBox();
            this.cb_VeryHighRes = new System.Windows.Forms.CheckBox();
            this.l_interpol = new System.Windows.Forms.Label();
            this.dd_interpol = new System.Windows.Forms.ComboBox();
            this.n_JpgQuality = new System.Windows.Forms.NumericUpDown();
            this.l_JpgQuality = new System.Windows.Forms.Label();
            this.cb_LiveUpdate = new System.Windows.Forms.CheckBox();
            this.gb_mosaic = new System.Windows.Forms.GroupBox();
            this.l_Overlay = new System.Windows.Forms.Label();
            this.n_Overlay = new System.Windows.Forms.NumericUpDown();
            this.cb_Overlay = new System.Windows.Forms.CheckBox();
            this.cb_OnlyBrightness = new System.Windows.Forms.CheckBox();
            this.rb_MSimple = new System.Windows.Forms.RadioButton();
            this.rb_MComplex = new System.Windows.Forms.RadioButton();
            this.n_AdjustColors = new System.Windows.Forms.NumericUpDown();
            this.gb_PlaceTiles = new System.Windows.Forms.GroupBox();
            this.cb_AddRandomization = new System.Windows.Forms.CheckBox();
            this.rb_ForceDistance = new System.Windows.Forms.RadioButton();
            this.n_MinDistance = new System.Windows.Forms.NumericUpDown();
            this.rb_RandomTile = new System.Windows.Forms.RadioButton();
            this.l_MinDistance = new System.Windows.Forms.Label();
            this.rb_BestColorMatch = new System.Windows.Forms.RadioButton();
            this.l_PotSize = new System.Windows.Forms.Label();
            this.n_PotSize = new System.Windows.Forms.NumericUpDown();
            this.cb_UseAllTiles = new System.Windows.Forms.CheckBox();
            this.cb_AdjustColors = new System.Windows.Forms.CheckBox();
            this.cb_RotateTiles = new System.Windows.Forms.CheckBox();
            this.gb_loadfolder.SuspendLayout();
            this.gb_save.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_JpgQuality)).BeginInit();
            this.gb_mosaic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_Overlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_AdjustColors)).BeginInit();
            this.gb_PlaceTiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_MinDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_PotSize)).BeginInit();
            this.SuspendLayout();
            // 
            // b_opt_end
            // 
            this.b_opt_end.Location = new System.Drawing.Point(379, 429);
            this.b_opt_end.Name = "b_opt_end";
            this.b_opt_end.Size = new System.Drawing.Size(75, 23);
            this.b_opt_end.TabIndex = 0;
            this.b_opt_end.Text = "Schließen";
            this.b_opt_end.UseVisualStyleBackColor = true;
            this.b_opt_end.Click += new System.EventHandler(this.b_opt_end_Click);
            // 
            // gb_loadfolder
            // 
            this.gb_loadfolder.Controls.Add(this.cb_RotateTiles);
            this.gb_loadfolder.Controls.Add(this.rb_all);
            this.gb_loadfolder.Controls.Add(this.rb_bmp);
            this.gb_loadfolder.Controls.Add(this.rb_png);
            this.gb_loadfolder.Controls.Add(this.cb_RandomTileOffset);
            this.gb_loadfolder.Controls.Add(this.rb_jpg);
            this.gb_loadfolder.Controls.Add(this.cb_IncludeSubdirectories);
            this.gb_loadfolder.Location = new System.Drawing.Point(12, 12);
            this.gb_loadfolder.Name = "gb_loadfolder";
            this.gb_loadfolder.Size = new System.Drawing.Size(442, 72);
            this.gb_loadfolder.TabIndex = 1;
            this.gb_loadfolder.TabStop = false;
            this.gb_loadfolder.Text = "Kacheln laden und bearbeiten";
            // 
            // rb_all
            // 
            this.rb_all.AutoSize = true;
            this.rb_all.Checked = true;
            this.rb_all.Location = new System.Drawing.Point(172, 42);
            this.rb_all.Name = "rb_all";
            this.rb_all.Size = new System.Drawing.Size(36, 17);
            this.rb_all.TabIndex = 29;
            this.rb_all.TabStop = true;
            this.rb_all.Text = "*.*";
            this.rb_all.UseVisualStyleBackColor = true;
            // 
            // rb_bmp
            // 
            this.rb_bmp.AutoSize = true;
            this.rb_bmp.Location = new System.Drawing.Point(114, 42);
            this.rb_bmp.Name = "rb_bmp";
            this.rb_bmp.Size = new System.Drawing.Size(52, 17);
            this.rb_bmp.TabIndex = 28;
            this.rb_bmp.Text = "*.bmp";
            this.rb_bmp.UseVisualStyleBackColor = true;
            // 
            // rb_png
            // 
            this.rb_png.AutoSize = true;
            this.rb_png.Location = new System.Drawing.Point(58, 42);
            this.rb_png.Name = "rb_png";
            this.rb_png.Size = new System.Drawing.Size(50, 17);
            this.rb_png.TabIndex = 27;
            this.rb_png.Text = "*.png";
            this.rb_png.UseVisualStyleBackColor = true;
            // 
            // cb_RandomTileOffset
            // 
            this.cb_RandomTileOffset.AutoSize = true;
            this.cb_RandomTileOffset.Location = new System.Drawing.Point(230, 19);
            this.cb_RandomTileOffset.Name = "cb_RandomTileOffset";
            this.cb_RandomTileOffset.Size = new System.Drawing.Size(196, 17);
            this.cb_RandomTileOffset.TabIndex = 16;
            this.cb_RandomTileOffset.Text = "Zufälliges Zuschneiden der Kacheln";
            this.cb_RandomTileOffset.UseVisualStyleBackColor = true;
            this.cb_RandomTileOffset.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // rb_jpg
            // 
            this.rb_jpg.AutoSize = true;
            this.rb_jpg.Location = new System.Drawing.Point(6, 42);
            this.rb_jpg.Name = "rb_jpg";
            this.rb_jpg.Size = new System.Drawing.Size(46, 17);
            this.rb_jpg.TabIndex = 2;
            this.rb_jpg.Text = "*.jpg";
            this.rb_jpg.UseVisualStyleBackColor = true;
            // 
            // cb_IncludeSubdirectories
            // 
            this.cb_IncludeSubdirectories.AutoSize = true;
            this.cb_IncludeSubdirectories.Checked = true;
            this.cb_IncludeSubdirectories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_IncludeSubdirectories.Location = new System.Drawing.Point(6, 19);
            this.cb_IncludeSubdirectories.Name = "cb_IncludeSubdirectories";
            this.cb_IncludeSubdirectories.Size = new System.Drawing.Size(142, 17);
            this.cb_IncludeSubdirectories.TabIndex = 24;
            this.cb_IncludeSubdirectories.Text = "Unterordner einbeziehen";
            this.cb_IncludeSubdirectories.UseVisualStyleBackColor = true;
            // 
            // gb_save
            // 
            this.gb_save.Controls.Add(this.cb_VeryHighRes);
            this.gb_save.Controls.Add(this.l_interpol);
            this.gb_save.Controls.Add(this.dd_interpol);
            this.gb_save.Controls.Add(this.n_JpgQuality);
            this.gb_save.Controls.Add(this.l_JpgQuality);
            this.gb_save.Controls.Add(this.cb_LiveUpdate);
            this.gb_save.Location = new System.Drawing.Point(12, 90);
            this.gb_save.Name = "gb_save";
            this.gb_save.Size = new System.Drawing.Size(442, 68);
            this.gb_save.TabIndex = 4;
            this.gb_save.TabStop = false;
            this.gb_save.Text = "Speichern und Leistung";
            // 
            // cb_VeryHighRes
            // 
            this.cb_VeryHighRes.AutoSize = true;
            this.cb_VeryHighRes.Checked = true;
            this.cb_VeryHighRes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_VeryHighRes.Location = new System.Drawing.Point(230, 44);
            this.cb_VeryHighRes.Name = "cb_VeryHighRes";
            this.cb_VeryHighRes.Size = new System.Drawing.Size(202, 17);
            this.cb_VeryHighRes.TabIndex = 17;
            this.cb_VeryHighRes.Text = "Auflösung > 50 Megapixel (nur *.bmp)";
            this.cb_VeryHighRes.UseVisualStyleBackColor = true;
            this.cb_VeryHighRes.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // l_interpol
            // 
            this.l_interpol.AutoSize = true;
            this.l_interpol.Location = new System.Drawing.Point(227, 21);
            this.l_interpol.Name = "l_interpol";
            this.l_interpol.Size = new System.Drawing.Size(65, 13);
            this.l_interpol.TabIndex = 16;
            this.l_interpol.Text = "Interpolation";
            // 
            // dd_interpol
            // 
            this.dd_interpol.FormattingEnabled = true;
            this.dd_interpol.Items.AddRange(new object[] {
            "bilinear",
            "bicubic",
            "HQ bilinear",
            "HQ bicubic"});
            this.dd_interpol.Location = new System.Drawing.Point(315, 17);
            this.dd_interpol.Name = "dd_interpol";
            this.dd_interpol.Size = new System.Drawing.Size(121, 21);
            this.dd_interpol.TabIndex = 15;
            // 
            // n_JpgQuality
            // 
            this.n_JpgQuality.Location = new System.Drawing.Point(143, 18);
            this.n_JpgQuality.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_JpgQuality.Name = "n_JpgQuality";
            this.n_JpgQuality.Size = new System.Drawing.Size(65, 20);
            this.n_JpgQuality.TabIndex = 1;
            this.n_JpgQuality.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // l_JpgQuality
            // 
            this.l_JpgQuality.AutoSize = true;
            this.l_JpgQuality.Location = new System.Drawing.Point(6, 21);
            this.l_JpgQuality.Name = "l_JpgQuality";
            this.l_JpgQuality.Size = new System.Drawing.Size(102, 13);
            this.l_JpgQuality.TabIndex = 0;
            this.l_JpgQuality.Text = "JPG Qualität (1-100)";
            // 
            // cb_LiveUpdate
            // 
            this.cb_LiveUpdate.AutoSize = true;
            this.cb_LiveUpdate.Enabled = false;
            this.cb_LiveUpdate.Location = new System.Drawing.Point(6, 44);
            this.cb_LiveUpdate.Name = "cb_LiveUpdate";
            this.cb_LiveUpdate.Size = new System.Drawing.Size(135, 17);
            this.cb_LiveUpdate.TabIndex = 14;
            this.cb_LiveUpdate.Text = "Live Update (langsam!)";
            this.cb_LiveUpdate.UseVisualStyleBackColor = true;
            this.cb_LiveUpdate.Visible = false;
            // 
            // gb_mosaic
            // 
            this.gb_mosaic.Controls.Add(this.l_Overlay);
            this.gb_mosaic.Controls.Add(this.n_Overlay);
            this.gb_mosaic.Controls.Add(this.cb_Overlay);
            this.gb_mosaic.Controls.Add(this.cb_OnlyBrightness);
            this.gb_mosaic.Controls.Add(this.rb_MSimple);
            this.gb_mosaic.Controls.Add(this.rb_MComplex);
            this.gb_mosaic.Controls.Add(this.n_AdjustColors);
            this.gb_mosaic.Controls.Add(this.gb_PlaceTiles);
            this.gb_mosaic.Controls.Add(this.cb_UseAllTiles);
            this.gb_mosaic.Controls.Add(this.cb_AdjustColors);
            this.gb_mosaic.Location = new System.Drawing.Point(12, 164);
            this.gb_mosaic.Name = "gb_mosaic";
            this.gb_mosaic.Size = new System.Drawing.Size(442, 259);
            this.gb_mosaic.TabIndex = 5;
            this.gb_mosaic.TabStop = false;
            this.gb_mosaic.Text = "Mosaik";
            // 
            // l_Overlay
            // 
            this.l_Overlay.AutoSize = true;
            this.l_Overlay.Location = new System.Drawing.Point(298, 66);
            this.l_Overlay.Name = "l_Overlay";
            this.l_Overlay.Size = new System.Drawing.Size(77, 13);
            this.l_Overlay.TabIndex = 19;
            this.l_Overlay.Text = "% Transparenz";
            // 
            // n_Overlay
            // 
            this.n_Overlay.Location = new System.Drawing.Point(230, 64);
            this.n_Overlay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_Overlay.Name = "n_Overlay";
            this.n_Overlay.Size = new System.Drawing.Size(62, 20);
            this.n_Overlay.TabIndex = 18;
            this.n_Overlay.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // cb_Overlay
            // 
            this.cb_Overlay.AutoSize = true;
            this.cb_Overlay.Checked = true;
            this.cb_Overlay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Overlay.Location = new System.Drawing.Point(6, 65);
            this.cb_Overlay.Name = "cb_Overlay";
            this.cb_Overlay.Size = new System.Drawing.Size(136, 17);
            this.cb_Overlay.TabIndex = 17;
            this.cb_Overlay.Text = "Originalbild drüberlegen";
            this.cb_Overlay.UseVisualStyleBackColor = true;
            this.cb_Overlay.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // cb_OnlyBrightness
            // 
            this.cb_OnlyBrightness.AutoSize = true;
            this.cb_OnlyBrightness.Location = new System.Drawing.Point(24, 234);
            this.cb_OnlyBrightness.Name = "cb_OnlyBrightness";
            this.cb_OnlyBrightness.Size = new System.Drawing.Size(114, 17);
            this.cb_OnlyBrightness.TabIndex = 15;
            this.cb_OnlyBrightness.Text = "Nur Helligkeitswert";
            this.cb_OnlyBrightness.UseVisualStyleBackColor = true;
            this.cb_OnlyBrightness.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // rb_MSimple
            // 
            this.rb_MSimple.AutoSize = true;
            this.rb_MSimple.Location = new System.Drawing.Point(6, 19);
            this.rb_MSimple.Name = "rb_MSimple";
            this.rb_MSimple.Size = new System.Drawing.Size(186, 17);
            this.rb_MSimple.TabIndex = 6;
            this.rb_MSimple.TabStop = true;
            this.rb_MSimple.Text = "Kachelauswahl nur nach Farbwert";
            this.rb_MSimple.UseVisualStyleBackColor = true;
            this.rb_MSimple.CheckedChanged += new System.EventHandler(this.rb_MSimple_CheckedChanged);
            // 
            // rb_MComplex
            // 
            this.rb_MComplex.AutoSize = true;
            this.rb_MComplex.Checked = true;
            this.rb_MComplex.Location = new System.Drawing.Point(230, 19);
            this.rb_MComplex.Name = "rb_MComplex";
            this.rb_MComplex.Size = new System.Drawing.Size(156, 17);
            this.rb_MComplex.TabIndex = 6;
            this.rb_MComplex.TabStop = true;
            this.rb_MComplex.Text = "Erweiterte Auswahloptionen";
            this.rb_MComplex.UseVisualStyleBackColor = true;
            // 
            // n_AdjustColors
            // 
            this.n_AdjustColors.Location = new System.Drawing.Point(240, 210);
            this.n_AdjustColors.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.n_AdjustColors.Name = "n_AdjustColors";
            this.n_AdjustColors.Size = new System.Drawing.Size(75, 20);
            this.n_AdjustColors.TabIndex = 13;
            this.n_AdjustColors.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.n_AdjustColors.ValueChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // gb_PlaceTiles
            // 
            this.gb_PlaceTiles.Controls.Add(this.cb_AddRandomization);
            this.gb_PlaceTiles.Controls.Add(this.rb_ForceDistance);
            this.gb_PlaceTiles.Controls.Add(this.n_MinDistance);
            this.gb_PlaceTiles.Controls.Add(this.rb_RandomTile);
            this.gb_PlaceTiles.Controls.Add(this.l_MinDistance);
            this.gb_PlaceTiles.Controls.Add(this.rb_BestColorMatch);
            this.gb_PlaceTiles.Controls.Add(this.l_PotSize);
            this.gb_PlaceTiles.Controls.Add(this.n_PotSize);
            this.gb_PlaceTiles.Location = new System.Drawing.Point(6, 88);
            this.gb_PlaceTiles.Name = "gb_PlaceTiles";
            this.gb_PlaceTiles.Size = new System.Drawing.Size(426, 117);
            this.gb_PlaceTiles.TabIndex = 11;
            this.gb_PlaceTiles.TabStop = false;
            this.gb_PlaceTiles.Text = "Kacheln setzen";
            // 
            // cb_AddRandomization
            // 
            this.cb_AddRandomization.AutoSize = true;
            this.cb_AddRandomization.Location = new System.Drawing.Point(28, 88);
            this.cb_AddRandomization.Name = "cb_AddRandomization";
            this.cb_AddRandomization.Size = new System.Drawing.Size(190, 17);
            this.cb_AddRandomization.TabIndex = 11;
            this.cb_AddRandomization.Text = "Zusätzlich zufällige Kachelauswahl";
            this.cb_AddRandomization.UseVisualStyleBackColor = true;
            this.cb_AddRandomization.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // rb_ForceDistance
            // 
            this.rb_ForceDistance.AutoSize = true;
            this.rb_ForceDistance.Location = new System.Drawing.Point(9, 65);
            this.rb_ForceDistance.Name = "rb_ForceDistance";
            this.rb_ForceDistance.Size = new System.Drawing.Size(185, 17);
            this.rb_ForceDistance.TabIndex = 2;
            this.rb_ForceDistance.Text = "Mindestabstand für selbe Kacheln";
            this.rb_ForceDistance.UseVisualStyleBackColor = true;
            this.rb_ForceDistance.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // n_MinDistance
            // 
            this.n_MinDistance.Location = new System.Drawing.Point(370, 65);
            this.n_MinDistance.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.n_MinDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.n_MinDistance.Name = "n_MinDistance";
            this.n_MinDistance.Size = new System.Drawing.Size(50, 20);
            this.n_MinDistance.TabIndex = 6;
            this.n_MinDistance.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.n_MinDistance.ValueChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // rb_RandomTile
            // 
            this.rb_RandomTile.AutoSize = true;
            this.rb_RandomTile.Checked = true;
            this.rb_RandomTile.Location = new System.Drawing.Point(9, 42);
            this.rb_RandomTile.Name = "rb_RandomTile";
            this.rb_RandomTile.Size = new System.Drawing.Size(198, 17);
            this.rb_RandomTile.TabIndex = 1;
            this.rb_RandomTile.TabStop = true;
            this.rb_RandomTile.Text = "Zufällig aus Liste passender Kacheln";
            this.rb_RandomTile.UseVisualStyleBackColor = true;
            this.rb_RandomTile.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // l_MinDistance
            // 
            this.l_MinDistance.AutoSize = true;
            this.l_MinDistance.Location = new System.Drawing.Point(296, 67);
            this.l_MinDistance.Name = "l_MinDistance";
            this.l_MinDistance.Size = new System.Drawing.Size(46, 13);
            this.l_MinDistance.TabIndex = 2;
            this.l_MinDistance.Text = "Abstand";
            // 
            // rb_BestColorMatch
            // 
            this.rb_BestColorMatch.AutoSize = true;
            this.rb_BestColorMatch.Location = new System.Drawing.Point(9, 19);
            this.rb_BestColorMatch.Name = "rb_BestColorMatch";
            this.rb_BestColorMatch.Size = new System.Drawing.Size(99, 17);
            this.rb_BestColorMatch.TabIndex = 0;
            this.rb_BestColorMatch.Text = "Bester Farbwert";
            this.rb_BestColorMatch.UseVisualStyleBackColor = true;
            this.rb_BestColorMatch.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // l_PotSize
            // 
            this.l_PotSize.AutoSize = true;
            this.l_PotSize.Location = new System.Drawing.Point(296, 44);
            this.l_PotSize.Name = "l_PotSize";
            this.l_PotSize.Size = new System.Drawing.Size(62, 13);
            this.l_PotSize.TabIndex = 10;
            this.l_PotSize.Text = "Listengröße";
            // 
            // n_PotSize
            // 
            this.n_PotSize.Location = new System.Drawing.Point(370, 42);
            this.n_PotSize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.n_PotSize.Name = "n_PotSize";
            this.n_PotSize.Size = new System.Drawing.Size(50, 20);
            this.n_PotSize.TabIndex = 9;
            this.n_PotSize.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.n_PotSize.ValueChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // cb_UseAllTiles
            // 
            this.cb_UseAllTiles.AutoSize = true;
            this.cb_UseAllTiles.Checked = true;
            this.cb_UseAllTiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_UseAllTiles.Location = new System.Drawing.Point(6, 42);
            this.cb_UseAllTiles.Name = "cb_UseAllTiles";
            this.cb_UseAllTiles.Size = new System.Drawing.Size(120, 17);
            this.cb_UseAllTiles.TabIndex = 7;
            this.cb_UseAllTiles.Text = "Alle Kacheln nutzen";
            this.cb_UseAllTiles.UseVisualStyleBackColor = true;
            this.cb_UseAllTiles.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // cb_AdjustColors
            // 
            this.cb_AdjustColors.AutoSize = true;
            this.cb_AdjustColors.Checked = true;
            this.cb_AdjustColors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_AdjustColors.Location = new System.Drawing.Point(6, 211);
            this.cb_AdjustColors.Name = "cb_AdjustColors";
            this.cb_AdjustColors.Size = new System.Drawing.Size(228, 17);
            this.cb_AdjustColors.TabIndex = 12;
            this.cb_AdjustColors.Text = "Farben anpassen (0: stark - 255: schwach)";
            this.cb_AdjustColors.UseVisualStyleBackColor = true;
            this.cb_AdjustColors.CheckedChanged += new System.EventHandler(this.cb_OptionsChanged_CheckedChanged);
            // 
            // cb_RotateTiles
            // 
            this.cb_RotateTiles.AutoSize = true;
            this.cb_RotateTiles.Checked = true;
            this.cb_RotateTiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_RotateTiles.Location = new System.Drawing.Point(230, 43);
            this.cb_RotateTiles.Name = "cb_RotateTiles";
            this.cb_RotateTiles.Size = new System.Drawing.Size(166, 17);
            this.cb_RotateTiles.TabIndex = 30;
            this.cb_RotateTiles.Text = "Kachelorientierung korrigieren";
            this.cb_RotateTiles.UseVisualStyleBackColor = true;
            // 
            // Optionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 459);
            this.Controls.Add(this.gb_mosaic);
            this.Controls.Add(this.gb_save);
            this.Controls.Add(this.gb_loadfolder);
            this.Controls.Add(this.b_opt_end);
            this.Name = "Optionen";
            this.Text = "Optionen";
            this.gb_loadfolder.ResumeLayout(false);
            this.gb_loadfolder.PerformLayout();
            this.gb_save.ResumeLayout(false);
            this.gb_save.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_JpgQuality)).EndInit();
            this.gb_mosaic.ResumeLayout(false);
            this.gb_mosaic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_Overlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_AdjustColors)).EndInit();
            this.gb_PlaceTiles.ResumeLayout(false);
            this.gb_PlaceTiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n_MinDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n_PotSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button b_opt_end;
        private System.Windows.Forms.GroupBox gb_loadfolder;
        private System.Windows.Forms.CheckBox cb_IncludeSubdirectories;
        private System.Windows.Forms.RadioButton rb_all;
        private System.Windows.Forms.RadioButton rb_bmp;
        private System.Windows.Forms.RadioButton rb_png;
        private System.Windows.Forms.RadioButton rb_jpg;
        private System.Windows.Forms.GroupBox gb_save;
        private System.Windows.Forms.NumericUpDown n_JpgQuality;
        private System.Windows.Forms.Label l_JpgQuality;
        private System.Windows.Forms.GroupBox gb_mosaic;
        private System.Windows.Forms.RadioButton rb_MSimple;
        private System.Windows.Forms.RadioButton rb_MComplex;
        private System.Windows.Forms.CheckBox cb_UseAllTiles;
        private System.Windows.Forms.Label l_PotSize;
        private System.Windows.Forms.NumericUpDown n_PotSize;
        private System.Windows.Forms.Label l_MinDistance;
        private System.Windows.Forms.NumericUpDown n_MinDistance;
        private System.Windows.Forms.GroupBox gb_PlaceTiles;
        private System.Windows.Forms.RadioButton rb_ForceDistance;
        private System.Windows.Forms.RadioButton rb_RandomTile;
        private System.Windows.Forms.RadioButton rb_BestColorMatch;
        private System.Windows.Forms.NumericUpDown n_AdjustColors;
        private System.Windows.Forms.CheckBox cb_AdjustColors;
        private System.Windows.Forms.CheckBox cb_LiveUpdate;
        private System.Windows.Forms.CheckBox cb_AddRandomization;
        private System.Windows.Forms.CheckBox cb_RandomTileOffset;
        private System.Windows.Forms.CheckBox cb_OnlyBrightness;
        private System.Windows.Forms.Label l_interpol;
        private System.Windows.Forms.ComboBox dd_interpol;
        private System.Windows.Forms.CheckBox cb_VeryHighRes;
        private System.Windows.Forms.Label l_Overlay;
        private System.Windows.Forms.NumericUpDown n_Overlay;
        private System.Windows.Forms.CheckBox cb_Overlay;
        private System.Windows.Forms.CheckBox cb_RotateTiles;
    }
}
