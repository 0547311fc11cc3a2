using System;
using System.Windows.Forms;

namespace MosariZer
{
    public partial class Optionen : Form
    {
        // Variablen zur Aufnahme der Mosaik-Optionen und Language-Text
        public Delegate_GUIOpt UpdateOptionsCallBack;

        /// <summary>
        /// A separate GUI instance used only as the message source for set_language.
        /// </summary>
        GUI IFO = new GUI();
        private bool B_AllowChanges = false;

        #region Initialisieren und Methoden

        // Initialisieren
        public Optionen()
        {
            // Scheinbar muss ich das erstmal so rum schreiben,
            // damit die Optionensfenstergröße stimmt
            InitializeComponent();

            // OnClose Code ausbauen
            this.FormClosing += new FormClosingEventHandler(Optionen_FormClosing);
            // Index 3 is "HQ bicubic" in the designer list. A selection must exist, because
            // get_MosaikAssemblyOptions calls SelectedItem.ToString() and would throw on a null
            // item.
            this.dd_interpol.SelectedIndex = 3;

            // The designer sets the initial Checked states before the handlers are wired, so the
            // enable rules are applied once here by hand; they repeat the rules in
            // cb_OptionsChanged_CheckedChanged and must be kept the same.
            if (this.rb_ForceDistance.Checked)
                this.cb_AddRandomization.Enabled = true;
            else
                this.cb_AddRandomization.Enabled = false;

            // Helligkeit an / aus
            if (this.cb_AdjustColors.Checked)
                this.cb_OnlyBrightness.Enabled = true;
            else
                this.cb_OnlyBrightness.Enabled = false;

            // Transparenz an - aus, nur wenn HighRes an
            if (this.cb_VeryHighRes.Checked)
                this.cb_Overlay.Enabled = true;
            else
                this.cb_Overlay.Enabled = false;

            // Transparenty-Wert an - aus nur wenn HighRes an, Transparenz an
            if(this.cb_Overlay.Checked && this.cb_Overlay.Enabled == true)
                    this.n_Overlay.Enabled = true;
                else
                    this.n_Overlay.Enabled = false;
        }

        // OnClose Code: statt Schließen nur verbergen
        private void Optionen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling a user's close and hiding instead keeps this instance and every control
            // value alive, so the owner can show the window again and read the same options; an
            // exit or a shutdown closes it.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            this.Hide();
        }

        // Schließen Button
        private void b_opt_end_Click(object sender, EventArgs e)
        {
            // Uses the same hide path as the window's close box, so the options remain readable
            // afterwards.
            Hide();
        }

        #endregion

        #region get / set Methoden

        /// <summary>
        /// Returns either the 22 current values or the 22 keys with matching indices. Each key is a
        /// case label in set_Options, so a caller can store name[i] with value[i] and later pass
        /// both back to set_Options to restore the same state.
        /// </summary>
        public object[] get_MosaikAssemblyOptions(Boolean ReturnOnlyNames)
        {
            // Varaiablen zur kürzeren Schreibweise:
            //  Wert     Control-Name             advSettigns-Text  Default
            // 01) MosaikMode (rb_MComplex.Checked: sonst simple;   complex
            // 02) UseAllTiles (cb_UseAllTiles.Checked;             true
            // 03) RandomTileOffset (cb_RandomTileOffset.Checked;   false
            // 04) AdjustColors (cb_AdjustColors.Checked;           true
            // 05) OnlyBrightness (cb_OnlyBrightness.Checked;       false
            // 06) AdjustColorsValue (n_AdjustColors.Value;         100
            // 07) LiveUpdate (cb_LiveUpdate.Checked;               false
            // 08) PlacingMode: (rb_BestColorMatch.Checked:         RandomTiles
            //            rb_RandomTile.Checked:  RandomTiles
            //            rb_ForceDistance.Checked:  ForceDistance else: rb_BestColorMatch)
            // 09) Mindistance (n_MinDistance.Value;                2
            // 10) Randomness (PotSize) (n_PotSize.Value;           16
            // 11) VeryHighRes (cb_VeryHighRes.Checked;             true
            // 12) Interpolation: (dd_interpol.SelectedItem.ToString: bilinear,
            //            bicubic,
            //            HQ bilinear,
            //            HQ bicubic)                               HQbicubic
            // 13) JpgQuality (n_JpgQuality.Value;                  80
            // 14) IncludeSubdirectories (cb_IncludeSubdirectories.Checked; true!
            // 15) JpgExt (rb_jpg.Checked;                          false
            // 16) PngExt (rb_png.Checked;                          false
            // 17) BmpExt (rb_bmp.Checked;                          false
            // 18)  AllExt (rb_all.Checked;                          true

