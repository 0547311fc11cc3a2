/*
 * Writes a bitmap to disk in one of three formats and logs a message for each. SaveAsJpg encodes
 * through the JPEG codec with a quality setting. SaveAsImageFormat writes BMP or PNG, and any
 * other format string falls back to PNG with its own message.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;


namespace MosariZer
{
    public partial class Main : Form
    {
        /// <summary>
        /// quality is the Encoder.Quality value. If IMG finds no JPEG encoder, nothing is written
        /// and nothing is logged.
        /// </summary>
        private void SaveAsJpg(string path, Bitmap img, long quality)
        {
            EncoderParameter Qual = new EncoderParameter(Encoder.Quality, quality);
            ImageCodecInfo JPGinfo = IMG.GetEncoderInfo("image/jpeg");

            if (JPGinfo == null)
                return;

            EncoderParameters EncPar = new EncoderParameters(1);
            EncPar.Param[0] = Qual;

            System.Diagnostics.Debug.WriteLineIf(B_diagn, "Speichere Bild als JPG (" + quality + ")");

            img.Save(path, JPGinfo, EncPar);
            WriteInfoBox(IFO.GetMessage(false,LangID,13,new object[]{quality}));
        }

        private void SaveAsImageFormat(string path, Bitmap img, string format)
        {
            switch (format)
            {
                case "bmp":
                    img.Save(path, ImageFormat.Bmp);
                    WriteInfoBox(IFO.GetMessage(false,LangID,14,null));
                    break;
                case "png":
                    img.Save(path, ImageFormat.Png);
                    WriteInfoBox(IFO.GetMessage(false,LangID,15,null));
                    break;
                default:
                    // An unknown format string still writes PNG data, whatever the file's
                    // extension.
                    img.Save(path, ImageFormat.Png);
                    WriteInfoBox(IFO.GetMessage(false,LangID,16,null));
                    break;
            }
        }
    }
}
