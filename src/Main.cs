/*
 * Holds the main window's state and runs the mosaic steps behind its buttons. The constructor
 * loads texts, wires the child windows' callbacks and applies state "A". A source image goes into
 * B_orig and is scaled to B_modi, whose pixels each become one tile. Tile preparation crops and
 * scales every file into p_db and its mean colour into c_db. Assembly fills M_map with a tile
 * index for each B_modi pixel and draws B_mosa and the one-pixel-per-tile preview B_mosa_pv.
 * Saving writes the mosaic, or in silent mode streams it as BMP strip by strip, and a project save
 * packs all of this into an archive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace MosariZer
{
    public partial class Main : Form
    {
        // Attributes
        private int LangID = 1; // 0:GER 1:ENG

        // Objects
        // zur Manipulation der Bilder
        IMG_Manipulation IMG = new IMG_Manipulation();
        // allg. Funktionen
        FKT_General GEN = new FKT_General();
        // Funktionen zur Bedienelementsteuerung
        GUI IFO = new GUI();
        // Funktion zum Packen und Entpacken der Projektdateien
        GZIP ZIP = new GZIP();

        // Forms
        Optionen frm_opt = new Optionen();
        Hilfe frm_hlp = new Hilfe();
        Info frm_ifo = new Info();
        /// <summary>
        /// There are three separate preview windows, one each for the original, the resized and the
        /// mosaic picture.
        /// </summary>
        Vorschau frm_pv_orig = new Vorschau();
        Vorschau frm_pv_modi = new Vorschau();
        Vorschau frm_pv_mosa = new Vorschau();
        Kacheln frm_kch = new Kacheln();
        Kachelvorschau frm_kvs = new Kachelvorschau();

        // Parameter
        Bitmap B_orig = null, B_modi = null, B_mosa_pv = null, B_mosa = null;
        /// <summary>
        /// M_map[x, y] is the p_db index placed at pixel (x, y) of B_modi. During assembly, -1
        /// marks a pixel that has not been assigned yet.
        /// </summary>
        int[,] M_map;
        /// <summary>
        /// Compared case-insensitively with file extensions, both for the source image and for
        /// tiles.
        /// </summary>
        string[] AllowedExtensions = { ".jpg",".jpeg",".bmp",".png"};
        /// <summary>
        /// Tile paths. p_db[k] and c_db[k] are built from files[k] and rely on the same order.
        /// </summary>
        string[] files;
        Bitmap[] p_db;
        Color[] c_db;
        /// <summary>
        /// Tracks whether frm_kvs is shown, so loaders only refresh the preview while it is open.
        /// </summary>
        bool B_TilePreviewHidden = true;
        /// <summary>
        /// Caption of every error message box.
        /// </summary>
        string errstr = "Bazinga!";
        /// <summary>
        /// resfld + messfile is the language file path, relative to the working directory.
        /// </summary>
        string resfld = "res/"; // Sprachdateien
        string messfile = "msg.lang"; // Sprachdatei
        /// <summary>
        /// The current GUI state key. "A" is applied at the end of the constructor.
        /// </summary>
        string gui_state = "A"; // GUI Status

        public Main()
        {
            InitializeComponent();

            // Meldungen besorgen
            IFO.LoadMessages(resfld+messfile);

            // Sprachoptionen einfüllen
            this.cb_language.Items.Add("Deutsch");
            this.cb_language.Items.Add("English");
            // Setting SelectedIndex fires cb_LanguageChanged, so German texts are applied at start
            // even though LangID begins at 1. LoadMessages must run before this.
            this.cb_language.SelectedIndex = 0;

            // Setzen des Fensters für Bilder
            this.pb_bild_modi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // Zoom keeps each picture's aspect ratio inside its box.
            this.pb_bild_orig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_bild_mosa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // Setzen der Schrittweite
            this.pb1.Step = 1;

            // CallBack für den Inhalt der Infobox
            this.frm_kch.InfoCallBack = new Delegate_Info(this.WriteInfoBox);
            this.frm_opt.UpdateOptionsCallBack = new Delegate_GUIOpt(this.GUI_HandleGUI);

            // Callbacks für Kacheln zeigen, Kachelinfo, Extensionliste, GUI
            this.frm_kch.ExtensionListCallBack = new Delegate_ExtensionList(this.get_AllowedExtensions);
            // The tile list window asks for the allowed extensions, hands back its edited file
            // list through SetTileList, and can set GUI states.
            this.frm_kch.SetFileListCallBack = new Delegate_SetFileList(this.SetTileList);
            this.frm_kch.GUITilCallBack = new Delegate_GUITil(this.GUI_HandleGUI);
            this.frm_opt.UpdateOptionsCallBack = new Delegate_GUIOpt(this.GUI_HandleGUI);

            // Callbacks für Kachelvorschau
            this.frm_kvs.GetTileNumberCallBack = new Delegate_GetTileNumber(this.SendTileNumber);
            // The tile preview pulls the count, name slices and bitmap slices from the callback
            // members, and hides itself through Form_CloseTilePreview.
            this.frm_kvs.GetFileListCallBack = new Delegate_GetFileList(this.SendFileNames);
            this.frm_kvs.GetImageDBCallBack = new Delegate_GetImageDB(this.SendImageDB);
            this.frm_kvs.CloseTilePreviewCallBack = new Delegate_CloseTilePreview(this.Form_CloseTilePreview);

            // Info schreiben
            this.WriteInfoBox(IFO.GetMessage(false, LangID, 0, null));

            // gui_state is "A" here, so all tile and mosaic steps start disabled.
            GUI_HandleGUI(gui_state, null);
        }

        #region BUTTONS
        private void b_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void b_options_Click(object sender, EventArgs e)
        {
            frm_opt.Show();
            frm_opt.set_AllowChanges();
        }

        private void b_manual_Click(object sender, EventArgs e)
        {
            frm_hlp.Show();
        }

        private void b_info_Click(object sender, EventArgs e)
        {
            frm_ifo.Show();
        }

        private void b_ShowTileList_Click(object sender, EventArgs e)
        {
            frm_kch.Show();
        }

        /// <summary>
        /// Opens only for a non-empty file list, draws the current page through sb01_Scroll and
        /// records the preview as visible.
        /// </summary>
        private void Form_OpenTilePreview()
        {
            if (files != null && files.Length > 0)
            {
                frm_kvs.Show();
                frm_kvs.sb01_Scroll(null, null);
                B_TilePreviewHidden = false;
            }
        }

        private void Form_CloseTilePreview()
        {
            // Hides frm_kvs only while it is among the open forms, then marks the preview as
            // hidden.
            foreach (Form form in Application.OpenForms)
                if (form == frm_kvs)
                {
                    frm_kvs.Hide();
                    B_TilePreviewHidden = true;
                }
        }

        private void pb_bild_orig_Click(object sender, EventArgs e)
        {
            // Clicking a picture opens its preview window only once that picture exists. The same
            // rule applies to the two handlers below.
            if (B_orig != null)
            {
                frm_pv_orig.Show();
                frm_pv_orig.show_image(
                    B_orig,
                    IFO.GetMessage(true,LangID,39,null)
                );
            }
        }

        private void pb_bild_modi_Click(object sender, EventArgs e)
        {
            if (B_modi != null)
            {
                frm_pv_modi.Show();
                frm_pv_modi.show_image(
                    B_modi,
                    IFO.GetMessage(true, LangID, 40, null)
                );
            }
        }

        private void pb_bild_mosa_Click(object sender, EventArgs e)
        {
            if (B_mosa_pv != null)
            {
                frm_pv_mosa.Show();
                frm_pv_mosa.show_image(
                    B_mosa_pv,
                    IFO.GetMessage(true, LangID,41,null)
                );
            }
        }

        private void b_ShowTiles_Click(object sender, EventArgs e)
        {
            Form_OpenTilePreview();
        }

        private void b_LoadInitialImage_Click(object sender, EventArgs e)
        {
            if (ofd_image.ShowDialog() == DialogResult.OK)
            {
                bool allowed = false;
                string filextension = Path.GetExtension(ofd_image.FileName);
                string fullpath = ofd_image.FileName;
                // fileparts.Last() is the file name without its folder. It is used in the messages
                // and the original name label.
                string[] fileparts = fullpath.Split('\\');
                // Extensionslist durchlaufen und nach Übereinstimmung suchen
                foreach (string extension in AllowedExtensions)
                    allowed = System.String.Equals(filextension, extension, StringComparison.CurrentCultureIgnoreCase) ? true : allowed;

                // allowed ends up true when the extension matches an entry of AllowedExtensions,
                // ignoring case. So this branch is the rejection case.
                if (!allowed)
                {
                    WriteInfoBox(
                        IFO.GetMessage(false,LangID,4,new object[]{fileparts.Last(),filextension})
                    );
                }
                else
                {
                    // Anzeigung des Ausgangsbildes
                    WriteInfoBox(IFO.GetMessage(false, LangID, 5, new object[] { fileparts.Last() }));
                    try
                    {
                        // A file that GDI+ cannot read throws in the Bitmap constructor. The catch
                        // then shows a message, and B_orig and the GUI state stay as they were.
                        B_orig = new Bitmap(ofd_image.FileName);
                        pb_bild_orig.Image = B_orig;
                        // B.1 reads B_orig's size and colours, so B_orig must be assigned first.
                        GUI_HandleGUI("B.1", new object[] { fileparts.Last() });
                    }
                    catch
                    {
                        MessageBox.Show(
                            IFO.GetMessage(false,LangID,27,null),
                            errstr
                        );
                    }
                }
            }
        }

        private void b_LoadTileFolder_Click(object sender, EventArgs e)
        {
            if (fbd_elements.ShowDialog() == DialogResult.OK)
            {
                // Option 15 adds subfolders to the search. Options 16 to 18 each select one file
                // pattern.
                object[] par = frm_opt.get_MosaikAssemblyOptions(false);
                string[] patterns = { "*.jpg", "*.png", "*.bmp", "*.*" };
                bool[] ticked = { (bool)par[16], (bool)par[17], (bool)par[18], (bool)par[19] };
                bool B_subdir = (bool)par[15];
                string Srch = patterns[3];

                // Srch stays "*.*" unless a pattern is ticked, and a later tick overrides an
                // earlier one. With png and bmp both ticked, only "*.bmp" is searched.
                for (int k = 0; k < 3; k++)
                    Srch = ticked[k] ? patterns[k] : Srch;

                System.Diagnostics.Debug.WriteLineIf(
                    B_diagn,
                    "b_loadfolder_Click - Durchsuche nach Dateitypen: " + Srch
                );

                // Kacheln finden
                if (B_subdir)
                {
                    // The pattern only filters names. Each hit is still checked against
                    // AllowedExtensions below, so a non-image file found by "*.*" is dropped.
                    files = Directory.GetFiles(fbd_elements.SelectedPath, Srch, SearchOption.AllDirectories);
                }
                else
                {
                    files = Directory.GetFiles(fbd_elements.SelectedPath, Srch, SearchOption.TopDirectoryOnly);
                }

                // Rejected paths are set to null and allowed ones are sent to the tile list window
                // in the same pass. The nulls are removed afterwards, so k stays valid during this
                // pass.
                for (int k = 0; k < files.Length; k++ )
                {
                    string filext = Path.GetExtension(files[k]);
                    bool allowed = false;
                    foreach (string extension in AllowedExtensions)
                    {
                        allowed = System.String.Equals(filext, extension, StringComparison.CurrentCultureIgnoreCase) ?
                            true : allowed;
                    }
                    if (!allowed)
                    {
                        files[k] = null;
                    }
                    else
                    {
                        frm_kch.lst_AddFile(
                            files[k],
                            false,
                            true
                        );
                    }
                }

                // reduzieren
                for (int k = 0; k < files.Length; k++ )
                {
                    if (files[k] == null)
                    {
                        // After a removal k is stepped back, so the entry that now sits at index k
                        // is also tested.
                        files = GEN.RemoveElementFromArray(files, k);
                        k--;
                    }
                }

                if (B_diagn)
                {
                    System.Diagnostics.Debug.WriteLine(files.Length.ToString() + " Dateien gefunden.");
                }

                WriteInfoBox(
                    IFO.GetMessage(false,LangID,6,null)
                );

                // B.2 recounts the tiles and drops the prepared tiles and map built from the
                // previous list.
                GUI_HandleGUI("B.2", null);

                if (!B_TilePreviewHidden)
                {
                    frm_kvs.sb01_Scroll(null, null);
                }
            }
        }

        private void b_ChangeInitialResolution_Click(object sender, EventArgs e)
        {
            object[] par = frm_opt.get_MosaikAssemblyOptions(false);
            // Option 13 names the scaling method passed to ResizeImage.
            string scaling = (string)par[13];

            // The control's Minimum of 1 keeps this true, so B_modi is always replaced by a new
            // scaled copy of B_orig.
            if (n_ImageResolution.Value > 0)
            {
                // Orginalbild in der Auflösung anpassen
                B_modi = IMG.ResizeImage(
                    B_orig, 
                    System.Convert.ToDouble(n_ImageResolution.Value), 
                    scaling);
            
                // Bild anzeigen
                pb_bild_modi.Image = B_modi;
                WriteInfoBox(
                    IFO.GetMessage(false,LangID,7,new object[] {B_modi.Width, B_modi.Height})
                );
            }

            // State C runs on every click to refresh the sizes, colours and the assemble button.
            GUI_HandleGUI("C", null);
        }

        private void b_PrepareTiles_Click(object sender, EventArgs e)
        {
            // Optionen
            object[] par = frm_opt.get_MosaikAssemblyOptions(false);
            string scaling = (string)par[13];
            Random rnd = new Random();
            // When option 2 is true, a random square is cut from each tile instead of the centred
            // one.
            bool square = (bool)par[2];

            // initialisiere Progressbar
            this.pb1.Maximum = files.Length;
            this.pb1.Value = 0;

            // Both arrays are sized to files. A missing file therefore leaves null in p_db and the
            // default colour in c_db at its index.
            p_db = new Bitmap[files.Length];
            c_db = new Color[files.Length];
            for (int k = 0; k < files.Length; k++)
            {
                if (File.Exists(files[k]))
                {
                    // Kachelbild laden
                    Bitmap p_tmp = new Bitmap(files[k]);

                    // Rotation Bild nach Exif-Daten von der Kamera ausrichten
                    int ExifRotValue = 0;
                    // Property 274 is the EXIF orientation tag. Values 3, 6 and 8 are turned
                    // upright, and every other value leaves the picture as it is.
                    if (p_tmp.PropertyIdList.Contains(274))
                        ExifRotValue = p_tmp.GetPropertyItem(274).Value[0];

                    switch (ExifRotValue)
                    {
                        case 3:
                            p_tmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            break;
                        case 6:
                            p_tmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        case 8:
                            p_tmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                        case 7:
                            break;
                    }

                    // Höhe und Breite
                    int cheight = p_tmp.Height;
                    // Width and height are taken after the orientation rotation above, so the crop
                    // fits the turned picture.
                    int cwidth = p_tmp.Width;

                    // beschneide Bild in den quadratischen Hauptteil
                    if (cheight != cwidth)
                    {
                        int offs = 0;
                        Rectangle section = new Rectangle(0, 0, 0, 0);

                        if (!square)
                        {
                            // mittiger Abschnitt
                            if (cheight > cwidth)
                            {
                                // The centred square drops half the excess on each side. A picture
                                // 400 wide and 600 high gives offs = floor(200 / 2) = 100 and the
                                // square (0, 100, 400, 400).
                                offs = (int)Math.Floor((double)(cheight - cwidth) / 2);
                                section = new Rectangle(0, offs, cwidth, cwidth);
                            }
                            else
                            {
                                offs = (int)Math.Floor((double)(cwidth - cheight) / 2);
                                section = new Rectangle(offs, 0, cheight, cheight);
                            }
                        }
                        else
                        {
                            // zufälliger Abschnitt
                            if (cheight > cwidth)
                            {
                                // rnd.Next(n) returns 0 to n − 1. For a picture 400 wide and 600
                                // high, the offset falls between 0 and 199.
                                offs = rnd.Next(cheight - cwidth);
                                section = new Rectangle(0, offs, cwidth, cwidth);
                            }
                            else
                            {
                                offs = rnd.Next(cwidth - cheight);
                                section = new Rectangle(offs, 0, cheight, cheight);
                            }
                        }

                        // CropImage returns the square section. It replaces p_tmp and is then
                        // scaled and disposed below.
                        p_tmp = IMG.CropImage(p_tmp, section);
                    }

                    // Verkleinerung auf die voreingestellte Auflösung und abspeichern
                    p_db[k] = IMG.ResizeImage(
                        p_tmp,
                        Convert.ToDouble(n_TileResolution.Value),
                        scaling
                    );

                    // Kachelbild freigeben
                    p_tmp.Dispose();
                    
                    // mittlere Farbe für Vergleiche berechnen
                    c_db[k] = IMG.GetMeanColor(p_db[k]);

                    // Progressbar einen Schritt weiter gehen
                    this.pb1.PerformStep();
                }
                else
                {
                    // A path that no longer exists is reported and skipped, and the progress bar
                    // does not step for it.
                    WriteInfoBox(IFO.GetMessage(false, LangID, 9, new object[] { files[k] }));
                }
            }
            // "Kacheln erstellt"
            GUI_HandleGUI("C", null);

            WriteInfoBox(IFO.GetMessage(false, LangID, 10, new object[] { files.Length }));

            // Refreshes an open tile preview so it shows the prepared tiles.
            if (!B_TilePreviewHidden)
                frm_kvs.sb01_Scroll(null, null);
        }

        private void b_AssembleMosaic_Click(object sender, EventArgs e)
        {
            // alte Variablen zurücksetzen
            M_map = null;
            // The previous mosaic and preview bitmaps are disposed before a new build starts.
            if (B_mosa != null)
                B_mosa.Dispose();
            if (B_mosa_pv != null)
                B_mosa_pv.Dispose();

            object[] found = new object[3];

            // wenn Bild nicht manipuliert wird, dann B_modi zuweisen
            if (B_modi == null)
            {
                // Without a resize step, B_modi is a copy of B_orig, so SaveBigImage can lock the
                // one while it draws the overlay from the other.
                B_modi = new Bitmap(B_orig);
            }

            // ----------------------
            // Kachelzuordnung
            // ----------------------

            // Matrix anlegen, Faktoren aus den Optionen holen
            Bitmap B_temp;
            // q_val receives each tile's score from the first pass, index gives the order in which
            // tiles are placed, and index_tr marks the tiles that pass has placed.
            int[] q_val = new int[p_db.Length];
            for (int k = 0; k < q_val.Length; k++)
                q_val[k] = 0;
            int[] index_tr = new int[p_db.Length];
            for (int k = 0; k < index_tr.Length; k++)
                index_tr[k] = 0;
            int[] index = new int[p_db.Length];
            for (int k = 0; k < p_db.Length; k++)
                index[k] = k;
            // Every pixel starts at -1, so the strategies below only fill pixels the first pass
            // left free.
            M_map = new int[B_modi.Width, B_modi.Height];
            for (int k = 0; k < B_modi.Width; k++ )
            {
                for (int l = 0; l < B_modi.Height; l++ )
                {
                    M_map[k, l] = -1;
                }
            }
            // Einstellungen
            object[] par = frm_opt.get_MosaikAssemblyOptions(false);
            string mosaikmode = (string)par[0];
            bool complex_fstart = (bool)par[1];
            bool colorshift = (bool)par[3];
            bool onlybrightness = (bool)par[4];
            int th = (int)par[5];
            string conflstrat = (string)par[7];
            int dist = (int)par[8];
            int randomlevel = (int)par[9];
            bool overlay = (bool)par[10];
            // alpha is read as an integer percent and used as a fraction in the overlay.
            float alpha = (int)par[11];
            bool silent = (bool)par[12];
            bool forcespread = (bool)par[20];

            // Fortschritt
            pb1.Value = 0;
            pb1.Maximum = index_tr.Length;

            // Bild locken
            Rectangle rect = new Rectangle(0, 0, B_modi.Width, B_modi.Height);
            // B_modi stays locked for the whole tile search, and pixel colours are read through
            // B_lock. It is unlocked before the mosaic is drawn.
            BitmapData B_lock = B_modi.LockBits(
                rect,
                ImageLockMode.ReadWrite,
                B_modi.PixelFormat);

            // Only "complex" uses the first pass and the conflict strategies. "simple" and any
            // other mode give each pixel its closest-colour tile.
            switch (mosaikmode)
            {
                // allgemeiner Vergleich <complex>
                case "complex":
                    // found[0]:x-Koordinate der besten Übereinstimmung
                    // found[1]:y-Koordinate der besten Übereinstimmung
                    // found[2]:Index der besten Übereinstimmung
                    found[0] = 0;
                    found[1] = 0;
                    found[2] = 0;

                    // The first pass scores every tile with FindClosestColorPixel, orders the
                    // tiles by score through SortArray, then writes each tile into M_map at the
                    // pixel that search returns. This places every tile before the rest of the
                    // pixels are filled.
                    if (complex_fstart)
                    {
                        // suche bestes Bildelement
                        if (files.Length < (B_modi.Height * B_modi.Width))
                        {
                            pb1.Value = 0;
                            // The bar takes two steps per tile, one for scoring and one for
                            // placing.
                            pb1.Maximum = p_db.Length * 2;
                            WriteInfoBox(IFO.GetMessage(false,LangID,19,null));

                            for (int k = 0; k < p_db.Length; k++)
                            {
                                found = IMG.FindClosestColorPixel(B_lock, k, M_map, c_db);
                                q_val[k] = (int)found[2];
                                pb1.PerformStep();
                            }

                            // sortiere Bildelemente nach Benutzungswahrscheinlichkeit
                            index = GEN.SortArray(q_val, index, true);

                            // fülle sortierte außen mit guten Übereinstimmungen
                            WriteInfoBox(IFO.GetMessage(false,LangID,18,null));
                            // The search is given M_map, so it can take the pixels already placed
                            // in this loop into account.
                            for (int k = 0; k < p_db.Length; k++)
                            {
                                found = IMG.FindClosestColorPixel(B_lock, index[k], M_map, c_db);
                                M_map[(int)found[0], (int)found[1]] = index[k];
                                index_tr[index[k]] = 1;
                                pb1.PerformStep();
                            }
                        }
                        else
                        {
                            // With at least as many tiles as pixels, the first pass is skipped and
                            // the surplus is reported: 8000 tiles on 100 x 75 pixels report 500.
                            WriteInfoBox(IFO.GetMessage(false, LangID, 20, 
                                new object[]{files.Length - (B_modi.Height * B_modi.Width)}));
                        }
                    }

                    pb1.Value = 0;
                    pb1.Maximum = B_modi.Width;

                    // suche beste Übereinstimmung
                    WriteInfoBox(IFO.GetMessage(false,LangID,17,null));

                    // A strategy only fills pixels still at -1, so whatever the first pass placed
                    // is kept.
                    switch (conflstrat)
                    {
                        // Every free pixel gets the closest colour tile (rank 0), so a tile can
                        // repeat without limit.
                        case "BestColorMatch":
                            for (int k = 0; k < B_modi.Width; k++)
                            {
                                for (int l = 0; l < B_modi.Height; l++)
                                {
                                    Color temp_c = IMG.GetPixelColor(B_lock, k, l);
                                    if (M_map[k, l] == -1)
                                        // Bild zurücklegen, wenn noch nicht verwendet
                                        M_map[k, l] = IMG.FindClosestColorTile(temp_c, 0, c_db);
                                }
                                pb1.PerformStep();
                            }
                            break;

                        // RandomTiles picks among the randomlevel best-matching tiles per pixel.
                        // plusmatrix holds 0..randomlevel-1, and 0 is the best match. randomlevel
                        // must be at least 1 or temp_best cannot be indexed.
                        case "RandomTiles":
                            Random rnd = new Random();
                            int[,] plusmatrix = new int[B_modi.Width, B_modi.Height];
                            for (int k = 0; k < B_modi.Width; k++)
                            {
                                for (int l = 0; l < B_modi.Height; l++)
                                {
                                    // rnd.Next(randomlevel) draws a rank from 0 to randomlevel − 1
                                    // for each pixel in advance. With randomlevel 3, each pixel
                                    // gets one of its three closest tiles.
                                    plusmatrix[k, l] = rnd.Next(randomlevel);
                                }
                            }

                            for (int k = 0; k < B_modi.Width; k++)
                            {
                                for (int l = 0; l < B_modi.Height; l++)
                                {
                                    Color temp_c = IMG.GetPixelColor(B_lock, k, l);
                                    if (M_map[k, l] == -1)
                                    {
                                        // Damit bei einem Ausweichtreffer kein unerwarteter auftritt,
                                        // werden Stück für Stück die x besten Kacheln abgeklappert
                                        // die beste Kachel ist dabei der Wert 0 in plusmatrix
                                        int[] temp_best = new int[randomlevel];
                                        for (int m = 0; m < randomlevel; m++)
                                            temp_best[m] = IMG.FindClosestColorTile(temp_c, m, c_db);

                                        M_map[k, l] = temp_best[plusmatrix[k, l]];
                                    }
                                }
                                // Progressbar
                                pb1.PerformStep();
                            }
                            break;

                        case "ForceDistance":
                            // One generator for all pixels: new ones made in quick succession
                            // share their time seed and give the same start ranks.
                            Random rndX = new Random();
                            for (int k = 0; k < B_modi.Width; k++)
                            {
                                for (int l = 0; l < B_modi.Height; l++)
                                {
                                    Color temp_c = IMG.GetPixelColor(B_lock, k, l);
                                    if (M_map[k, l] == -1)
                                    {
                                        // index_add is the rank of the candidate tile: 0 is the
                                        // closest colour, and each step tries the next one.
                                        int index_add = 0;
                                        int[] coord = new int[2];
                                        coord[0] = k;
                                        coord[1] = l;

                                        // explizit zufälliger Wert bei Overlayverfahren
                                        if (forcespread)
                                        {
                                            // With spread on, the start rank is drawn from 0 to (2
                                            // × dist + 1)² − 2. For dist 1 that is 0 to 7, one
                                            // less than the 9 cells of the square.
                                            index_add = rndX.Next((dist * 2 + 1)*(dist*2 + 1) - 1);
                                        }

                                        int temptile = IMG.FindClosestColorTile(temp_c, index_add, c_db);

                                        // Moves to the next rank while the candidate already
                                        // appears in the square around (k, l). Cells still at -1
                                        // match no tile, so only placed tiles count.
                                        while (ComputeTileDistance(temptile, dist, coord))
                                        {
                                            index_add++;
                                            temptile = IMG.FindClosestColorTile(temp_c, index_add, c_db);
                                        }

                                        M_map[k, l] = temptile;
                                    }
                                }
                                // Progressbar
                                pb1.PerformStep();
                            }
                            break;

                        // An unknown strategy fills free pixels like BestColorMatch, but without
                        // stepping the progress bar.
                        default:
                            for (int k = 0; k < B_modi.Width; k++)
                            {
                                for (int l = 0; l < B_modi.Height; l++)
                                {
                                    Color temp_c = IMG.GetPixelColor(B_lock, k, l);
                                    if (M_map[k, l] == -1)
                                        // Bild zurücklegen, wenn noch nicht verwendet
                                        M_map[k, l] = IMG.FindClosestColorTile(temp_c, 0, c_db);
                                }
                            }
                            break;
                    }

                    break;

                // Farbpunktvergleich <simple>
                case "simple":
                    // Overwrites every pixel with its closest-colour tile, with no first pass and
                    // no -1 check.
                    for (int k = 0; k < B_modi.Width; k++)
                    {
                        for (int l = 0; l < B_modi.Height; l++)
                        {
                            Color temp_c = IMG.GetPixelColor(B_lock, k, l);
                            M_map[k, l] = IMG.FindClosestColorTile(temp_c, 0, c_db);
                        }
                    }
                    break;

                // keine Optimierung <default>
                default:
                    for (int k = 0; k < B_modi.Width; k++)
                    {
                        for (int l = 0; l < B_modi.Height; l++)
                        {
                            Color temp_c = IMG.GetPixelColor(B_lock, k, l);
                            M_map[k, l] = IMG.FindClosestColorTile(temp_c, 0, c_db);
                        }
                    }
                    break;
            }

            // Verschiedene Verteilungsstrategien
            WriteInfoBox(
                IFO.GetMessage(false,LangID,11,null)
            );

            // ------------------------
            // Mosaik zusammensetzen
            // ------------------------

            // Mosaikgröße festlegen x* skaliert
            int m_width = (int)(B_modi.Width * n_TileResolution.Value);
            // The mosaic size is B_modi's size times the tile size: 100 x 75 pixels with 100 px
            // tiles give 10000 x 7500.
            int m_height = (int)(B_modi.Height * n_TileResolution.Value);

            // Table with unique Tiles
            HashSet<int> PlacedTiles = new HashSet<int>();
            // PlacedTiles counts the distinct indices in M_map. This count is the used-tiles
            // number passed to state D.
            for (int k = 0; k < B_modi.Width; k++ )
            {
                for (int l = 0; l < B_modi.Height; l++ )
                {
                    PlacedTiles.Add(M_map[k, l]);
                }
            }

            // Progressbar
            pb1.Value = 0;
            pb1.Maximum = B_modi.Width;

            // Bild entsperren
            B_modi.UnlockBits(B_lock);

            // Silent mode only builds the one-pixel-per-tile preview here. The full image is drawn
            // at save time by SaveBigImage.
            if (!silent)
            {
                // Mosaik erstellen
                Graphics g = null;
                BitmapData B_lock02 = null;
                try
                {
                    // The whole mosaic is a single m_width x m_height bitmap. If it cannot be
                    // created or drawn, the catch sets the cb_VeryHighRes option.
                    B_mosa = new Bitmap(m_width, m_height);
                    g = Graphics.FromImage(B_mosa);
                    // B_mosa_pv has one pixel per tile and is locked for direct pixel writes.
                    B_mosa_pv = new Bitmap(B_modi.Width, B_modi.Height);
                    Rectangle rect_pv = new Rectangle(0, 0,
                        B_mosa_pv.Width, B_mosa_pv.Height);
                    B_lock02 = B_mosa_pv.LockBits(rect_pv,
                        ImageLockMode.ReadWrite,
                        B_mosa_pv.PixelFormat);

                    for (int k = 0; k < B_modi.Width; k++)
                    {
                        for (int l = 0; l < B_modi.Height; l++)
                        {
                            // Tile (k, l) is drawn at k × size, l × size. With size 100, tile (3,
                            // 2) fills 300,200 to 399,299.
                            Rectangle recttmp = new Rectangle(
                            (int)(k * n_TileResolution.Value),
                            (int)(l * n_TileResolution.Value),
                            (int)(n_TileResolution.Value),
                            (int)(n_TileResolution.Value));

                            if (colorshift)
                            {
                                // einfärben
                                Bitmap B_stmp = new Bitmap(p_db[M_map[k, l]]);
                                // With colorshift, a copy of the tile is recoloured towards the
                                // source pixel, and the preview pixel takes that copy's mean, not
                                // c_db.
                                // B_lock is released above, so the source pixel is read from B_modi.
                                B_temp = IMG.ChangeMeanColor(B_stmp, B_modi.GetPixel(k, l)
                                    , onlybrightness, th);
                                g.DrawImage(B_temp,
                                recttmp);
                                // Mittelfarbe für Farbvorschau
                                IMG.SetPixelColor(B_lock02, k, l, IMG.GetMeanColor(B_temp));
                                B_stmp.Dispose();
                            }
                            else
                            {
                                // Without colour shift, the tile is drawn as prepared and the
                                // preview pixel takes its stored mean colour.
                                g.DrawImage(p_db[M_map[k, l]],
                                recttmp);
                                // Mittelfarbe für Farbvorschau
                                IMG.SetPixelColor(B_lock02, k, l, c_db[M_map[k, l]]);
                            }
                        } // for l
                        // Progressbar
                        pb1.PerformStep();
                    } // for k

                    // Freigabe
                    g.Dispose();
                    B_mosa_pv.UnlockBits(B_lock02);

                    // Status angeben
                    WriteInfoBox(IFO.GetMessage(false,LangID,12,null));
                }
                catch
                {
                    // Nothing half built, nor the old mosaic disposed above, is kept: state "D"
                    // below then shows and saves no mosaic.
                    if (g != null)
                        g.Dispose();
                    if (B_lock02 != null)
                        B_mosa_pv.UnlockBits(B_lock02);
                    if (B_mosa != null)
                        B_mosa.Dispose();
                    B_mosa = null;
                    B_mosa_pv = null;
                    MessageBox.Show(
                        IFO.GetMessage(false,LangID,28,null),
                        errstr);
                    frm_opt.set_Options("cb_VeryHighRes", true);
                }
            }
            else
            {
                // Platzhalter
                int oh = B_modi.Height;
                // The loop walks rows k and then columns l, so the map and pixel reads use [l, k].
                int ow = B_modi.Width;

                Rectangle MosaRect = new Rectangle(0, 0, ow, oh);

                // neues Bild, Rotation reseten
                B_mosa_pv = new Bitmap(ow, oh);

                BitmapData B_lock02 = B_mosa_pv.LockBits(MosaRect,
                    ImageLockMode.ReadWrite, B_mosa_pv.PixelFormat);
                // B_modi is locked again here because it was unlocked after the tile search. It is
                // read for the colour shift and the overlay.
                BitmapData B_lock03 = B_modi.LockBits(MosaRect,
                    ImageLockMode.ReadWrite, B_modi.PixelFormat);

                // Progressbar
                pb1.Value = 0;
                pb1.Maximum = oh;

                // Gehe spaltenweise das Bild durch
                for (int k = 0; k < oh; k++)
                {
                    for (int l = 0; l < ow; l++)
                    {
                        Color nc;
                        if (colorshift)
                        {
                            // With colour shift, a copy of the tile is recoloured towards the
                            // source pixel, and only its mean colour is kept for the preview.
                            Bitmap B_stmp = new Bitmap(p_db[M_map[l, k]]);
                            Bitmap B_temp02 = new Bitmap(IMG.ChangeMeanColor(B_stmp, IMG.GetPixelColor(B_lock03, l, k)
                                    , onlybrightness, th));

                            nc = IMG.GetMeanColor(B_temp02);

                            B_temp02.Dispose();
                            B_stmp.Dispose();
                        }
                        else
                        {
                            nc = c_db[M_map[l, k]];
                        }

                        // Overlay für Bild
                        if (overlay)
                        {
                            int[] nRGB = new int[3];
                            Color rc = IMG.GetPixelColor(B_lock03, l, k);
                            // The overlay mixes by percent. With alpha 30, tile red 200 and source
                            // red 100, the result is 200 × 0.3 + 0.7 × 100 = 130.
                            nRGB[0] = (int)((nc.R * alpha / 100) + ((1 - (alpha / 100)) * rc.R));
                            nRGB[1] = (int)((nc.G * alpha / 100) + ((1 - (alpha / 100)) * rc.G));
                            nRGB[2] = (int)((nc.B * alpha / 100) + ((1 - (alpha / 100)) * rc.B));

                            nc = Color.FromArgb(nRGB[0], nRGB[1], nRGB[2]);
                        }

                        IMG.SetPixelColor(B_lock02, l, k, nc);
                    }
                    pb1.PerformStep();
                }

                // Freigabe
                B_modi.UnlockBits(B_lock03);
                B_mosa_pv.UnlockBits(B_lock02);
            }

            // GUI updaten
            GUI_HandleGUI(
                "D",
                new object[1] {PlacedTiles.Count}
            );
        }

        private void b_SaveMosaic_Click(object sender, EventArgs e)
        {
            // GUI-Einstellungen
            object[] par = frm_opt.get_MosaikAssemblyOptions(false);
            bool colorshift = (bool)par[3];
            bool onlybrightness = (bool)par[4];
            int th = (int)par[5];
            bool overlay = (bool)par[10];
            float alpha = (int)par[11];
            bool silent = (bool)par[12];
            // Option 14 is the JPEG quality used for a .jpg file name.
            int jq = (int)par[14];

            // Mosaik speichern
            if (silent)
                sfd_mosaik.Filter = "BMP (*.bmp)|*.bmp";
            else
                sfd_mosaik.Filter = "JPG (*.jpg)|*.jpg|PNG (*.png)|*.png|BMP (*.bmp)|*.bmp";
            // In silent mode only BMP is offered, because SaveBigImage writes only that format.
            if (sfd_mosaik.ShowDialog() == DialogResult.OK)
            {
                if (!silent)
                {
                    // The lower-cased extension chooses the encoder. Any other extension is saved
                    // as JPEG at quality 80.
                    string format = Path.GetExtension(sfd_mosaik.FileName).ToLowerInvariant();
                    switch (format)
                    {
                        case ".jpg":
                            // B_mosa only exists after a non-silent assembly, and it must be
                            // present for all four branches.
                            SaveAsJpg(sfd_mosaik.FileName, B_mosa, jq);
                            break;
                        case ".png":
                            SaveAsImageFormat(sfd_mosaik.FileName, B_mosa, "png");
                            break;
                        case ".bmp":
                            SaveAsImageFormat(sfd_mosaik.FileName, B_mosa, "bmp");
                            break;
                        default:
                            SaveAsJpg(sfd_mosaik.FileName, B_mosa, 80);
                            break;
                    }
                }
                else
                {
                    // Platzhalter
                    this.SaveBigImage(
                        sfd_mosaik.FileName,
                        colorshift,
                        onlybrightness,
                        th,
                        overlay,
                        alpha);
                    // updaten der PV-PictureBox
                    if (B_mosa_pv != null)
                        this.pb_bild_mosa.Image = this.B_mosa_pv;
                    WriteInfoBox(IFO.GetMessage(false,LangID,12,null));
                }
            }
        }

        /// <summary>
        /// Writes the full mosaic as a BMP without holding the whole image in memory. After a
        /// header from IMG_bmpHeader, each row of M_map is drawn as one strip of tiles into B_zeil.
        /// The strip is optionally blended with the matching band of B_orig, and its pixel rows are
        /// then appended to the file.
        /// </summary>
        public unsafe void SaveBigImage(
            string SaveFileAs,
            bool ChangeColors,
            bool OnlyBrightness,
            int Threshold,
            bool Overlay,
            float alpha)
        {
            // Allg. Variablen
            object[] par1 = frm_opt.get_MosaikAssemblyOptions(false);
            string scaling = (string)par1[13];

            // Wenn die Datei nicht als .bmp gespeichert wird, dann muss die Endung .bmp erg. werden.
            // Wird nicht die Endung .bmp im Speicherdialog angegeben, dann wird
            // die Endung von Microsoft für Bilddateien vom DateiTyp BITMAP angehängt.
            // -> Wenn dieses Bild geöffnet wird, ist die Datei beschädigt.
            if (Path.GetExtension(SaveFileAs).ToLowerInvariant() != ".bmp")
                SaveFileAs += ".bmp";

            //Vorbereitung, um das Bild horizontal zu teilen
            int m_length = B_modi.Width;
            int m_height = B_modi.Height;
            int p_width = 0, p_height = 0;

            // The tile size comes from the first prepared tile and is treated as square, so
            // p_db[0] must be set.
            if (p_db[0] != null)
            {
                p_width = p_db[0].Width;
                p_height = p_width;
            }
            // B_zeil holds one strip covering every tile column of one map row: 100 columns of 100
            // px tiles make it 10000 x 100.
            Bitmap B_zeil = new Bitmap(m_length * p_width, p_height);
            Graphics g = Graphics.FromImage(B_zeil);
            Rectangle recttmp;

            // Variablen für Bildausgabe
            Bitmap B_temp, B_lay;
            IMG_bmpHeader bh = new IMG_bmpHeader();

            // Bild locken
            Rectangle rect = new Rectangle(0, 0, B_modi.Width, B_modi.Height);
            // B_modi stays locked for the whole write, because colour-shifted tiles read their
            // source pixel through B_lock.
            BitmapData B_lock = B_modi.LockBits(rect,
                ImageLockMode.ReadWrite, B_modi.PixelFormat);

            // Progressbar
            pb1.Value = 0;
            pb1.Maximum = m_height;

            if ((B_modi != null && p_db[0] != null) &&
                (M_map != null))
            {
                // um das Bild aufzuteilen
                int p_x, p_y;
                p_x = p_width;
                p_y = p_height;

                switch (Path.GetExtension(SaveFileAs).ToLowerInvariant())
                {
                    case ".bmp":
                        using (BinaryWriter writer = new BinaryWriter(File.Open(SaveFileAs, FileMode.Create)))
                        {
                            // The header is built for width p_x*m_length and height p_x*m_height,
                            // which is exactly the pixel data written below.
                            writer.Write(bh.BitmapHeader((p_x * m_length), (p_x * m_height)));
                            for (int y = 0; y < m_height; y++)
                            {
                                for (int x = 0; x < m_length; x++)
                                {
                                    // All tiles of a strip sit at y 0, and x advances by the tile
                                    // width.
                                    recttmp = new Rectangle((x * p_x), 0, p_x, p_y);
                                    if (ChangeColors)
                                    {
                                        Bitmap B_stmp = new Bitmap(p_db[M_map[x, y]]);
                                        B_temp = new Bitmap(IMG.ChangeMeanColor(B_stmp, IMG.GetPixelColor(B_lock, x, y)
                                            , OnlyBrightness, Threshold));
                                        g.DrawImage(B_temp, recttmp);
                                        B_temp.Dispose();
                                        B_stmp.Dispose();
                                    }
                                    else
                                        g.DrawImage(p_db[M_map[x, y]],
                                        recttmp);
                                }

                                //Bild overlaying
                                if (Overlay)
                                {
                                    // The overlay takes the band of B_orig that matches map row y.
                                    // Its height is B_orig.Height / m_height rounded up, and it
                                    // starts at y / m_height of the height. 3000 px over 75 rows
                                    // gives bands 40 px high starting at 40 × y.
                                    int B_lay_height = (int)Math.Ceiling(((float)B_orig.Height / (float)m_height));
                                    B_lay = new Bitmap(B_orig.Width, B_lay_height);
                                    Graphics g_l = Graphics.FromImage(B_lay);
                                    Rectangle rectTMP = new Rectangle(0,
                                        (int)(((float)y / (float)m_height) * B_orig.Height),
                                        B_orig.Width, B_lay_height);

                                    Rectangle recttmp01 = new Rectangle(0, 0, B_orig.Width, B_lay_height);
                                    g_l.DrawImage(B_orig, recttmp01,
                                        rectTMP, GraphicsUnit.Pixel);

                                    // Auflösung anpassen
                                    Bitmap B_cut = B_lay;
                                    // The band is passed to ResizeImage with the strip width as
                                    // the target, so it lines up with the strip horizontally.
                                    B_lay = IMG.ResizeImage(B_cut, B_zeil.Width, scaling);

                                    g_l.Dispose();
                                    B_cut.Dispose();

                                    //Locken
                                    Rectangle rectL1 = new Rectangle(0, 0, B_zeil.Width, B_zeil.Height);
                                    Rectangle rectL2 = new Rectangle(0, 0, B_lay.Width, B_lay.Height);
                                    // The scaled slice can come out a row shorter than the strip:
                                    // only the rows that both hold are blended.
                                    rectL1.Intersect(rectL2);
                                    BitmapData LOCK01 = B_zeil.LockBits(rectL1,
                                        ImageLockMode.ReadWrite, B_zeil.PixelFormat);
                                    BitmapData LOCK02 = B_lay.LockBits(rectL1,
                                        ImageLockMode.ReadWrite, B_lay.PixelFormat);

                                    // alpha arrives as a percent and is passed on as a fraction,
                                    // so 30 becomes 0.3.
                                    IMG.BlendAlpha(LOCK01, LOCK02, alpha / 100);

                                    //Release
                                    B_zeil.UnlockBits(LOCK01);
                                    B_lay.UnlockBits(LOCK02);

                                    B_lay.Dispose();
                                }

                                Rectangle rectL = new Rectangle(0, 0, B_zeil.Width, B_zeil.Height);
                                BitmapData B_Line01 = B_zeil.LockBits(rectL,
                                    ImageLockMode.ReadWrite, B_zeil.PixelFormat);

                                // The strip's bytes are copied through a pointer, Stride bytes per
                                // row including any row padding, for all p_y rows of the strip.
                                byte* ptr = (byte*)(void*)B_Line01.Scan0;

                                for (int b = 0; b < p_y; b++)
                                {
                                    for (int i = 0; i < B_Line01.Stride; i++)
                                        writer.Write(ptr[(b * B_Line01.Stride) + i]);
                                }

                                B_zeil.UnlockBits(B_Line01);

                                pb1.PerformStep();
                            }
                            g.Dispose();
                            B_zeil.Dispose();
                        }
                        break;
                }
            }
            // Freigabe
            B_modi.UnlockBits(B_lock);

            WriteInfoBox(IFO.GetMessage(false,LangID,12,null));
            WriteInfoBox(IFO.GetMessage(false,LangID,14,null));
        }

        /// <summary>
        /// Passes the selected text, "Deutsch" or "English", to SetLanguage.
        /// </summary>
        private void cb_LanguageChanged(object sender, EventArgs e)
        {
            this.SetLanguage(cb_language.Items[cb_language.SelectedIndex].ToString());
        }

        /// <summary>
        /// Shared by both resolution controls. Any change recomputes the sizes in state C.
        /// </summary>
        private void n_MosaicResolution_ValueChanged(object sender, EventArgs e)
        {
            GUI_HandleGUI("C",null);
        }

        private void b_LoadProject_Click(object sender, EventArgs e)
        {
            this.LoadDataFromProjectFile(false);
        }

        private void b_LoadTileDataBase_Click(object sender, EventArgs e)
        {
            this.LoadDataFromProjectFile(true);
        }

        private void b_SaveProject_Click(object sender, EventArgs e)
        {
            if (this.sfd_project.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Parameter ziehen
                    object[] mosaikass_options = frm_opt.get_MosaikAssemblyOptions(false);
                    // The call with true returns the option names. These are paired with the
                    // values by index in the .opt file.
                    string[] mosaikass_names = (string[])frm_opt.get_MosaikAssemblyOptions(true);

                    // Pfad anlegen -> reicht irgendein Pfad
                    string temporaryPath;
                    // Random names under the temp folder are drawn until one does not exist yet.
                    do
                    {
                        // Native separators: the PNGs below are written by GDI+, which takes the
                        // path as it is.
                        temporaryPath =
                            Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())
                            + Path.DirectorySeparatorChar;
                    }
                    while (Directory.Exists(temporaryPath));

                    Directory.CreateDirectory(temporaryPath);
                    string projectfile = Path.GetFileNameWithoutExtension(this.sfd_project.FileName);


                    // interne Daten speichern
                    StreamWriter SW = new StreamWriter(temporaryPath + projectfile + ".int");
                    // The .int file holds the array sizes the loader creates before reading the
                    // rest. Its base name is the project's name, which the loader looks for.
                    SW.WriteLine("# internal parameters file");
                    // Filelist
                    if (files != null && files.Length > 0)
                        SW.WriteLine("files: " + files.Length);
                    else
                        SW.WriteLine("files: 0");
                    // p-DB
                    if (p_db != null && p_db.Length > 0)
                        SW.WriteLine("p_db: " + p_db.Length);
                    else
                        SW.WriteLine("p_db: 0");
                    // c_DB
                    if (c_db != null && c_db.Length > 0)
                        SW.WriteLine("c_db: " + c_db.Length);
                    else
                        SW.WriteLine("c_db: 0");
                    // M_map
                    if (M_map != null && B_modi != null)
                        SW.WriteLine("M_map: " + B_modi.Width + "," + B_modi.Height);
                    else
                        SW.WriteLine("M_map: " + 0 + "," + 0);
                    SW.Close();

                    // GUI-Parameter speichern
                    SW = new StreamWriter(temporaryPath + projectfile + ".gui");
                    SW.WriteLine("# gui file");
                    // Label texts and Enabled flags are read back by name in
                    // LoadDataFromProjectFile. Booleans are written as True or False, which
                    // Convert.ToBoolean reads.
                    SW.WriteLine("GUI state: " + gui_state);
                    SW.WriteLine("original name: " + l_B_orig_name_ch.Text);
                    SW.WriteLine("original width: " + l_B_orig_brei_ch.Text);
                    SW.WriteLine("original height: " + l_B_orig_hoeh_ch.Text);
                    SW.WriteLine("original colors: " + l_B_orig_farb_ch.Text);
                    SW.WriteLine("original bpp: " + l_B_orig_fbpp_ch.Text);
                    SW.WriteLine("modified width: " + l_B_modi_brei_ch.Text);
                    SW.WriteLine("modified height: " + l_B_modi_hoeh_ch.Text);
                    SW.WriteLine("modified colors: " + l_B_modi_farb_ch.Text);
                    SW.WriteLine("modified tiles: " + l_B_modi_pixel_ch.Text);
                    SW.WriteLine("mosaic width: " + l_B_mosa_brei_ch.Text);
                    SW.WriteLine("mosaic height: " + l_B_mosa_hoeh_ch.Text);
                    SW.WriteLine("number of tiles: " + l_B_mosa_nele_ch.Text);
                    SW.WriteLine("tiles used: " + l_B_mosa_uele_ch.Text);
                    SW.WriteLine("b_ShowTiles: " + b_ShowTiles.Enabled);
                    SW.WriteLine("b_ChangeInitialResolution: " + b_ChangeInitialResolution.Enabled);
                    SW.WriteLine("b_PrepareTiles: " + b_PrepareTiles.Enabled);
                    SW.WriteLine("b_AssembleMosaic: " + b_AssembleMosaic.Enabled);
                    SW.WriteLine("b_SaveMosaic: " + b_SaveMosaic.Enabled);
                    SW.WriteLine("n_TileResolution: " + n_TileResolution.Enabled);
                    SW.WriteLine("n_ImageResolution: " + n_ImageResolution.Enabled);
                    SW.Close();

                    // Moptionen
                    SW = new StreamWriter(temporaryPath + projectfile + ".opt");
                    SW.WriteLine("# options file");
                    // Each option is written as "name: value", followed by the two resolutions.
                    // The loader matches the two resolution names before passing the rest to the
                    // options window.
                    for (int k = 0; k < mosaikass_names.Length; k++)
                        SW.WriteLine(mosaikass_names[k] + ": " + mosaikass_options[k].ToString());
                    SW.WriteLine("image resolution: " + n_ImageResolution.Value);
                    SW.WriteLine("tile resolution: " + n_TileResolution.Value);
                    SW.Close();

                    // Filelist speichern als Datei
                    if (files != null && files.Length > 0)
                    {
                        SW = new StreamWriter(temporaryPath + projectfile + ".fil");
                        SW.WriteLine("# filelist file");
                        foreach (string file in files)
                            SW.WriteLine(file);
                        SW.Close();
                    }

                    // color_db als Datei speichern
                    if (c_db != null && c_db.Length > 0)
                    {
                        SW = new StreamWriter(temporaryPath + projectfile + ".cdb");
                        SW.WriteLine("# color database file");
                        foreach (Color c12 in c_db)
                            SW.WriteLine(c12.R + ";" + c12.G + ";" + c12.B);
                        SW.Close();
                    }

                    // Bilder (Rasterdaten) speichern
                    if (p_db != null && p_db.Length > 0)
                    {
                        for (int k = 0; k<p_db.Length; k++)
                            p_db[k].Save(temporaryPath + (String.Format("{0:00000000}", k)) + ".png", ImageFormat.Png);
                    }
                    if (B_orig != null)
                        B_orig.Save(temporaryPath + "B_orig.png", ImageFormat.Png);
                    if (B_modi != null)
                        B_modi.Save(temporaryPath + "B_modi.png", ImageFormat.Png);
                    if (B_mosa_pv != null)
                        B_mosa_pv.Save(temporaryPath + "B_mosa_pv.png", ImageFormat.Png);

                    // Mosaikmap speichern
                    if (M_map != null && B_modi != null)
                    {
                        SW = new StreamWriter(temporaryPath + projectfile + ".map");
                        SW.WriteLine("# mosaic map file");
                        // gib Map in einer Zeile pro Zeile aus
                        for (int k = 0; k < B_modi.Height; k++ )
                        {
                            // Each line is one image row y, with x running from left to right. A
                            // row three pixels wide is written as "3;3;7".
                            string tstr = "";
                            for (int l = 0; l < B_modi.Width; l++ )
                                if (l < B_modi.Width - 1)
                                    tstr = tstr + M_map[l,k] + ";";
                                else
                                    tstr += M_map[l,k];

                            SW.WriteLine(tstr);
                        }
                        SW.Close();
                    }

                    // Komprimieren
                    ZIP.SaveAsArchive(
                        Directory.GetFiles(temporaryPath),
                        sfd_project.FileName);

                    WriteInfoBox(
                        IFO.GetMessage(false, LangID, 32, new object[] { projectfile })
                        );
                }
                catch
                {
                    MessageBox.Show(
                        IFO.GetMessage(false, LangID, 36, 
                            new object[] { Path.GetFileNameWithoutExtension(this.sfd_project.FileName) }),
                        errstr);
                }
            }
        }

        #endregion

    }

}