            // 19) Overlay (cb_Overlay.Checked;                     true
            // 20) OverlayProzent (n_Overlay.Value;                 80
            // 21) AddRandomization (cb_AddRandomization.Checked;   false
            // 22) RotateTiles (cb_RotateTiles.Checked;             true

            // Variable für Rückgabe der Einträge
            Object[] O_returner = new Object[22];
            // These first entries are only placeholders; every index is overwritten below from the
            // controls before the array is returned.
            O_returner[0] = "simple";
            O_returner[1] = false;
            O_returner[2] = false;
            O_returner[3] = false;
            O_returner[4] = false;
            O_returner[5] = 255;
            O_returner[6] = false;
            O_returner[7] = "BestColorMatch";
            O_returner[8] = 0;
            O_returner[9] = 0;
            O_returner[10] = false;
            O_returner[11] = 0;
            O_returner[12] = false;
            O_returner[13] = "HQ bicubic";
            O_returner[14] = 80;
            O_returner[15] = true;
            O_returner[16] = false;
            O_returner[17] = false;
            O_returner[18] = false;
            O_returner[19] = false;
            O_returner[20] = false;
            O_returner[21] = true;


            // Sized from O_returner so both arrays always have the same length; adding an option
            // means adding a value, a name at the same index and a case in set_Options.
            string[] S_optionnames = new string[O_returner.Length];
            S_optionnames[0] = "x_OptionsMode";
            S_optionnames[1] = "cb_UseAllTiles";
            S_optionnames[2] = "cb_RandomTileOffset";
            S_optionnames[3] = "cb_AdjustColours";
            // This key is spelled "Colours" while the control is cb_AdjustColors; set_Options
            // matches this exact string, so changing one side alone breaks the round trip.
            S_optionnames[4] = "cb_OnlyBrightness";
            S_optionnames[5] = "n_AdjustColors";
            S_optionnames[6] = "cb_LiveUpdate";
            S_optionnames[7] = "x_TilePlacementMode";
            S_optionnames[8] = "n_MinDistance";
            S_optionnames[9] = "n_PotSize";
            S_optionnames[10] = "cb_Overlay";
            S_optionnames[11] = "n_Overlay";
            S_optionnames[12] = "cb_VeryHighRes";
            S_optionnames[13] = "x_InterpolationMode";
            S_optionnames[14] = "n_JpgQuality";
            S_optionnames[15] = "cb_IncludeSubdirectories";
            S_optionnames[16] = "rb_jpg";
            S_optionnames[17] = "rb_png";
            S_optionnames[18] = "rb_bmp";
            S_optionnames[19] = "rb_all";
            S_optionnames[20] = "cb_AddRandomization";
            S_optionnames[21] = "cb_RotateTiles";

            // Rückgabewerte der Optionen
            //  Wert     Control-Name             advSettigns-Text  Default
            // 01) MosaikMode (rb_MComplex.Checked: sonst simple;   complex
            if (rb_MComplex.Checked) O_returner[0] = "complex"; else O_returner[0] = "simple";

            // 02) UseAllTiles (cb_UseAllTiles.Checked;             true
            O_returner[1] = cb_UseAllTiles.Checked;

            //  03) RandomTileOffset (cb_RandomTileOffset.Checked;   false
            O_returner[2] = cb_RandomTileOffset.Checked;

            // 04) AdjustColors (cb_AdjustColors.Checked;           true
            O_returner[3] = cb_AdjustColors.Checked;

            //  05) OnlyBrightness (cb_OnlyBrightness.Checked;       false
            O_returner[4] = cb_OnlyBrightness.Checked;

            // 06) AdjustColorsValue (n_AdjustColors.Value;         100
            O_returner[5] = (int)n_AdjustColors.Value;

            // 07) LiveUpdate (cb_LiveUpdate.Checked;               false
            O_returner[6] = cb_LiveUpdate.Checked;

