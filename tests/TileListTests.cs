/*
 * Checks the tile list window and the tile preview window against the main form's state. Adding,
 * removing or clearing files in the list window changes the main form's files, labels, state and
 * info line. The preview shows originals in its top row and prepared tiles in its bottom row, five
 * at a time, moved by its track bar. A language switch on the main form changes the texts of both
 * windows.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MosariZer.Tests
{
    /// <summary>The tile list and tile preview windows and their messages.</summary>
    public class TileListTests
    {
        [Fact]
        public void TileList_AddRemoveClear_HandTheListToTheMainForm()
        {
            using (var m = new Main())
            {
                string d = Ui.Dir();
                string a = Ui.Picture(Path.Combine(d, "a.png"), 8, 8, Color.Red);
                string b = Ui.Picture(Path.Combine(d, "b.jpg"), 8, 8, Color.Blue);
                string t = Path.Combine(d, "c.txt");
                File.WriteAllText(t, "no picture");
                var kch = Ui.Get<Kacheln>(m, "frm_kch");
                var list = Ui.Get<ListBox>(kch, "lb_tiles");

                // Three quoted paths in one string: the two pictures are kept in order, and the
                // text file is left out and named in the info line.
                Ui.Pick(kch, "ofd_AddFile", "\"" + a + "\" \"" + b + "\" \"" + t + "\"", "b_AddFile_Click");
                Assert.Equal(new[] { a, b }, Ui.Get<string[]>(m, "files"));
                Assert.Equal("2", Ui.Get<Label>(m, "l_B_mosa_nele_ch").Text);
                Assert.Equal("B.2", Ui.Get<string>(m, "gui_state"));
                Assert.True(Ui.Get<Button>(m, "b_PrepareTiles").Enabled);
                Assert.Contains("c.txt", Ui.Info(m));
                // The info line ends with M 22 from its second character on.
                Assert.EndsWith(Ui.Text('M', 22).Substring(1), Ui.Info(m));

                // Removing the selected first entry leaves only b.jpg.
                list.SetSelected(0, true);
                Ui.Click(kch, "b_RemFile_Click");
                Assert.Equal(new[] { b }, Ui.Get<string[]>(m, "files"));
                Assert.Equal(Ui.Text('M', 23), Ui.Info(m));

                Ui.Click(kch, "b_Clear_Click");
                Assert.Empty(list.Items);
                Assert.Empty(Ui.Get<string[]>(m, "files"));
                Assert.Equal(Ui.Text('M', 24), Ui.Info(m));
                // Clearing empties both lists and disables the tile list button.
                Assert.False(Ui.Get<Button>(m, "b_ShowTileList").Enabled);
            }
        }

        [Fact]
        public void Language_TileListAndPreviewMessagesFollowEnglish()
        {
            using (var m = new Main())
            {
                // Index 1 switches the tile list window's title to G 43 in language 1.
                Ui.Get<ComboBox>(m, "cb_language").SelectedIndex = 1;
                string d = Ui.Dir();
                string t = Path.Combine(d, "c.txt");
                File.WriteAllText(t, "no picture");
                var kch = Ui.Get<Kacheln>(m, "frm_kch");
                Assert.Equal(Ui.Text('G', 43, 1), kch.Text);

                Ui.Pick(kch, "ofd_AddFile", t, "b_AddFile_Click");
                Assert.EndsWith(Ui.Text('M', 22, 1).Substring(1), Ui.Info(m));

                // A listed .png that is no picture: the preview cannot show it.
                string p = Path.Combine(d, "p.png");
                File.WriteAllText(p, "no picture");
                // The .png passes the extension check and is listed; only the preview finds it is
                // no picture, with the one message M 30.
                Ui.Pick(kch, "ofd_AddFile", p, "b_AddFile_Click");
                var boxes = Ui.Answer(() => Ui.Click(m, "b_ShowTiles_Click"));
                Assert.Equal(new[] { Ui.Text('M', 30, 1) }, boxes);
                // The preview window is closed at the end.
                Ui.Get<Kachelvorschau>(m, "frm_kvs").Close();
            }
        }

        [Fact]
        public void TilePreview_ShowsOriginalsAndPreparedTilesAndPages()
        {
            using (var m = new Main())
            {
                string d = Ui.Dir();
                // Seven 12 by 8 pictures with distinct colours, so each preview box can be matched
                // to its file.
                for (int k = 0; k < 7; k++)
                    Ui.Picture(Path.Combine(d, "t" + k + ".png"), 12, 8, Color.FromArgb(30 * k, 100, 200 - 20 * k));
                Ui.Pick(m, "fbd_elements", d, "b_LoadTileFolder_Click");
                string[] files = Ui.Get<string[]>(m, "files");
                Assert.Equal(7, files.Length);
                var kvs = Ui.Get<Kachelvorschau>(m, "frm_kvs");

                Ui.Click(m, "b_ShowTiles_Click");
                Assert.True(kvs.Visible);
                // Before preparing, the top row holds the first five originals and the bottom row
                // is empty.
                for (int k = 0; k < 5; k++)
                {
                    var top = (Bitmap)Ui.Get<PictureBox>(kvs, "pb_0" + (k + 1)).Image;
                    Assert.Equal(new Bitmap(files[k]).GetPixel(0, 0), top.GetPixel(0, 0));
                    Assert.Null(Ui.Get<PictureBox>(kvs, "pb_1" + (k + 1)).Image);
                }

                Ui.Click(m, "b_PrepareTiles_Click");
                Bitmap[] tiles = Ui.Get<Bitmap[]>(m, "p_db");
                // After preparing, the bottom row shows the very tile bitmaps from p_db.
                for (int k = 0; k < 5; k++)
                    Assert.Same(tiles[k], Ui.Get<PictureBox>(kvs, "pb_1" + (k + 1)).Image);

                Ui.Get<TrackBar>(kvs, "sb01").Value = 2;
                // The handler is called with null arguments; position 2 shows files 2 to 6, so the
                // last box holds tile 6.
                kvs.sb01_Scroll(null, null);
                var first = (Bitmap)Ui.Get<PictureBox>(kvs, "pb_01").Image;
                Assert.Equal(new Bitmap(files[2]).GetPixel(0, 0), first.GetPixel(0, 0));
                Assert.Same(tiles[6], Ui.Get<PictureBox>(kvs, "pb_15").Image);

                kvs.Close();
                // Closing hides the window instead of disposing it, and the main form records that
                // it is hidden.
                Assert.False(kvs.Visible);
                Assert.False(kvs.IsDisposed);
                Assert.True(Ui.Get<bool>(m, "B_TilePreviewHidden"));
            }
        }
    }
}
