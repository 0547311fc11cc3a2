using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Two threads building forms at once crash libgdiplus.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MosariZer.Tests
{
    /// <summary>
    /// Reaches the forms' private fields and handlers, answers their dialogs, reads msg.lang and
    /// makes the pictures that the tests feed in.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static void Click(object o, string handler)
        {
            try { o.GetType().GetMethod(handler, All).Invoke(o, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>The newest line of the main form's info box.</summary>
        public static string Info(Main m)
        {
            return Get<ListBox>(m, "lb_info").Items[0].ToString();
        }

        /// <summary>
        /// Runs act while a watcher presses the accept button of every modal dialog it opens, and
        /// returns the texts of the message boxes among them. The watcher is a thread of its own
        /// that hands the press to the dialog's thread, so it cannot stall with the dialog.
        /// </summary>
        public static List<string> Answer(Action act)
        {
            var boxes = new List<string>();
            bool done = false;
            var watcher = new Thread(() =>
            {
                Form seen = null;
                int ticks = 0;
                while (!done)
                {
                    Thread.Sleep(100);
                    Form top = null;
                    try
                    {
                        top = Application.OpenForms.Cast<Form>().LastOrDefault(
                            f => f.Modal && f.Visible && f.IsHandleCreated && f.AcceptButton != null);
                    }
                    catch (InvalidOperationException) { }
                    // A dialog pressed before Mono has fully shown it can hang: wait three ticks.
                    ticks = top != null && top == seen ? ticks + 1 : 0;
                    seen = top;
                    if (ticks < 3)
                        continue;
                    seen = null;
                    var pressed = new ManualResetEventSlim();
                    try
                    {
                        top.BeginInvoke(new Action(() =>
                        {
                            if (top.Visible && !top.IsDisposed)
                            {
                                FieldInfo text = top.GetType().GetField("msgbox_text", All);
                                if (text != null)
                                    boxes.Add((string)text.GetValue(top));
                                ((IButtonControl)top.AcceptButton).PerformClick();
                            }
                            pressed.Set();
                        }));
                    }
                    catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException) { continue; }
                    while (!done && !pressed.Wait(100)) { }
                }
            });
            watcher.IsBackground = true;
            watcher.Start();
            try { act(); }
            finally { done = true; watcher.Join(); }
            return boxes;
        }

        /// <summary>Sets a file dialog's answer and clicks the handler that opens it.</summary>
        public static List<string> Pick(object form, string dialog, string file, string handler)
        {
            object d = Get<object>(form, dialog);
            d.GetType().GetProperty(d is FolderBrowserDialog ? "SelectedPath" : "FileName").SetValue(d, file);
            return Answer(() => Click(form, handler));
        }

        static readonly string[] lang = File.ReadAllLines("res/msg.lang");

        /// <summary>Text n of kind 'G' or 'M' in column col (0 German, 1 English).</summary>
        public static string Text(char kind, int n, int col = 0)
        {
            return lang.Where(l => l[0] == kind).ElementAt(n).Substring(2).Split(';')[col];
        }

        /// <summary>Text with each '$' filled in turn by the next value.</summary>
        public static string Fill(string text, params object[] values)
        {
            foreach (object v in values)
            {
                int i = text.IndexOf('$');
                text = text.Substring(0, i) + v + text.Substring(i + 1);
            }
            return text;
        }

        /// <summary>A pattern for German message n whose '$' may stand for anything.</summary>
        public static string Pattern(int n)
        {
            return "^" + string.Join(".*", Text('M', n).Split('$').Select(System.Text.RegularExpressions.Regex.Escape)) + "$";
        }

        public static Optionen Options(Main m)
        {
            return Get<Optionen>(m, "frm_opt");
        }

        /// <summary>
        /// A main form led through the first steps: a 60x40 source picture loaded and scaled to
        /// width tiles, a folder of count one-coloured tiles loaded and cropped to 10 pixels.
        /// </summary>
        public static Main Ready(int width = 6, int count = 8, Func<int, int, Color> source = null)
        {
            var m = new Main();
            string d = Dir();
            string src = Picture(Path.Combine(d, "source.png"), 60, 40, source ?? ((x, y) => Color.FromArgb(x * 4, y * 6, 128)));
            Pick(m, "ofd_image", src, "b_LoadInitialImage_Click");
            string tiles = Directory.CreateDirectory(Path.Combine(d, "tiles")).FullName;
            for (int k = 0; k < count; k++)
                Picture(Path.Combine(tiles, "t" + k + ".png"), 16, 12, Color.FromArgb(k * 20, 255 - k * 20, k * 70 % 256));
            Pick(m, "fbd_elements", tiles, "b_LoadTileFolder_Click");
            Get<NumericUpDown>(m, "n_ImageResolution").Value = width;
            Click(m, "b_ChangeInitialResolution_Click");
            Get<NumericUpDown>(m, "n_TileResolution").Value = 10;
            Click(m, "b_PrepareTiles_Click");
            return m;
        }

        public static string Dir()
        {
            string d = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>Writes a w x h picture whose pixel (x, y) is paint(x, y).</summary>
        public static string Picture(string path, int w, int h, Func<int, int, Color> paint)
        {
            using (var b = new Bitmap(w, h))
            {
                for (int x = 0; x < w; x++)
                    for (int y = 0; y < h; y++)
                        b.SetPixel(x, y, paint(x, y));
                string ext = Path.GetExtension(path);
                b.Save(path, ext == ".png" ? ImageFormat.Png : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>A one-colour picture.</summary>
        public static string Picture(string path, int w, int h, Color c)
        {
            return Picture(path, w, h, (x, y) => c);
        }

        /// <summary>Adds an EXIF segment whose orientation tag holds value, as a camera does.</summary>
        public static void Orientation(string jpg, byte value)
        {
            byte[] bytes = File.ReadAllBytes(jpg);
            byte[] app1 = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
                (byte)'I', (byte)'I', 42, 0, 8, 0, 0, 0, 1, 0, 0x12, 1, 3, 0, 1, 0, 0, 0, value, 0, 0, 0, 0, 0, 0, 0 };
            File.WriteAllBytes(jpg, bytes.Take(2).Concat(app1).Concat(bytes.Skip(2)).ToArray());
        }
    }
}