            // 08) PlacingMode: (rb_BestColorMatch.Checked:         RandomTiles
            //            rb_RandomTile.Checked:  RandomTiles
            //            rb_ForceDistance.Checked:  ForceDistance else: rb_BestColorMatch)
            if (rb_BestColorMatch.Checked) O_returner[7] = "BestColorMatch";
            // The checks run in order and the last checked button wins. If none of the three is
            // checked, index 7 keeps "BestColorMatch" from the initial fill.
            if (rb_RandomTile.Checked) O_returner[7] = "RandomTiles";
            if (rb_ForceDistance.Checked) O_returner[7] = "ForceDistance";

            // 09) Mindistance (n_MinDistance.Value;                2
            O_returner[8] = (int)n_MinDistance.Value;

            // 10) Randomness (PotSize) (n_PotSize.Value;           16
            O_returner[9] = (int)n_PotSize.Value;

            // 19) Overlay (cb_Overlay.Checked;                     true
            O_returner[10] = cb_Overlay.Checked;

            // 20) OverlayProzent (n_Overlay.Value;                 80
            O_returner[11] = (int)n_Overlay.Value;

            // 11) VeryHighRes (cb_VeryHighRes.Checked;             true
            O_returner[12] = cb_VeryHighRes.Checked;

            // 12) Interpolation: (dd_interpol.SelectedItem.ToString: bilinear,
            //            bicubic,
            //            HQ bilinear,
            //            HQ bicubic)                               HQbicubic
            O_returner[13] = dd_interpol.SelectedItem.ToString();

            // 13) JpgQuality (n_JpgQuality.Value;                  80
            O_returner[14] = (int)n_JpgQuality.Value;

            // 14) IncludeSubdirectories (cb_IncludeSubdirectories.Checked; true!
            O_returner[15] = cb_IncludeSubdirectories.Checked;

            // 15) JpgExt (rb_jpg.Checked;                          false
            O_returner[16] = rb_jpg.Checked;

            // 16) PngExt (rb_png.Checked;                          false
            O_returner[17] = rb_png.Checked;

            // 17) BmpExt (rb_bmp.Checked;                          false
            O_returner[18] = rb_bmp.Checked;

            // 18)  AllExt (rb_all.Checked;                          true
            O_returner[19] = rb_all.Checked;

            // 21) AddRandomization (cb_AddRandomization.Checked;   false
            O_returner[20] = cb_AddRandomization.Checked;

            // 22) RotateTiles (cb_RotateTiles.Checked;             true
            O_returner[21] = cb_RotateTiles.Checked;

            // Rückgabewerte abliefern
            if (ReturnOnlyNames)
                return S_optionnames;
            else
                return O_returner;
        }

        /// <summary>
        /// Reloads the message file on every call, then looks up each label by lid and a fixed
        /// message number. The numbers are bound to entries in that file, so reordering the file
        /// changes the labels.
        /// </summary>
        public void set_language(int lid, string filename)
        {
            // Language-Objekt laden
            IFO.LoadMessages(filename);

            // Texte im Gui setzen
            this.Text = IFO.GetMessage(true, lid, 55); // "Erweiterte Einstellungen";
            b_opt_end.Text = IFO.GetMessage(true, lid, 56); // "Schließen";
            gb_loadfolder.Text = IFO.GetMessage(true, lid, 57); //"Kacheln laden";
            gb_save.Text = IFO.GetMessage(true, lid, 59); // "Speichern";
            gb_mosaic.Text = IFO.GetMessage(true, lid, 60); // "Mosaik erzeugen";
            gb_PlaceTiles.Text = IFO.GetMessage(true, lid, 61); // "Kacheln setzen";
            this.cb_IncludeSubdirectories.Text = IFO.GetMessage(true,lid, 62); // "Unterordner einbeziehen";

            // Unlike the other lines, this one has no fallback text in the comment; the designer
            // text is "Kachelorientierung korrigieren".
            this.cb_RotateTiles.Text = IFO.GetMessage(true, lid, 63);

            this.l_JpgQuality.Text = IFO.GetMessage(true, lid, 65); // "JPG Qualität (1-100): ";
            this.l_PotSize.Text = IFO.GetMessage(true, lid, 66); // "Listengröße:";
            this.l_MinDistance.Text = IFO.GetMessage(true, lid, 67); //"Abstand:";
            this.l_interpol.Text = IFO.GetMessage(true,lid, 68); // "Interpolation: ";
            this.l_Overlay.Text = IFO.GetMessage(true, lid, 69); // "% Transparenz der Kacheln: ";
            this.rb_MSimple.Text = IFO.GetMessage(true, lid, 70); // "Kachelauswahl nur nach Farbwert";
            this.rb_MComplex.Text = IFO.GetMessage(true, lid, 71); // "Erweiterte Auswahloptionen";
            this.rb_BestColorMatch.Text = IFO.GetMessage(true, lid, 72);// "Bester Farbwert";
            this.rb_RandomTile.Text = IFO.GetMessage(true, lid, 73); // "Zufällig aus Liste passender Kacheln";
            this.rb_ForceDistance.Text = IFO.GetMessage(true, lid, 74); // "Mindestabstand für selbe Kacheln";
            this.cb_UseAllTiles.Text = IFO.GetMessage(true, lid, 75); // "Alle Kacheln nutzen";
            this.cb_LiveUpdate.Text = IFO.GetMessage(true, lid, 76); // "Live Update (langsam)";
            this.cb_AdjustColors.Text = IFO.GetMessage(true, lid, 77); // "Farben anpassen (0: stark -- 255: schwach)";
            this.cb_OnlyBrightness.Text = IFO.GetMessage(true, lid, 78); // "Nur Helligkeitswert";
            this.cb_RandomTileOffset.Text = IFO.GetMessage(true, lid, 79); // "Zufälliges Zuschneiden der Kacheln";
            this.cb_AddRandomization.Text = IFO.GetMessage(true, lid, 80); // "Zusätzliche zufällige Kachelauswahl";
            this.cb_VeryHighRes.Text = IFO.GetMessage(true, lid, 81); // "Auflösung > 50 Megapixel (nur bmp)";
            this.cb_Overlay.Text = IFO.GetMessage(true, lid, 82); // "Originalbild drüberlegen"
        }

