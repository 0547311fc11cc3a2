/*
 * Restores a project archive, or only its tile data, into the main window. ZIP unpacks the archive
 * into a folder, and the .int file is read first to size files, p_db, c_db and M_map. Every file
 * in the folder is then handled by its extension: .gui for labels, enable flags and the saved GUI
 * state; .png for the three pictures and for tiles named by index; .fil for tile paths; .cdb for
 * mean colours; .map for the tile map; and .opt for options. With LoadOnlyTiles, the source image,
 * its resize, the mosaic and their labels are left as they are. Any exception ends the load with a
 * message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace MosariZer
{
    public partial class Main : Form
    {
        /// <summary>
        /// LoadOnlyTiles is true when called from b_LoadTileDataBase_Click and false when called
        /// from b_LoadProject_Click.
        /// </summary>
        private void LoadDataFromProjectFile(bool LoadOnlyTiles)
        {
            // Allg. Variablen
            StreamReader SR = null;
            string path = "", extension, filename;
            // Collects the "GUI state" value from the .gui file. It is only assigned to gui_state
            // after every file has been read.
            string saved_gui_state;

            // Cancelling the dialog changes nothing.
            if (this.ofd_project.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string line, parameter, value;
                    saved_gui_state = string.Empty;

                    // Unzip
                    string newPath = this.ZIP.LoadFromArchive(this.ofd_project.FileName);

                    // GUI-Reset
                    if (LoadOnlyTiles)
                        GUI_HandleGUI("B.2", null);
                    else
                        GUI_HandleGUI("0", null);

                    // Datei einlesen
                    string[] allfiles = Directory.GetFiles(newPath);

                    // NUR int-Datei einlesen
                    if (allfiles != null && allfiles.Length > 0)
                    {
                        // The .int file is opened by the archive's own base name in the unpacked
                        // folder, so a.moz must contain a.int. It is read before the loop below
                        // because the other readers write into the arrays it creates.
                        SR = new StreamReader(
                            Path.GetDirectoryName(allfiles[0]) +
                            "\\" +
                            Path.GetFileNameWithoutExtension(this.ofd_project.FileName) +
                            ".int");

                        // Each line has the form "name: value", and a line starting with '#' is a
                        // comment. An empty line throws at line[0] and ends the load in the catch.
                        while (!SR.EndOfStream)
                        {
                            line = SR.ReadLine();
                            // Kommentare ignorieren
                            if (line[0] != '#')
                            {
                                // The value starts two characters after the colon, skipping the
                                // space the save writes. For "p_db: 250", the colon is at 4, so
                                // parameter is "p_db" and value is Substring(6, 9 − 4 − 2) =
                                // "250".
                                parameter = line.Substring(0, line.IndexOf(':'));
                                value = line.Substring(line.IndexOf(':') + 2, line.Length - line.IndexOf(':') - 2);

                                switch (parameter)
                                {
                                    case "files":
                                        // A count of 0 leaves the field as it was after the reset
                                        // above.
                                        if (Convert.ToInt32(value) > 0)
                                            this.files = new String[Convert.ToInt32(value)];
                                        break;
                                    case "p_db":
                                        if (Convert.ToInt32(value) > 0)
                                            this.p_db = new Bitmap[Convert.ToInt32(value)];
                                        break;
                                    case "c_db":
                                        if (Convert.ToInt32(value) > 0)
                                            this.c_db = new Color[Convert.ToInt32(value)];
                                        break;
                                    // The map size is stored as "width,height", so "100,75"
                                    // creates int[100,75]. It is only created on a full load, and
                                    // the .map reader below does not run on a tile-only load.
                                    case "M_map":
                                        if (Convert.ToInt32(value.Substring(0, value.IndexOf(","))) > 0 &&
                                            (!LoadOnlyTiles))
                                            this.M_map = new int[
                                                Convert.ToInt32(value.Substring(0, value.IndexOf(","))),
                                                Convert.ToInt32(value.Substring(value.IndexOf(",") + 1,
                                                    value.Length - value.IndexOf(",") - 1))];
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        SR.Close();
                    }

                    // Restliche Informationen abladen
                    int i1 = 0;
                    // Files are handled in the order GetFiles returns them, each by its extension.
                    // Extensions without a case, .int included, are ignored here.
                    foreach (string myFile in allfiles)
                    {
                        path = myFile;
                        // Infos ziehen über Filetype und Filenamen
                        extension = Path.GetExtension(path);
                        filename = Path.GetFileName(path);

                        switch (extension)
                        {
                            // On a tile-only load only the tile-related entries are applied: both
                            // tile view buttons, b_PrepareTiles, n_TileResolution, the tile count
                            // label, and b_AssembleMosaic when a resized image exists.
                            case ".gui":
                                // GUI einlesen
                                SR = new StreamReader(path);
                                while (!SR.EndOfStream)
                                {
                                    line = SR.ReadLine();
                                    if (line[0] != '#')
                                    {
                                        parameter = line.Substring(0, line.IndexOf(':'));
                                        value = line.Substring(line.IndexOf(':') + 2, line.Length - line.IndexOf(':') - 2);
                                        switch (parameter)
                                        {
                                            case "b_ShowTiles":
                                                // One saved flag drives both tile view buttons,
                                                // which state B.2 also toggles together.
                                                this.b_ShowTiles.Enabled = System.Convert.ToBoolean(value);
                                                this.b_ShowTileList.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            case "b_ChangeInitialResolution":
                                                if (!LoadOnlyTiles)
                                                    this.b_ChangeInitialResolution.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            case "b_PrepareTiles":
                                                this.b_PrepareTiles.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            case "b_AssembleMosaic":
                                                // B_modi is set from B_modi.png in this same loop,
                                                // after state "0" has nulled it. On a full load this
                                                // flag is therefore applied only if that file came
                                                // earlier in the order GetFiles returned.
                                                if (this.B_modi != null)
                                                    this.b_AssembleMosaic.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            case "b_SaveMosaic":
                                                if (!LoadOnlyTiles)
                                                    this.b_SaveMosaic.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            case "n_TileResolution":
                                                this.n_TileResolution.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            case "n_ImageResolution":
                                                if (!LoadOnlyTiles)
                                                    this.n_ImageResolution.Enabled = System.Convert.ToBoolean(value);
                                                break;
                                            // The value is kept and assigned to gui_state at the
                                            // end, after the option changes below have run their
                                            // own states.
                                            case "GUI state":
                                                if (!LoadOnlyTiles)
                                                    saved_gui_state = value;
                                                break;
                                            case "original name":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_orig_name_ch.Text = value;
                                                break;
                                            case "original width":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_orig_brei_ch.Text = value;
                                                break;
                                            case "original height":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_orig_hoeh_ch.Text = value;
                                                break;
                                            case "original colors":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_orig_farb_ch.Text = value;
                                                break;
                                            case "original bpp":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_orig_fbpp_ch.Text = value;
                                                break;
                                            case "modified width":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_modi_brei_ch.Text = value;
                                                break;
                                            case "modified height":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_modi_hoeh_ch.Text = value;
                                                break;
                                            case "modified colors":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_modi_farb_ch.Text = value;
                                                break;
                                            case "modified tiles":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_modi_pixel_ch.Text = value;
                                                break;
                                            case "mosaic width":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_mosa_brei_ch.Text = value;
                                                break;
                                            case "mosaic height":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_mosa_hoeh_ch.Text = value;
                                                break;
                                            case "number of tiles":
                                                // The tile count label is taken in both modes,
                                                // because tiles are loaded in both.
                                                this.l_B_mosa_nele_ch.Text = value;
                                                break;
                                            case "tiles used":
                                                if (!LoadOnlyTiles)
                                                    this.l_B_mosa_uele_ch.Text = value;
                                                break;
                                            default:
                                                break;

                                        }

                                    }
                                }
                                SR.Close();
                                break;
                            // A .png is either one of the three named pictures or a tile named by
                            // its zero-padded index.
                            case ".png":
                                // Mosaikdaten, diese sind getrennt zu sehen
                                switch (filename)
                                {
                                    // Ausgangsbild
                                    case "B_orig.png":
                                        if (!LoadOnlyTiles)
                                        {
                                            // A full load replaces B_orig and shows it. A
                                            // tile-only load keeps the current image.
                                            this.B_orig = new Bitmap(path);
                                            this.pb_bild_orig.Image = this.B_orig;
                                        }
                                        break;
                                    // Modifiziertes Bild
                                    case "B_modi.png":
                                        if (!LoadOnlyTiles)
                                        {
                                            this.B_modi = new Bitmap(path);
                                            this.pb_bild_modi.Image = this.B_modi;
                                        }
                                        break;
                                    // Vorschaubild
                                    case "B_mosa_pv.png":
                                        if (!LoadOnlyTiles)
                                        {
                                            this.B_mosa_pv = new Bitmap(path);
                                            this.pb_bild_mosa.Image = this.B_mosa_pv;
                                        }
                                        break;
                                    // Kacheln
                                    default:
                                        // The name without extension is the tile's index:
                                        // 00000042.png goes to p_db[42]. p_db must have been sized
                                        // by the .int count, or the assignment throws and the
                                        // catch ends the load.
                                        this.p_db[Convert.ToInt32(Path.GetFileNameWithoutExtension(filename))] = new Bitmap(path);
                                        break;
                                }
                                break;
                            // Each non-comment line is a tile path in list order. It is added both
                            // to the tile list window and to files at the next index, so files
                            // must have been sized by the .int count.
                            case ".fil":
                                // Kacheldatei
                                SR = new StreamReader(path);

                                // i1 counts only data lines, so it is the index of the next tile.
                                i1 = 0;
                                while (!SR.EndOfStream)
                                {
                                    line = SR.ReadLine();
                                    if (line[0] != '#')
                                    {
                                        this.frm_kch.lst_AddFile(
                                            line,
                                            false,
                                            true);
                                        files[i1] = line;
                                        i1++;
                                    }
                                }
                                SR.Close();
                                break;
                            // Each line is "R;G;B" in decimal. For example, "12;200;7" becomes
                            // Color.FromArgb(12, 200, 7) at c_db[i1]. A part above 255 makes
                            // Convert.ToByte throw and ends the load.
                            case ".cdb":
                                // Kachelfarben einlesen
                                SR = new StreamReader(path);

                                i1 = 0;
                                while (!SR.EndOfStream)
                                {
                                    line = SR.ReadLine();

                                    if (line[0] != '#')
                                    {
                                        string[] value2 = line.Split(';');
                                        c_db[i1] = Color.FromArgb(
                                            System.Convert.ToByte(value2[0]),
                                            System.Convert.ToByte(value2[1]),
                                            System.Convert.ToByte(value2[2]));
                                        i1++;
                                    }
                                }
                                SR.Close();
                                break;
                            // There is one line per image row, with the row's tile indices
                            // separated by ';'. A value's position is x and the data line count is
                            // y, so a second data line of "3;3;7" sets M_map[0,1], M_map[1,1] and
                            // M_map[2,1] to 3, 3 and 7.
                            case ".map":
                                // Mosaikmap einlesen
                                SR = new StreamReader(path);

                                i1 = 0;
                                while (!SR.EndOfStream && !LoadOnlyTiles)
                                {
                                    line = SR.ReadLine();

                                    if (line[0] != '#')
                                    {
                                        string[] value2 = line.Split(';');
                                        int i2;
                                        for (i2 = 0; i2 < value2.Length; i2++)
                                            this.M_map[i2, i1] = Convert.ToInt32(value2[i2]);

                                        i1++;
                                    }
                                }
                                SR.Close();
                                break;
                            // Holds the two resolutions and the assembly options by name. Setting
                            // a NumericUpDown Value fires ValueChanged and reruns state C, and a
                            // value outside the control's Minimum and Maximum throws and ends the
                            // load.
                            case ".opt":
                                // Optionen einlesen
                                SR = new StreamReader(path);

                                while (!SR.EndOfStream)
                                {
                                    line = SR.ReadLine();

                                    if (line[0] != '#')
                                    {
                                        parameter = line.Substring(0, line.IndexOf(':'));
                                        value = line.Substring(line.IndexOf(':') + 2, line.Length - line.IndexOf(':') - 2);
                                        switch (parameter)
                                        {
                                            case "image resolution":
                                                if (!LoadOnlyTiles)
                                                    n_ImageResolution.Value = Convert.ToInt32(value);
                                                break;
                                            case "tile resolution":
                                                // The tile resolution is taken in both modes, since
                                                // it sets the size of the loaded tiles.
                                                n_TileResolution.Value = Convert.ToInt32(value);
                                                break;
                                            default:
                                                // Any other name goes to the options window under
                                                // that name, matching the names the save takes from
                                                // get_MosaikAssemblyOptions(true).
                                                if (!LoadOnlyTiles)
                                                    this.frm_opt.set_Options(parameter, value);
                                                break;
                                        }
                                    }
                                }
                                SR.Close();
                                break;
                        }
                    }

                    if (!LoadOnlyTiles)
                    {
                        // The saved GUI state is taken over last, after the value changes of
                        // the loaded options have run their own states.
                        this.gui_state = saved_gui_state;
                        WriteInfoBox(
                            IFO.GetMessage(false, LangID, 33,
                                new object[] { Path.GetFileNameWithoutExtension(this.ofd_project.FileName) }));
                    }
                    else
                    {
                        WriteInfoBox(
                            IFO.GetMessage(false, LangID, 34,
                                new object[] { Path.GetFileNameWithoutExtension(this.ofd_project.FileName) }));
                        // A tile-only load reruns state C, so the sizes and the assemble button
                        // reflect the loaded tiles together with the current image.
                        GUI_HandleGUI("C", null);
                    }

                    // Asynchrones Update der Kachelvorschau
                    if (!B_TilePreviewHidden)
                        frm_kvs.sb01_Scroll(null, null);
                }
                catch
                {
                    // The reader that a bad line left open is closed.
                    if (SR != null)
                        SR.Close();
                    // Fields, arrays and labels set before the failure are not rolled back. Only
                    // the reader is closed, and the message depends on the mode.
                    if (!LoadOnlyTiles)
                    {
                        MessageBox.Show(
                            IFO.GetMessage(false, LangID, 35,
                                new object[] { Path.GetFileNameWithoutExtension(this.ofd_project.FileName) }),
                            errstr);
                    }
                    else
                    {
                        MessageBox.Show(
                            IFO.GetMessage(false, LangID, 37,
                                new object[] { Path.GetFileNameWithoutExtension(this.ofd_project.FileName) }),
                            errstr);
                    }
                }
            }
        }
    }
}
