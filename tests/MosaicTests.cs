/*
 * Drives the main form through the mosaic workflow: load a source picture, scale it, load a tile
 * folder, prepare the tiles, assemble the mosaic and save it. Each test writes its own small
 * pictures, triggers the form's button handlers and then reads the form's fields, labels, state
 * string and info line. The results are checked against each other: in these tests cell (k, l) of
 * M_map indexes both p_db and c_db, belongs to source pixel (k, l) of B_modi and covers a 10 by 10
 * block of B_mosa.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MosariZer.Tests
{
    /// <summary>From the source picture and the tiles to the saved mosaic.</summary>
    public class MosaicTests
    {
        /// <summary>
        /// Squared RGB distance with alpha ignored, the measure the tile choice is checked against;
        /// (0, 0, 0) against (3, 4, 0) gives 9 + 16 = 25.
        /// </summary>
        static int Distance(Color a, Color b)
        {
            return (a.R - b.R) * (a.R - b.R) + (a.G - b.G) * (a.G - b.G) + (a.B - b.B) * (a.B - b.B);
        }

        /// <summary>
        /// Passes when each of R, G and B differs by at most the tolerance, so rounding from
        /// scaling or colour shifting does not fail a test; alpha is not compared, and a failure
        /// shows both colours.
        /// </summary>
        static void Near(Color expected, Color actual, int tolerance = 3)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance
                && Math.Abs(expected.B - actual.B) <= tolerance, expected + " ~ " + actual);
        }

        [Fact]
        public void LoadSourceImage_ShowsPropertiesRejectsOtherTypesAndBrokenPictures()
        {
            using (var m = new Main())
            {
                string d = Ui.Dir();
                string txt = Path.Combine(d, "a.txt");
                File.WriteAllText(txt, "text");
                // A plain text file is refused: the info line matches pattern 4 and B_orig stays
                // null.
                Ui.Pick(m, "ofd_image", txt, "b_LoadInitialImage_Click");
                Assert.Matches(Ui.Pattern(4), Ui.Info(m));
                Assert.Null(Ui.Get<Bitmap>(m, "B_orig"));

                // The upper-case extension checks that the type test does not depend on letter
                // case.
                string jpg = Ui.Picture(Path.Combine(d, "a.JPG"), 30, 20, Color.FromArgb(200, 40, 40));
                Ui.Pick(m, "ofd_image", jpg, "b_LoadInitialImage_Click");
                Bitmap orig = Ui.Get<Bitmap>(m, "B_orig");
                Assert.NotNull(orig);
                Assert.Matches(Ui.Pattern(5), Ui.Info(m));
                // The labels give height 20 and width 30 for the 30 by 20 picture.
                Assert.Equal("20", Ui.Get<Label>(m, "l_B_orig_hoeh_ch").Text);
                Assert.Equal("30", Ui.Get<Label>(m, "l_B_orig_brei_ch").Text);
                Assert.Equal("24 Bit", Ui.Get<Label>(m, "l_B_orig_fbpp_ch").Text);
                // The colour count comes from the picture as read back from disk, because JPEG
                // compression can add shades beyond the one fill colour; the 600 indices cover all
                // pixels with x = i % 30 and y = i / 30.
                var read = new Bitmap(jpg);
                int colours = Enumerable.Range(0, 600).Select(i => read.GetPixel(i % 30, i / 30)).Distinct().Count();
                Assert.Equal(colours.ToString(), Ui.Get<Label>(m, "l_B_orig_farb_ch").Text);
                Assert.True(Ui.Get<Button>(m, "b_ChangeInitialResolution").Enabled);
                // A loaded source moves the form to state B.1 and enables scaling.
                Assert.Equal("B.1", Ui.Get<string>(m, "gui_state"));

                string broken = Path.Combine(d, "b.jpg");
                File.WriteAllText(broken, "no picture");
                // A file with a picture extension but no picture content gives exactly the one
                // message M 27, and the earlier picture object and the state are kept.
                var boxes = Ui.Pick(m, "ofd_image", broken, "b_LoadInitialImage_Click");
                Assert.Equal(new[] { Ui.Text('M', 27) }, boxes);
                Assert.Same(orig, Ui.Get<Bitmap>(m, "B_orig"));
                Assert.Equal("B.1", Ui.Get<string>(m, "gui_state"));
            }
        }

        [Fact]
        public void Adjust_ScalesToTheWidthKeepingTheAspect()
        {
            using (var m = new Main())
            {
                string src = Ui.Picture(Path.Combine(Ui.Dir(), "s.png"), 60, 40, Color.Gray);
                Ui.Pick(m, "ofd_image", src, "b_LoadInitialImage_Click");
                Ui.Get<NumericUpDown>(m, "n_ImageResolution").Value = 15;
                Ui.Click(m, "b_ChangeInitialResolution_Click");

                Bitmap modi = Ui.Get<Bitmap>(m, "B_modi");
                // Width 15 keeps the 3:2 aspect of 60 by 40, so the height is 40 * 15 / 60 = 10
                // and the pixel count 15 * 10 = 150; message M 7 is filled with width, then
                // height.
                Assert.Equal(new Size(15, 10), modi.Size);
                Assert.Equal(Ui.Fill(Ui.Text('M', 7), 15, 10), Ui.Info(m));
                Assert.Equal("15", Ui.Get<Label>(m, "l_B_modi_brei_ch").Text);
                Assert.Equal("10", Ui.Get<Label>(m, "l_B_modi_hoeh_ch").Text);
                Assert.Equal("150", Ui.Get<Label>(m, "l_B_modi_pixel_ch").Text);
            }
        }

        [Fact]
        public void LoadTileFolder_KeepsAllowedTypesFollowsSubfolderAndTypeOptions()
        {
            using (var m = new Main())
            {
                string d = Ui.Dir();
                // The folder holds three picture types, a text file and a picture in a subfolder.
                Ui.Picture(Path.Combine(d, "a.jpg"), 8, 8, Color.Red);
                Ui.Picture(Path.Combine(d, "b.png"), 8, 8, Color.Green);
                Ui.Picture(Path.Combine(d, "c.bmp"), 8, 8, Color.Blue);
                File.WriteAllText(Path.Combine(d, "d.txt"), "text");
                Ui.Picture(Path.Combine(Directory.CreateDirectory(Path.Combine(d, "sub")).FullName, "e.png"), 8, 8, Color.White);

                Ui.Pick(m, "fbd_elements", d, "b_LoadTileFolder_Click");
                string[] files = Ui.Get<string[]>(m, "files");
                // With the default options the text file is left out and the subfolder picture is
                // taken, giving four files; they are compared sorted because the listing order is
                // not asserted.
                Assert.Equal(new[] { "a.jpg", "b.png", "c.bmp", "e.png" }, files.Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(Ui.Text('M', 6), Ui.Info(m));
                // Loading tiles moves the state to B.2, enables preparing and previewing, and
                // gives the tile list window one entry per file.
                Assert.Equal("B.2", Ui.Get<string>(m, "gui_state"));
                Assert.True(Ui.Get<Button>(m, "b_PrepareTiles").Enabled);
                Assert.True(Ui.Get<Button>(m, "b_ShowTiles").Enabled);
                Assert.Equal(4, Ui.Get<ListBox>(Ui.Get<Kacheln>(m, "frm_kch"), "lb_tiles").Items.Count);

                var opt = Ui.Options(m);
                // The options stay set for later loads: without subfolders e.png drops out,
                // leaving 3, and with PNG only as well just b.png remains.
                opt.set_Options("cb_IncludeSubdirectories", false);
                Ui.Pick(m, "fbd_elements", d, "b_LoadTileFolder_Click");
                Assert.Equal(3, Ui.Get<string[]>(m, "files").Length);
                opt.set_Options("rb_png", true);
                Ui.Pick(m, "fbd_elements", d, "b_LoadTileFolder_Click");
                Assert.Equal(new[] { "b.png" }, Ui.Get<string[]>(m, "files").Select(Path.GetFileName));
            }
        }

        [Fact]
        public void PrepareTiles_CutsCentredSquaresTurnsCameraPhotosAndReportsMissingFiles()
        {
            using (var m = new Main())
            {
                string d = Ui.Dir();
                // Black edges outside the centred square.
                Ui.Picture(Path.Combine(d, "a.png"), 16, 12, (x, y) => x < 2 || x > 13 ? Color.Black : Color.White);
                // A portrait photo stored lying on its side: top half red, bottom half blue.
                string photo = Ui.Picture(Path.Combine(d, "b.jpg"), 60, 40, (x, y) => y < 20 ? Color.Red : Color.Blue);
                Ui.Orientation(photo, 6);
                string gone = Ui.Picture(Path.Combine(d, "c.png"), 8, 8, Color.Green);
                Ui.Pick(m, "fbd_elements", d, "b_LoadTileFolder_Click");
                // The file is deleted after the list is built, so it stays in files while
                // preparing finds it gone.
                File.Delete(gone);
                string[] files = Ui.Get<string[]>(m, "files");
                // Tiles are cut to 10 by 10.
                Ui.Get<NumericUpDown>(m, "n_TileResolution").Value = 10;
                Ui.Click(m, "b_PrepareTiles_Click");

                Bitmap[] tiles = Ui.Get<Bitmap[]>(m, "p_db");
                Color[] colours = Ui.Get<Color[]>(m, "c_db");
                // p_db and c_db are indexed like files, so the indices are found by name.
                int a = Array.FindIndex(files, f => f.EndsWith("a.png"));
                int b = Array.FindIndex(files, f => f.EndsWith("b.jpg"));
                // The 16 by 12 picture gives a centred 12 by 12 square from x = 2 to 13, all
                // inside the white part, so the tile's mean is near white; tolerance 8 allows for
                // scaling.
                Assert.Equal(new Size(10, 10), tiles[a].Size);
                Near(Color.White, colours[a], 8);
                // Turned a quarter clockwise: the red top is now the right half.
                Assert.Equal(new Size(10, 10), tiles[b].Size);
                // Pixel (1, 1) lies in the left half and must be blue, pixel (8, 8) in the right
                // half and red; the limits 200 and 60 allow for JPEG loss.
                Assert.True(tiles[b].GetPixel(1, 1).B > 200 && tiles[b].GetPixel(1, 1).R < 60);
                Assert.True(tiles[b].GetPixel(8, 8).R > 200 && tiles[b].GetPixel(8, 8).B < 60);

                var info = Ui.Get<ListBox>(m, "lb_info");
                // Index 0 of the info list holds M 10 filled with 3, the number of listed files,
                // and index 1 the missing-file message naming the deleted path; preparing ends in
                // state C.
                Assert.Equal(Ui.Fill(Ui.Text('M', 10), 3), info.Items[0]);
                Assert.Equal(Ui.Fill(Ui.Text('M', 9), gone), info.Items[1]);
                Assert.Equal("C", Ui.Get<string>(m, "gui_state"));

                // At a random offset the square still lies inside the picture.
                Ui.Options(m).set_Options("cb_RandomTileOffset", true);
                Ui.Click(m, "b_PrepareTiles_Click");
                // Only the size is checked, since the offset is random.
                Assert.Equal(new Size(10, 10), Ui.Get<Bitmap[]>(m, "p_db")[b].Size);
            }
        }

        [Fact]
        public void CreateMosaic_SimpleNormalMode_DrawsTheBestTilesAndTheirPreview()
        {
            using (var m = Ui.Ready())
            {
                var opt = Ui.Options(m);
                // Simple mode without very high resolution builds the full mosaic bitmap; colour
                // adjustment is off, so tiles are drawn unchanged.
                opt.set_Options("x_OptionsMode", "simple");
                opt.set_Options("cb_VeryHighRes", false);
                opt.set_Options("cb_AdjustColours", false);
                Ui.Click(m, "b_AssembleMosaic_Click");

                Bitmap modi = Ui.Get<Bitmap>(m, "B_modi"), mosa = Ui.Get<Bitmap>(m, "B_mosa"), pv = Ui.Get<Bitmap>(m, "B_mosa_pv");
                Bitmap[] tiles = Ui.Get<Bitmap[]>(m, "p_db");
                Color[] colours = Ui.Get<Color[]>(m, "c_db");
                int[,] map = Ui.Get<int[,]>(m, "M_map");
                // The 6 by 4 source with 10-pixel tiles gives a 60 by 40 mosaic and a 6 by 4
                // preview.
                Assert.Equal(new Size(60, 40), mosa.Size);
                Assert.Equal(new Size(6, 4), pv.Size);
                for (int k = 0; k < 6; k++)
                    for (int l = 0; l < 4; l++)
                    {
                        Color px = modi.GetPixel(k, l);
                        // Distances are compared rather than indices, so any tile tied for the
                        // smallest distance passes.
                        Assert.Equal(colours.Min(c => Distance(c, px)), Distance(colours[map[k, l]], px));
                        // The centre (k * 10 + 5, l * 10 + 5) of each cell equals the centre of
                        // the chosen tile, which shows the tile is placed at (k * 10, l * 10).
                        Assert.Equal(tiles[map[k, l]].GetPixel(5, 5), mosa.GetPixel(k * 10 + 5, l * 10 + 5));
                        // Each preview pixel is the mean colour of the tile placed there.
                        Assert.Equal(colours[map[k, l]].ToArgb(), pv.GetPixel(k, l).ToArgb());
                    }
                // The used-tiles label counts distinct indices over all 24 cells, with x = i % 6
                // and y = i / 6.
                int used = Enumerable.Range(0, 24).Select(i => map[i % 6, i / 6]).Distinct().Count();
                Assert.Equal(used.ToString(), Ui.Get<Label>(m, "l_B_mosa_uele_ch").Text);
                // A finished mosaic moves the state to D and enables saving.
                Assert.Equal("D", Ui.Get<string>(m, "gui_state"));
                Assert.True(Ui.Get<Button>(m, "b_SaveMosaic").Enabled);

                // Colour adjustment with threshold 0 turns each one-coloured tile into its pixel.
                opt.set_Options("cb_AdjustColours", true);
                opt.set_Options("n_AdjustColors", 0);
                Ui.Click(m, "b_AssembleMosaic_Click");
                // B_mosa is read again because assembling replaces the bitmap.
                mosa = Ui.Get<Bitmap>(m, "B_mosa");
                for (int k = 0; k < 6; k++)
                    for (int l = 0; l < 4; l++)
                        Near(modi.GetPixel(k, l), mosa.GetPixel(k * 10 + 5, l * 10 + 5));
            }
        }

        [Fact]
        public void CreateMosaic_ComplexStrategies()
        {
            // A grey source matches one tile best: only "use all tiles" brings in the others.
            using (var m = Ui.Ready(source: (x, y) => Color.Gray))
            {
                var opt = Ui.Options(m);
                opt.set_Options("x_TilePlacementMode", "BestColorMatch");
                Ui.Click(m, "b_AssembleMosaic_Click");
                // With use all tiles the label shows 8 distinct tiles; without it every grey pixel
                // gets the same single tile.
                Assert.Equal("8", Ui.Get<Label>(m, "l_B_mosa_uele_ch").Text);
                opt.set_Options("cb_UseAllTiles", false);
                Ui.Click(m, "b_AssembleMosaic_Click");
                Assert.Equal("1", Ui.Get<Label>(m, "l_B_mosa_uele_ch").Text);
            }
            // ForceDistance with extra randomness starts at a rank up to 7 and needs room above it.
            using (var m = Ui.Ready(count: 12))
            {
                var opt = Ui.Options(m);
                Bitmap modi = Ui.Get<Bitmap>(m, "B_modi");
                Color[] colours = Ui.Get<Color[]>(m, "c_db");
                opt.set_Options("cb_UseAllTiles", false);
                opt.set_Options("x_TilePlacementMode", "RandomTiles");
                // With pot size 2 each cell's tile must be among the two closest colours: fewer
                // than two tiles may be strictly closer, so ties at that boundary still pass.
                opt.set_Options("n_PotSize", 2);
                Ui.Click(m, "b_AssembleMosaic_Click");
                int[,] map = Ui.Get<int[,]>(m, "M_map");
                for (int k = 0; k < 6; k++)
                    for (int l = 0; l < 4; l++)
                    {
                        int d = Distance(colours[map[k, l]], modi.GetPixel(k, l));
                        Assert.True(colours.Count(c => Distance(c, modi.GetPixel(k, l)) < d) < 2);
                    }

                opt.set_Options("x_TilePlacementMode", "ForceDistance");
                opt.set_Options("n_MinDistance", 1);
                opt.set_Options("cb_AddRandomization", true);
                Ui.Click(m, "b_AssembleMosaic_Click");
                map = Ui.Get<int[,]>(m, "M_map");
                // MinDistance 1 means no tile repeats among a cell's eight neighbours, diagonals
                // included; the loop bounds clip the neighbourhood at the 6 by 4 edges, so a
                // corner cell checks only three neighbours.
                for (int k = 0; k < 6; k++)
                    for (int l = 0; l < 4; l++)
                        for (int x = Math.Max(0, k - 1); x <= Math.Min(5, k + 1); x++)
                            for (int y = Math.Max(0, l - 1); y <= Math.Min(3, l + 1); y++)
                                Assert.True((x == k && y == l) || map[x, y] != map[k, l]);
            }
        }

        [Fact]
        public void CreateMosaic_HighResolution_BuildsOnlyThePreviewWithTheSourceLaidOver()
        {
            using (var m = Ui.Ready())
            {
                // cb_VeryHighRes is left as it is, unlike in the normal-mode tests, and only the
                // preview is built: B_mosa stays null.
                var opt = Ui.Options(m);
                opt.set_Options("cb_AdjustColours", false);
                opt.set_Options("cb_Overlay", true);
                opt.set_Options("n_Overlay", 60);
                Ui.Click(m, "b_AssembleMosaic_Click");

                Assert.Null(Ui.Get<Bitmap>(m, "B_mosa"));
                Bitmap pv = Ui.Get<Bitmap>(m, "B_mosa_pv"), modi = Ui.Get<Bitmap>(m, "B_modi");
                Color[] colours = Ui.Get<Color[]>(m, "c_db");
                int[,] map = Ui.Get<int[,]>(m, "M_map");
                Assert.Equal(new Size(6, 4), pv.Size);
                Color tile = colours[map[4, 3]], src = modi.GetPixel(4, 3);
                // With overlay 60 the preview pixel mixes 60 percent tile colour with 40 percent
                // source and is truncated; a tile red of 100 and a source red of 200 give 60 + 80
                // = 140.
                Near(Color.FromArgb((int)(tile.R * 0.6 + src.R * 0.4), (int)(tile.G * 0.6 + src.G * 0.4),
                    (int)(tile.B * 0.6 + src.B * 0.4)), pv.GetPixel(4, 3), 1);
                // The picture box shows that very preview object.
                Assert.Same(pv, Ui.Get<PictureBox>(m, "pb_bild_mosa").Image);
            }
        }

        /// <summary>
        /// Saves through the mosaic save dialog under the given name and returns the name the
        /// dialog holds afterwards, so callers can check the extension was kept.
        /// </summary>
        static string Save(Main m, string name)
        {
            var sfd = Ui.Get<SaveFileDialog>(m, "sfd_mosaik");
            Ui.Pick(m, "sfd_mosaik", Path.Combine(Ui.Dir(), name), "b_SaveMosaic_Click");
            return sfd.FileName;
        }

        [Fact]
        public void SaveMosaic_NormalModeAsJpgPngBmp()
        {
            using (var m = Ui.Ready())
            {
                Ui.Options(m).set_Options("cb_VeryHighRes", false);
                Ui.Click(m, "b_AssembleMosaic_Click");
                string[] names = { "m.jpg", "m.png", "m.bmp" };
                // Each format gives its own message; the JPEG one is filled with 80.
                string[] messages = { Ui.Fill(Ui.Text('M', 13), 80), Ui.Text('M', 15), Ui.Text('M', 14) };
                for (int k = 0; k < 3; k++)
                {
                    string file = Save(m, names[k]);
                    Assert.EndsWith(names[k], file);
                    // The saved file is read back to check it holds the full 60 by 40 mosaic.
                    Assert.Equal(new Size(60, 40), new Bitmap(file).Size);
                    Assert.Equal(messages[k], Ui.Info(m));
                }
            }
        }

        [Fact]
        public void SaveMosaic_HighResolutionWritesTheBmpStripByStrip()
        {
            using (var m = Ui.Ready())
            {
                var opt = Ui.Options(m);
                opt.set_Options("cb_AdjustColours", false);
                opt.set_Options("cb_Overlay", false);
                Ui.Click(m, "b_AssembleMosaic_Click");
                string file = Save(m, "big.bmp");
                Bitmap[] tiles = Ui.Get<Bitmap[]>(m, "p_db");
                int[,] map = Ui.Get<int[,]>(m, "M_map");
                var bmp = new Bitmap(file);
                Assert.Equal(new Size(60, 40), bmp.Size);
                // The size field at byte 2 of the BMP header must equal the real file length,
                // which shows that the header and the strips written after it agree.
                Assert.Equal(new FileInfo(file).Length, BitConverter.ToUInt32(File.ReadAllBytes(file), 2));
                // Each cell centre in the file matches the centre pixel of its tile, so every
                // strip lands in its own rows.
                for (int k = 0; k < 6; k++)
                    for (int l = 0; l < 4; l++)
                        Assert.Equal(tiles[map[k, l]].GetPixel(5, 5).ToArgb(), bmp.GetPixel(k * 10 + 5, l * 10 + 5).ToArgb());
                var info = Ui.Get<ListBox>(m, "lb_info");
                // M 12 shows at index 0 of the info list and M 14 at index 1.
                Assert.Equal(Ui.Text('M', 14), info.Items[1]);
                Assert.Equal(Ui.Text('M', 12), info.Items[0]);

                // The overlay set after assembling still applies when saving, so pixel (5, 5)
                // differs from the plain file.
                opt.set_Options("cb_Overlay", true);
                opt.set_Options("n_Overlay", 50);
                string laid = Save(m, "laid.bmp");
                var over = new Bitmap(laid);
                Assert.Equal(new Size(60, 40), over.Size);
                Assert.Equal(new FileInfo(laid).Length, BitConverter.ToUInt32(File.ReadAllBytes(laid), 2));
                Assert.NotEqual(bmp.GetPixel(5, 5), over.GetPixel(5, 5));

                // 98x40 scaled to 49 wide with 8-pixel tiles: the scaled source slice is 7 rows, the strip 8.
                Ui.Pick(m, "ofd_image", Ui.Picture(Path.Combine(Ui.Dir(), "wide.png"), 98, 40, Color.Gray), "b_LoadInitialImage_Click");
                Ui.Get<NumericUpDown>(m, "n_ImageResolution").Value = 49;
                Ui.Click(m, "b_ChangeInitialResolution_Click");
                Ui.Get<NumericUpDown>(m, "n_TileResolution").Value = 8;
                Ui.Click(m, "b_PrepareTiles_Click");
                Ui.Click(m, "b_AssembleMosaic_Click");
                // 98 by 40 scaled to width 49 is 49 by 20, and with 8-pixel tiles the file is 49 *
                // 8 = 392 by 20 * 8 = 160.
                Assert.Equal(new Size(392, 160), new Bitmap(Save(m, "wide.bmp")).Size);
            }
        }
    }
}