        // MSimple Checkbox auf geändert
        private void rb_MSimple_CheckedChanged(object sender, EventArgs e)
        {
            // Simple mode hides the selection controls and shrinks the group box and the window.
            // The pairs 50/286/220 and 260/497/431 belong together, so the close button stays just
            // below the group box in both layouts.
            if (this.rb_MSimple.Checked)
            {
                cb_UseAllTiles.Visible = false;
                cb_AdjustColors.Visible = false;
                gb_PlaceTiles.Visible = false;
                n_AdjustColors.Visible = false;

                this.gb_mosaic.Height = 50;
                this.Height = 286;
                b_opt_end.Location = new System.Drawing.Point(b_opt_end.Location.X, 220);
            }
            else
            {
                cb_UseAllTiles.Visible = true;
                cb_AdjustColors.Visible = true;
                gb_PlaceTiles.Visible = true;
                n_AdjustColors.Visible = true;
                this.gb_mosaic.Height = 260;
                this.Height = 497;
                b_opt_end.Location = new System.Drawing.Point(b_opt_end.Location.X, 431);
            }

            // Damit die Sichtbarkeit der Controls gleich geupdated wird
            cb_OptionsChanged_CheckedChanged(sender, e);
        }

        // Eine Checkbox wurde geändert
        private void cb_OptionsChanged_CheckedChanged(object sender, EventArgs e)
        {
            // Callbacks stay off until set_AllowChanges has run, so the CheckedChanged events
            // raised while the designer, the constructor or set_Options fill in values do not
            // reach UpdateOptionsCallBack, which must be assigned by then.
            if (B_AllowChanges)
            {
                // The tile-offset box reports "B.2" and every other wired control reports "C"; the
                // receiver may react differently to each, so keep the senders mapped the same.
                if (sender == cb_RandomTileOffset)
                    UpdateOptionsCallBack("B.2");
                else
                    UpdateOptionsCallBack("C");
            }

            // random Tile on - off
            if (this.rb_ForceDistance.Checked)
                    this.cb_AddRandomization.Enabled = true;
                else
                    this.cb_AddRandomization.Enabled = false;

            // Helligkeit on - off
            if (this.cb_AdjustColors.Checked)
                this.cb_OnlyBrightness.Enabled = true;
            else
                this.cb_OnlyBrightness.Enabled = false;

            // Tranzparenz on - off, nur bei HighRes an
            if (this.cb_VeryHighRes.Checked)
                    this.cb_Overlay.Enabled = true;
                else
                    this.cb_Overlay.Enabled = false;

            // Transparenty-Wert an - aus nur wenn HighRes an, Transparenz an
            if (this.cb_Overlay.Checked && this.cb_Overlay.Enabled == true)
                this.n_Overlay.Enabled = true;
            else
                this.n_Overlay.Enabled = false;
        }

