/*
 * Drives the main window's state machine and its message list. GUI_HandleGUI takes a state key and
 * enables controls, resets labels and clears data to match it. "0" frees the pictures and all
 * data, "A" disables the later steps after start, "B.1" follows a new source image, "B.2" a new
 * tile list, "C" recomputes sizes after a resize or tile preparation, and "D" shows a finished
 * mosaic. The key is kept in gui_state, which the project save writes out and the project load
 * restores. WriteInfoBox keeps the newest message at the top of lb_info.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;


namespace MosariZer
{
    public partial class Main : Form
    {
        /// <summary>
        /// When true, the Debug.WriteLineIf traces in the JPEG save and the tile folder scan are
        /// written.
        /// </summary>
        private bool B_diagn = true; // zeige Debugmeldungen an

        /// <summary>
        /// parameters is only read by B.1, which takes the image name at index 0, and by D, which
        /// takes the count of used tiles at index 0. Every other state is called with null.
        /// </summary>
        private void GUI_HandleGUI(string zustand, object[] parameters)
        {
            // Maximalwert
            int maxwert = 32768;

            // Einstellungen
            object[] par = frm_opt.get_MosaikAssemblyOptions(false);
            // Index 1 of the assembly options decides in state C whether a surplus of tiles is
            // marked red (true) or orange (false).
            bool errTextShow = (bool)par[1];

            // gui_state-Merker
            gui_state = zustand;

            // A key that matches no case only updates gui_state.
            switch (zustand)
            {
                // Neustart
                case "0":
                    // Alle Variablen löschen
                    // The old pictures are released; the tiles are not, the tile preview may
                    // still show them.
                    foreach (Bitmap old in new Bitmap[] { B_orig, B_modi, B_mosa_pv, B_mosa })
                        if (old != null)
                            old.Dispose();
                    // Nulling the fields after Dispose lets the null checks in state C, state D
                    // and the picture click handlers see that no picture exists.
                    this.B_orig = null;
                    this.B_modi = null;
                    this.B_mosa_pv = null;
                    this.B_mosa = null;
                    this.M_map = null;
                    this.files = null;
                    this.p_db = null;
                    this.c_db = null;
                    this.pb_bild_orig.Image = null;
                    this.pb_bild_modi.Image = null;
                    this.pb_bild_mosa.Image = null;
                    break;

                // Standard nach Start/Hochladen
                case "A":
                    // Turns off every control that needs a loaded image or tile list. The load and
                    // save buttons are not touched here.
                    this.b_ChangeInitialResolution.Enabled = false;
                    this.n_ImageResolution.Enabled = false;
                    this.b_PrepareTiles.Enabled = false;
                    this.n_TileResolution.Enabled = false;
                    this.b_AssembleMosaic.Enabled = false;
                    this.b_SaveMosaic.Enabled = false;
                    this.b_ShowTiles.Enabled = false;
                    this.b_ShowTileList.Enabled = false;
                    break;

                // original Bild hochgeladen
                case "B.1":
                    // A new source image invalidates any earlier resize and mosaic, so the labels,
                    // bitmaps and map derived from them are reset below.
                    this.b_ChangeInitialResolution.Enabled = true;
                    this.n_ImageResolution.Enabled = true;
                    this.b_AssembleMosaic.Enabled = false;
                    this.b_SaveMosaic.Enabled = false;
                    
                    // Rücksetzen der Modified-Daten
                    this.l_B_modi_brei_ch.Text = "-";
                    this.l_B_modi_hoeh_ch.Text = "-";
                    this.l_B_modi_farb_ch.Text = "-";
                    this.l_B_modi_pixel_ch.Text = "-";

                    // Rücksetzen der Mosaik-Daten
                    this.l_B_mosa_brei_ch.Text = "-";
                    this.l_B_mosa_hoeh_ch.Text = "-";
                    this.l_B_mosa_uele_ch.Text = "-";

                    // Löschen des Mosaikbildes
                    B_mosa = null;
                    B_mosa_pv = null;
                    this.pb_bild_mosa.Image = null;

                    // Löschen des modifizierten Bildes
                    B_modi = null;
                    this.pb_bild_modi.Image = null;

                    // Löschen der Mosaikkarte
                    this.M_map = null;

                    // Bildeigenschaften
                    this.l_B_orig_name_ch.Text = (string)parameters[0];
                    // B_orig must already be set by the caller and parameters[0] must hold the
                    // display name, as b_LoadInitialImage_Click provides.
                    this.l_B_orig_hoeh_ch.Text = B_orig.Height.ToString();
                    this.l_B_orig_brei_ch.Text = B_orig.Width.ToString();
                    this.l_B_orig_fbpp_ch.Text = IMG.GetImageColorDepth(B_orig).ToString() + " Bit";
                    this.l_B_orig_farb_ch.Text = IMG.GetColorNumber(B_orig).ToString();
                    break;

                // Kachelordner hochgeladen
                case "B.2":
                    // Kacheldaten zurücksetzen
                    this.b_AssembleMosaic.Enabled = false;
                    this.b_SaveMosaic.Enabled = false;

                    bool noTiles;
                    if (this.files != null) noTiles = !(this.files.Length > 0); else noTiles = true;

                    // With tiles, preparation and both tile views are enabled. Without tiles, only
                    // the two view buttons are disabled; b_PrepareTiles and n_TileResolution keep
                    // whatever state they had.
                    if (!noTiles)
                    {
                        this.b_PrepareTiles.Enabled = true;
                        this.n_TileResolution.Enabled = true;
                        this.b_ShowTiles.Enabled = true;
                        this.b_ShowTileList.Enabled = true;
                    }
                    else
                    {
                        this.b_ShowTileList.Enabled = false;
                        this.b_ShowTiles.Enabled = false;
                    }

                    // Verfügbare Kacheln reseten
                    this.l_B_mosa_uele_ch.Text = "-";

                    // Anzahl der Kacheln
                    this.l_B_mosa_nele_ch.Text = "-";
                    // The label shows the count only for a non-empty list and otherwise stays "-".
                    if (files != null && files.Length > 0) l_B_mosa_nele_ch.Text = files.Length.ToString();

                    // Bereinigung alter Variablen
                    this.M_map = null;
                    // Prepared tiles and the map belong to the previous list and are dropped. The
                    // mosaic picture box is cleared, but B_mosa and B_mosa_pv keep their bitmaps.
                    this.p_db = null;
                    this.c_db = null;
                    this.pb_bild_mosa.Image = null;

                    // Kachelansicht schließen
                    if (files == null || files.Length == 0)
                    {
                        // Hides the tile preview when there is nothing to show in it.
                        this.frm_kvs.Hide();
                    }

                    break;

                // Erstelle Kacheln
                case "C":
                    // State C is reached from both resolution controls, the resize button, tile
                    // preparation and a tile database load. Each part therefore checks for its own
                    // data before using it.
                    if (this.B_modi != null)
                    {
                        l_B_modi_hoeh_ch.Text = this.B_modi.Height.ToString();
                        l_B_modi_brei_ch.Text = this.B_modi.Width.ToString();
                        l_B_modi_farb_ch.Text = IMG.GetColorNumber(this.B_modi).ToString();
                        // The tile count is the resized image's pixel count, one tile per pixel:
                        // 100 x 75 gives 7500.
                        l_B_modi_pixel_ch.Text = (B_modi.Width * B_modi.Height).ToString();
                    }
                    
                    // Höhen- und Breitenberechnung der Mosaike
                    if (B_orig != null && B_orig.Width > 0)
                    {
                        // Width is the tile size times the tile count in X. Height first rounds
                        // the row count down from the aspect ratio. With tile size 100, X count
                        // 100 and a 4000 x 3000 original, width is 10000, rows are (int)(0.75 ×
                        // 100) = 75, and height is 7500.
                        int MosaicWidth = (int)(n_TileResolution.Value * this.n_ImageResolution.Value);
                        int MosaicHeight = (int)(n_TileResolution.Value *
                            (int)((float)B_orig.Height / (float)B_orig.Width
                            * (float)this.n_ImageResolution.Value));

                        this.l_B_mosa_brei_ch.Text = MosaicWidth.ToString();
                        this.l_B_mosa_hoeh_ch.Text = MosaicHeight.ToString();

                        // A side larger than maxwert is shown in red, and in black otherwise.
                        this.l_B_mosa_brei_ch.ForeColor = (MosaicWidth > maxwert) ?
                            System.Drawing.Color.Red : System.Drawing.Color.Black;
                        this.l_B_mosa_hoeh_ch.ForeColor = (MosaicHeight > maxwert) ?
                            System.Drawing.Color.Red : System.Drawing.Color.Black;
                    }

                    // Anzahl der Kacheln pro Pixel -> Überschuss Färbung
                    if (files != null && this.B_modi != null)
                    {
                        // Each pixel takes one tile, so more tiles than pixels means some tiles
                        // cannot be placed even once: 8000 tiles on 100 x 75 pixels leave at least
                        // 500 unused.
                        if (this.files.Length > (this.B_modi.Height * this.B_modi.Width))
                        {
                            if (errTextShow)
                                l_B_modi_pixel_ch.ForeColor = Color.Red;
                            else
                                l_B_modi_pixel_ch.ForeColor = Color.Orange;
                        }
                        else
                            l_B_modi_pixel_ch.ForeColor = Color.Black;
                    }

                    // Mosaik erstellbar
                    if (this.p_db != null && p_db.Length > 0 &&
                        this.B_modi != null)
                    {
                        // Assembly needs prepared tiles and a resized image. Saving stays off
                        // until state D has a preview to save.
                        this.b_AssembleMosaic.Enabled = true;
                        this.b_SaveMosaic.Enabled = false;
                    }
                    break;

                // Mosaik erstellt mit Info ob alle Kacheln benutzt wurden
                case "D":
                    // D only acts while the assembly inputs are still present. With no B_mosa_pv,
                    // for example after a failed build, nothing is shown and saving stays
                    // disabled.
                    if (p_db != null && p_db.Length>0 &&
                        B_modi != null)
                    {
                        bool noPreview;
                        if (this.B_mosa_pv != null) noPreview = false; else noPreview = true;
                        if (!noPreview)
                        {
                            // Saving is enabled, the used-tile count is shown, and a warning
                            // appears when either mosaic side (B_modi side times tile size)
                            // exceeds maxwert. The preview is still displayed in that case.
                            this.b_SaveMosaic.Enabled = true;
                            // parameters[0] carries the count of distinct tiles placed in M_map.
                            this.l_B_mosa_uele_ch.Text = parameters[0].ToString();
                            // Warendung vor überschuss
                            if (B_modi.Width * n_TileResolution.Value > maxwert ||
                                B_modi.Height * n_TileResolution.Value > maxwert)
                                MessageBox.Show(
                                    IFO.GetMessage(false,LangID,29,null),
                                    errstr
                                );
                            // Anzeigung des Mosaikbildes
                            this.pb_bild_mosa.Image = B_mosa_pv;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The new message is appended at the end and then rotated to index 0, so the list reads
        /// newest first. For example, [b, a] plus c becomes [b, a, c], then [b, b, a] during the
        /// shift, then [c, b, a].
        /// </summary>
        private void WriteInfoBox(string message)
        {
            lb_info.Items.Add(message);
            // wenn lst_info mehr als 1 Element besitzt
            if (lb_info.Items.Count > 1)
            {
                // zwischenspeichern unterstes Element
                object tmpObj = lb_info.Items[lb_info.Items.Count - 1];
                // alle Elemente nach unten schieben
                for (int k = lb_info.Items.Count - 1; k > 0; k--)
                {
                    // The loop runs from the end so each slot is read before it is overwritten.
                    lb_info.Items[k] = lb_info.Items[k - 1];
                }
                // letztes Element mit zwischengespeichertem Element füllen
                lb_info.Items[0] = tmpObj;
            }
        }
    }
}
