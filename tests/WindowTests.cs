/*
 * Checks the main form's state at start, the language switch, the help, info and preview windows,
 * the options window and exit. Each test builds its own Main and reaches private controls through
 * Ui.Get by reflection. Expected captions come from msg.lang through Ui.Text, where column 0 is
 * German and column 1 is English. Handlers run through Ui.Click, which passes a null sender and
 * EventArgs.Empty. The assembly turns off parallel test runs, so only one form is built at a time.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MosariZer.Tests
{
    /// <summary>Start, language and the windows that the main form opens.</summary>
    public class WindowTests
    {
        [Fact]
        public void Start_LabelsGermanInfoReadyOnlyLoadButtons()
        {
            using (var m = new Main())
            {
                // Ui.Text('G', 0) picks the first line of kind 'G', drops its two-character prefix
                // and takes the first ';' field, which is the German column.
                Assert.Equal(Ui.Text('G', 0), Ui.Get<Button>(m, "b_OPTIONS").Text);
                Assert.Equal(Ui.Text('G', 19), Ui.Get<Button>(m, "b_PrepareTiles").Text);
                Assert.Equal(Ui.Text('G', 13), Ui.Get<GroupBox>(m, "gb_orig").Text);
                Assert.Equal(Ui.Text('G', 38), Ui.Get<Label>(m, "l_B_modi_pixel").Text);
                // Ui.Info reads Items[0], so message 0 must be the newest line in the info box
                // after start.
                Assert.Equal(Ui.Text('M', 0), Ui.Info(m));
                // The button name is passed as the assertion message, so a failure names the
                // button that was wrong.
                foreach (string b in new[] { "b_ChangeInitialResolution", "b_PrepareTiles", "b_AssembleMosaic",
                    "b_SaveMosaic", "b_ShowTiles", "b_ShowTileList" })
                    Assert.False(Ui.Get<Button>(m, b).Enabled, b);
                foreach (string b in new[] { "b_LoadInitialImage", "b_LoadTileFolder", "b_LoadProject", "b_LoadTileDataBase" })
                    Assert.True(Ui.Get<Button>(m, b).Enabled, b);
            }
        }

        [Fact]
        public void Language_EnglishRelabelsMainAndOptions()
        {
            using (var m = new Main())
            {
                // Setting SelectedIndex alone is enough to run the change handler, with no click.
                // Index 1 selects the English column.
                Ui.Get<ComboBox>(m, "cb_language").SelectedIndex = 1;

                Assert.Equal(Ui.Text('G', 0, 1), Ui.Get<Button>(m, "b_OPTIONS").Text);
                Assert.Equal(Ui.Text('G', 37, 1), Ui.Get<Label>(m, "l_InfoBox").Text);
                // The child forms already exist as fields, so they must carry English titles even
                // though none of them has been shown.
                var opt = Ui.Get<Optionen>(m, "frm_opt");
                Assert.Equal(Ui.Text('G', 55, 1), opt.Text);
                Assert.Equal(Ui.Text('G', 75, 1), Ui.Get<CheckBox>(opt, "cb_UseAllTiles").Text);
                Assert.Equal(Ui.Text('G', 1, 1), Ui.Get<Hilfe>(m, "frm_hlp").Text);
                Assert.Equal(Ui.Text('G', 2, 1), Ui.Get<Info>(m, "frm_ifo").Text);
                Assert.Equal(Ui.Text('G', 51, 1), Ui.Get<Kachelvorschau>(m, "frm_kvs").Text);
                Assert.Equal(Ui.Text('G', 83, 1), Ui.Get<Vorschau>(m, "frm_pv_orig").Text);
            }
        }

        [Fact]
        public void Manual_ShowsTitleAndTextAndHidesOnClose()
        {
            using (var m = new Main())
            {
                var hlp = Ui.Get<Hilfe>(m, "frm_hlp");
                Ui.Click(m, "b_manual_Click");
                Assert.True(hlp.Visible);
                Assert.Equal(Ui.Text('G', 1), hlp.Text);
                Assert.Equal(Ui.Text('G', 42), Ui.Get<RichTextBox>(hlp, "richTextBox1").Text);

                // Closing hides the window rather than disposing it, so the same instance can be
                // shown again by the second click.
                hlp.Close();
                Assert.False(hlp.Visible);
                Assert.False(hlp.IsDisposed);
                Ui.Click(m, "b_manual_Click");
                Assert.True(hlp.Visible);
                hlp.Hide();
            }
        }

        [Fact]
        public void Info_ShowsAndHidesOnCloseOrClick()
        {
            using (var m = new Main())
            {
                var ifo = Ui.Get<Info>(m, "frm_ifo");
                Ui.Click(m, "b_info_Click");
                Assert.True(ifo.Visible);
                Assert.Equal(Ui.Text('G', 2), ifo.Text);
                ifo.Close();
                Assert.False(ifo.Visible);
                Ui.Click(m, "b_info_Click");
                // The info window's own click handler must hide it too, without disposing it.
                Ui.Click(ifo, "Sub_Info_Click");
                Assert.False(ifo.Visible);
                Assert.False(ifo.IsDisposed);

                // Leaving the program or the session is not held up by the hidden window.
                var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                // OnFormClosing is protected, so it is called through reflection with
                // ApplicationExitCall as the reason. The hidden window must leave Cancel false.
                typeof(Form).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ifo, new object[] { exit });
                Assert.False(exit.Cancel);
            }
        }

        [Fact]
        public void ImagePreviews_OpenAtFullSizeWithTheirTitles()
        {
            using (var m = new Main())
            {
                // One red pixel at (7, 5) shows that the preview displays this picture's content,
                // not merely a picture of the same size.
                var pic = new Bitmap(120, 80);
                pic.SetPixel(7, 5, Color.Red);
                Ui.Set(m, "B_orig", pic);
                Ui.Set(m, "B_modi", pic);
                Ui.Set(m, "B_mosa_pv", pic);
                string[] clicks = { "pb_bild_orig_Click", "pb_bild_modi_Click", "pb_bild_mosa_Click" };
                string[] forms = { "frm_pv_orig", "frm_pv_modi", "frm_pv_mosa" };
                for (int k = 0; k < 3; k++)
                {
                    var pv = Ui.Get<Vorschau>(m, forms[k]);
                    Ui.Click(m, clicks[k]);
                    Assert.True(pv.Visible);
                    // The three titles are consecutive texts: for k = 0, 1 and 2 the expected
                    // titles are G texts 39, 40 and 41.
                    Assert.Equal(Ui.Text('G', 39 + k), pv.Text);
                    var box = Ui.Get<PictureBox>(pv, "Preview_PB");
                    Assert.Equal(pic.Size, box.Image.Size);
                    Assert.Equal(Color.Red.ToArgb(), ((Bitmap)box.Image).GetPixel(7, 5).ToArgb());
                    // A box size equal to the 120x80 picture means the preview shows it at full
                    // size, not scaled.
                    Assert.Equal(new Size(120, 80), box.Size);
                    pv.Close();
                    Assert.False(pv.Visible);
                    Assert.False(pv.IsDisposed);
                }
            }
        }

        [Fact]
        public void Options_LayoutSwitchEnableRulesAndStateHandedOn()
        {
            using (var m = new Main())
            {
                var opt = Ui.Get<Optionen>(m, "frm_opt");
                // gui_state is set to a marker value so the test can see whether option changes
                // are handed on to the main form.
                Ui.Set(m, "gui_state", "D");
                Ui.Get<CheckBox>(opt, "cb_AdjustColors").Checked = false;
                Assert.Equal("D", Ui.Get<string>(m, "gui_state"));  // not shown yet: nothing handed on

                Ui.Click(m, "b_options_Click");
                Assert.True(opt.Visible);
                Ui.Get<RadioButton>(opt, "rb_MSimple").Checked = true;
                Assert.False(Ui.Get<GroupBox>(opt, "gb_PlaceTiles").Visible);
                // The window is 286 pixels high with the simple mode and 497 pixels high with the
                // complex mode, which shows gb_PlaceTiles.
                Assert.Equal(286, opt.Height);
                Ui.Get<RadioButton>(opt, "rb_MComplex").Checked = true;
                Assert.True(Ui.Get<GroupBox>(opt, "gb_PlaceTiles").Visible);
                Assert.Equal(497, opt.Height);

                // cb_OnlyBrightness follows cb_AdjustColors, which was unchecked before the window
                // was shown.
                Assert.False(Ui.Get<CheckBox>(opt, "cb_OnlyBrightness").Enabled);
                Ui.Get<CheckBox>(opt, "cb_AdjustColors").Checked = true;
                Assert.True(Ui.Get<CheckBox>(opt, "cb_OnlyBrightness").Enabled);
                // Unchecking cb_VeryHighRes disables both cb_Overlay and cb_AddRandomization.
                // Choosing rb_ForceDistance then enables randomization again.
                Ui.Get<CheckBox>(opt, "cb_VeryHighRes").Checked = false;
                Assert.False(Ui.Get<CheckBox>(opt, "cb_Overlay").Enabled);
                Assert.False(Ui.Get<CheckBox>(opt, "cb_AddRandomization").Enabled);
                Ui.Get<RadioButton>(opt, "rb_ForceDistance").Checked = true;
                Assert.True(Ui.Get<CheckBox>(opt, "cb_AddRandomization").Enabled);
                // Once the window is visible, the changes above leave "C" in the main form's
                // gui_state.
                Assert.Equal("C", Ui.Get<string>(m, "gui_state"));

                Ui.Get<CheckBox>(opt, "cb_RandomTileOffset").Checked = true;
                // Checking cb_RandomTileOffset hands on "B.2" instead.
                Assert.Equal("B.2", Ui.Get<string>(m, "gui_state"));
                opt.Close();
                Assert.False(opt.Visible);
            }
        }

        [Fact]
        public void Exit_ClosesTheMainWindow()
        {
            // The form is not in a using block because the close handler may dispose it itself.
            var m = new Main();
            m.Show();
            Ui.Click(m, "b_close_Click");
            // DoEvents processes the pending close messages. Either a disposed form or a hidden
            // one counts as closed.
            Application.DoEvents();
            Assert.True(m.IsDisposed || !m.Visible);
        }
    }
}