        public void set_AllowChanges()
        {
            // This is one-way: once enabled, the callbacks cannot be turned off again.
            B_AllowChanges = true;
        }

        // Methode, um die Mosaikoptionen einzeln zu setzen
        //  Wert     Control-Name             advSettigns-Text  Default
        // 01) MosaikMode (rb_MComplex.Checked: sonst simple;   complex
        // 02) UseAllTiles (cb_UseAllTiles.Checked;             true
        // 03) RandomTileOffset (cb_RandomTileOffset.Checked;   false
        // 04) AdjustColors (cb_AdjustColors.Checked;           true
        // 05) OnlyBrightness (cb_OnlyBrightness.Checked;       false
        // 06) AdjustColorsValue (n_AdjustColors.Value;         100
        // 07) LiveUpdate (cb_LiveUpdate.Checked;               false
        // 08) PlacingMode: (rb_BestColorMatch.Checked:         RandomTiles
        //            rb_RandomTile.Checked:  RandomTiles
        //            rb_ForceDistance.Checked:  ForceDistance else: rb_BestColorMatch)
        // 09) Mindistance (n_MinDistance.Value;                2
        // 10) Randomness (PotSize) (n_PotSize.Value;           16
        // 11) VeryHighRes (cb_VeryHighRes.Checked;             true
        // 12) Interpolation: (dd_interpol.SelectedItem.ToString: bilinear,
        //            bicubic,
        //            HQ bilinear,
        //            HQ bicubic)                               HQbicubic
        // 13) JpgQuality (n_JpgQuality.Value;                  80
        // 14) IncludeSubdirectories (cb_IncludeSubdirectories.Checked; true!
        // 15) JpgExt (rb_jpg.Checked;                          false
        // 16) PngExt (rb_png.Checked;                          false
        // 17) BmpExt (rb_bmp.Checked;                          false
        // 18)  AllExt (rb_all.Checked;                          true
        public bool set_Options(string ID, Object val)
        {
            switch (ID)
            {
                // 01) MosaikMode (rb_MComplex.Checked: sonst simple;   complex
                case "x_OptionsMode":
                    // Both buttons are cleared first. If val is neither "complex" nor "simple",
                    // neither stays checked and get_MosaikAssemblyOptions then reports "simple".
                    rb_MComplex.Checked = false;
                    rb_MSimple.Checked = false;
                    // The cast needs val to be a string or null; any other type throws
                    // InvalidCastException instead of returning false.
                    if ((string)val == "complex") rb_MComplex.Checked = true;
                    if ((string)val == "simple") rb_MSimple.Checked = true;
                    return true;

                // 02) UseAllTiles (cb_UseAllTiles.Checked;             true
                case "cb_UseAllTiles":
                    cb_UseAllTiles.Checked = Convert.ToBoolean(val);
                    return true;

                // 03) RandomTileOffset (cb_RandomTileOffset.Checked;   false
                case "cb_RandomTileOffset":
                    cb_RandomTileOffset.Checked = Convert.ToBoolean(val);
                    return true;

                // 04) AdjustColors (cb_AdjustColors.Checked;           true
                case "cb_AdjustColours":
                    cb_AdjustColors.Checked = Convert.ToBoolean(val);
                    return true;

                // 05) OnlyBrightness (cb_OnlyBrightness.Checked;       false
                case "cb_OnlyBrightness":
                    cb_OnlyBrightness.Checked = Convert.ToBoolean(val);
                    return true;

                // 06) AdjustColorsValue (n_AdjustColors.Value;         100
                case "n_AdjustColors":
                    // A NumericUpDown throws ArgumentOutOfRangeException for values outside its
                    // limits; here those are 0 to 255.
                    n_AdjustColors.Value = Convert.ToInt32(val);
                    return true;

                // 07) LiveUpdate (cb_LiveUpdate.Checked;               false
                case "cb_LiveUpdate":
                    cb_LiveUpdate.Checked = Convert.ToBoolean(val);
                    return true;

                // 08) PlacingMode: (rb_BestColorMatch.Checked:         RandomTiles
                //            rb_RandomTile.Checked:  RandomTiles
                //            rb_ForceDistance.Checked:  ForceDistance else: rb_BestColorMatch)
                case "x_TilePlacementMode":
                    // Clearing all three first means an unknown string leaves no placement button
                    // checked, and get_MosaikAssemblyOptions falls back to "BestColorMatch".
                    rb_BestColorMatch.Checked = false;
                    rb_ForceDistance.Checked = false;
                    rb_RandomTile.Checked = false;
                    if ((string)val == "BestColorMatch") rb_BestColorMatch.Checked = true;
                    if ((string)val == "RandomTiles") rb_RandomTile.Checked = true;
                    if ((string)val == "ForceDistance") rb_ForceDistance.Checked = true;
                    return true;

                // 09) Mindistance (n_MinDistance.Value;                2
                case "n_MinDistance":
                    // The designer limits this value to 1 to 10, so for example 0 or 11 throws.
                    n_MinDistance.Value = Convert.ToInt32(val);
                    return true;

                // 10) Randomness (PotSize) (n_PotSize.Value;           16
                case "n_PotSize":
                    // The limits are 2 to the default maximum of 100.
                    n_PotSize.Value = Convert.ToInt32(val);
                    return true;

                // 11) VeryHighRes (cb_VeryHighRes.Checked;             true
                case "cb_VeryHighRes":
                    cb_VeryHighRes.Checked = Convert.ToBoolean(val);
                    return true;

                // 12) Interpolation: (dd_interpol.SelectedItem.ToString: bilinear,
                //            bicubic,
                //            HQ bilinear,
                //            HQ bicubic)                               HQbicubic
                case "x_InterpolationMode":
                    // An unknown string leaves the current selection unchanged, yet the method
                    // still returns true.
                    if ((string)val == "bilinear") dd_interpol.SelectedIndex = 0;
                    if ((string)val == "bicubic") dd_interpol.SelectedIndex = 1;
                    if ((string)val == "HQ bilinear") dd_interpol.SelectedIndex = 2;
                    if ((string)val == "HQ bicubic") dd_interpol.SelectedIndex = 3;
                    return true;

                // 13) JpgQuality (n_JpgQuality.Value;                  80
                case "n_JpgQuality":
                    // The limits are 1 to the default maximum of 100.
                    n_JpgQuality.Value = Convert.ToInt32(val);
                    return true;

                // 14) IncludeSubdirectories (cb_IncludeSubdirectories.Checked; true!
                case "cb_IncludeSubdirectories":
                    cb_IncludeSubdirectories.Checked = Convert.ToBoolean(val);
                    return true;

                // The four extension buttons share one group box, so setting one to true unchecks
                // the others. Setting one to false can leave none checked, so restore the button
                // that is true last.
                case "rb_jpg": // 15) JpgExt (rb_jpg.Checked;                          false
                    rb_jpg.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_png": // 16) PngExt (rb_png.Checked;                          false
                    rb_png.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_bmp": // 17) BmpExt (rb_bmp.Checked;                          false
                    rb_bmp.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_all":// 18)  AllExt (rb_all.Checked;                          true
                    rb_all.Checked = Convert.ToBoolean(val);
                    return true;

                case "cb_Overlay":// 19)  Overlay (cb_Overlay.Checked;                          true
                    cb_Overlay.Checked = Convert.ToBoolean(val);
                    return true;

                case "n_Overlay":// 20)  OverlayProzent (n_Overlay.Value;                  80
                    // The limits are 1 to the default maximum of 100.
                    n_Overlay.Value = Convert.ToInt32(val);
                    return true;

                case "cb_AddRandomization": // 21)  AddRandomization (cb_AddRandomization.Checked; false
                    cb_AddRandomization.Checked = Convert.ToBoolean(val);
                    return true;

                case "cb_RotateTiles": // 22)  RotateTiles (cb_RotateTiles.Checked; true
                    cb_RotateTiles.Checked = Convert.ToBoolean(val);
                    return true;

                // Einzelne Radiobuttons direkt setzen
                case "rb_ForceDistance":
                    rb_ForceDistance.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_RandomTile":
                    rb_RandomTile.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_BestColorMatch":
                    rb_BestColorMatch.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_MComplex":
                    rb_MComplex.Checked = Convert.ToBoolean(val);
                    return true;

                case "rb_MSimple":
                    rb_MSimple.Checked = Convert.ToBoolean(val);
                    return true;
            }
            // An unknown ID changes nothing and returns false, so a caller can tell a stored key
            // that no longer exists.
            return false;
        }
        #endregion
    }
}
