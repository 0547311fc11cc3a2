/*
 * Checks that a project archive keeps the tiles, pictures, placement map, labels and options of
 * the main form. Each test saves with one form and loads into a second new form, then compares the
 * fields of the two. Loading only the tile data is checked to leave the second form's own source
 * picture in place. The last test drives the archive class directly: a folder is packed into one
 * gzip file and unpacked again, and an entry whose name climbs out of the target folder is
 * refused.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MosariZer.Tests
{
    /// <summary>Saving and loading a project, loading its tiles alone, and the archive.</summary>
    public class ProjectTests
    {
        /// <summary>A project saved after "create", with the placing mode changed afterwards.</summary>
        static string Saved(Main m)
        {
            Ui.Click(m, "b_AssembleMosaic_Click");
            // Changing the mode after assembling shows whether the project stores the options as
            // they are at save time.
            Ui.Options(m).set_Options("x_TilePlacementMode", "BestColorMatch");
            string file = Path.Combine(Ui.Dir(), "proj.moz");
            // An empty result from the save is required before the file is used.
            Assert.Empty(Ui.Pick(m, "sfd_project", file, "b_SaveProject_Click"));
            return file;
        }

        /// <summary>
        /// Two forms hold the same tiles when file lists, mean colours and each tile's centre pixel
        /// agree; ARGB values are compared because Color equality also compares names.
        /// </summary>
        static void SameTiles(Main a, Main b)
        {
            Assert.Equal(Ui.Get<string[]>(a, "files"), Ui.Get<string[]>(b, "files"));
            Assert.Equal(Ui.Get<Color[]>(a, "c_db").Select(c => c.ToArgb()), Ui.Get<Color[]>(b, "c_db").Select(c => c.ToArgb()));
            Bitmap[] x = Ui.Get<Bitmap[]>(a, "p_db"), y = Ui.Get<Bitmap[]>(b, "p_db");
            Assert.Equal(x.Length, y.Length);
            for (int k = 0; k < x.Length; k++)
                Assert.Equal(x[k].GetPixel(5, 5).ToArgb(), y[k].GetPixel(5, 5).ToArgb());
        }

        [Fact]
        public void SaveProject_WritesTheArchive()
        {
            using (var m = Ui.Ready())
            {
                string file = Saved(m);
                Assert.True(new FileInfo(file).Length > 0);
                // Message M 32 is filled with the project name without folder or extension.
                Assert.Equal(Ui.Fill(Ui.Text('M', 32), "proj"), Ui.Info(m));
            }
        }

        [Fact]
        public void LoadProject_BringsEverythingBackAndTheMosaicSaves()
        {
            using (var m = Ui.Ready())
            using (var n = new Main())
            {
                string file = Saved(m);
                // The project loads into a new form with an empty result.
                Assert.Empty(Ui.Pick(n, "ofd_project", file, "b_LoadProject_Click"));

                Assert.Equal(Ui.Fill(Ui.Text('M', 33), "proj"), Ui.Info(n));
                SameTiles(m, n);
                // The tile list window shows the same paths in the same order.
                Assert.Equal(Ui.Get<string[]>(m, "files"),
                    Ui.Get<ListBox>(Ui.Get<Kacheln>(n, "frm_kch"), "lb_tiles").Items.Cast<string>());
                Assert.Equal(Ui.Get<int[,]>(m, "M_map"), Ui.Get<int[,]>(n, "M_map"));
                // The three pictures are checked by size and one sample pixel, (3, 2).
                foreach (string pic in new[] { "B_orig", "B_modi", "B_mosa_pv" })
                {
                    Bitmap x = Ui.Get<Bitmap>(m, pic), y = Ui.Get<Bitmap>(n, pic);
                    Assert.Equal(x.Size, y.Size);
                    Assert.Equal(x.GetPixel(3, 2).ToArgb(), y.GetPixel(3, 2).ToArgb());
                }
                // Entry 7 of the assembly options comes back as BestColorMatch, the value set
                // after assembling.
                Assert.Equal("BestColorMatch", Ui.Options(n).get_MosaikAssemblyOptions(false)[7]);
                foreach (string label in new[] { "l_B_orig_name_ch", "l_B_orig_hoeh_ch", "l_B_modi_pixel_ch", "l_B_mosa_uele_ch" })
                    Assert.Equal(Ui.Get<Label>(m, label).Text, Ui.Get<Label>(n, label).Text);
                Assert.True(Ui.Get<Button>(n, "b_SaveMosaic").Enabled);

                // The loaded project saves as a 60 by 40 mosaic without assembling again.
                string bmp = Path.Combine(Ui.Dir(), "again.bmp");
                Ui.Pick(n, "sfd_mosaik", bmp, "b_SaveMosaic_Click");
                Assert.Equal(new Size(60, 40), new Bitmap(bmp).Size);
            }
        }

        [Fact]
        public void LoadTileDataBase_TakesOnlyTheTiles()
        {
            using (var m = Ui.Ready())
            using (var n = new Main())
            {
                string file = Saved(m);
                // The second form first gets its own source picture, so loading only the tiles can
                // be told apart from loading the whole project.
                string src = Ui.Picture(Path.Combine(Ui.Dir(), "own.png"), 30, 30, Color.Teal);
                Ui.Pick(n, "ofd_image", src, "b_LoadInitialImage_Click");
                Ui.Click(n, "b_ChangeInitialResolution_Click");
                Bitmap own = Ui.Get<Bitmap>(n, "B_orig");

                Assert.Empty(Ui.Pick(n, "ofd_project", file, "b_LoadTileDataBase_Click"));
                Assert.Equal(Ui.Fill(Ui.Text('M', 34), "proj"), Ui.Info(n));
                SameTiles(m, n);
                // The source stays the same object, the map is empty and the state is C with
                // assembling enabled.
                Assert.Same(own, Ui.Get<Bitmap>(n, "B_orig"));
                Assert.Null(Ui.Get<int[,]>(n, "M_map"));
                Assert.Equal("C", Ui.Get<string>(n, "gui_state"));
                Assert.True(Ui.Get<Button>(n, "b_AssembleMosaic").Enabled);
            }
        }

        [Fact]
        public void LoadingSomethingElse_GivesTheErrorBoxesAndTheProgramGoesOn()
        {
            using (var m = new Main())
            {
                string bad = Path.Combine(Ui.Dir(), "bad.moz");
                File.WriteAllText(bad, "no archive");
                // A text file named .moz gives one message for each kind of load, M 35 and M 37,
                // both filled with its name.
                Assert.Equal(new[] { Ui.Fill(Ui.Text('M', 35), "bad") }, Ui.Pick(m, "ofd_project", bad, "b_LoadProject_Click"));
                Assert.Equal(new[] { Ui.Fill(Ui.Text('M', 37), "bad") }, Ui.Pick(m, "ofd_project", bad, "b_LoadTileDataBase_Click"));

                string src = Ui.Picture(Path.Combine(Ui.Dir(), "s.png"), 20, 10, Color.Olive);
                // Afterwards the form still loads a source picture and reaches B.1.
                Ui.Pick(m, "ofd_image", src, "b_LoadInitialImage_Click");
                Assert.Equal("B.1", Ui.Get<string>(m, "gui_state"));
            }
        }

        [Fact]
        public void Archive_RoundTripKeepsNamesAndBytesAndRefusesEscapingNames()
        {
            string d = Ui.Dir();
            string folder = Directory.CreateDirectory(Path.Combine(d, "in")).FullName;
            File.WriteAllBytes(Path.Combine(folder, "a.int"), new byte[] { 1, 2, 10, 3 });
            File.WriteAllText(Path.Combine(folder, "b,c.png"), "x,y\nz");
            string archive = Path.Combine(d, "p.moz");
            var zip = new GZIP();
            zip.SaveAsArchive(Directory.GetFiles(folder), archive);
            // Packing removes the input folder.
            Assert.False(Directory.Exists(folder));

            string back = zip.LoadFromArchive(archive);
            // Names come back unchanged, the comma in b,c.png included, and the byte 10 and the
            // text with a comma and a newline come back byte for byte.
            Assert.Equal(new[] { "a.int", "b,c.png" }, Directory.GetFiles(back).Select(Path.GetFileName).OrderBy(s => s));
            Assert.Equal(new byte[] { 1, 2, 10, 3 }, File.ReadAllBytes(Path.Combine(back, "a.int")));
            Assert.Equal("x,y\nz", File.ReadAllText(Path.Combine(back, "b,c.png")));

            // A unique name keeps a file left from elsewhere from deciding the final check.
            string name = "escape" + Guid.NewGuid().ToString("N");
            string evil = Path.Combine(d, "evil.moz");
            using (var gz = new GZipStream(File.Create(evil), CompressionMode.Compress))
            {
                // The body is written as a name, a comma, a byte count and a newline, then the
                // bytes, with a name that climbs one folder up.
                byte[] body = Encoding.ASCII.GetBytes("../" + name + ",3\nabc\n");
                gz.Write(body, 0, body.Length);
            }
            // Loading must throw InvalidDataException and leave no file of that name in the temp
            // folder.
            Assert.Throws<InvalidDataException>(() => zip.LoadFromArchive(evil));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), name)));
        }
    }
}
