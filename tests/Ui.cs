using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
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

        public static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, All).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>The newest line of the main form's info box.</summary>
        public static string Info(Main m)
        {
            return Get<ListBox>(m, "lb_info").Items[0].ToString();
        }

        /// <summary>
        /// Runs act while a timer presses the accept button of every modal dialog it opens, and
        /// returns the texts of the message boxes among them.
        /// </summary>
        public static List<string> Answer(Action act)
        {
            var boxes = new List<string>();
            var timer = new Timer { Interval = 100 };
            Form seen = null;
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                if (!top.Modal || top.AcceptButton == null || !top.Visible)
                    return;
                // A dialog pressed before Mono has fully shown it can hang: wait three ticks.
                ticks = top == seen ? ticks + 1 : 0;
                seen = top;
                if (ticks < 3)
                    return;
                seen = null;
                timer.Stop();
                FieldInfo text = top.GetType().GetField("msgbox_text", All);
                if (text != null)
                    boxes.Add((string)text.GetValue(top));
                ((IButtonControl)top.AcceptButton).PerformClick();
                timer.Start();
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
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
