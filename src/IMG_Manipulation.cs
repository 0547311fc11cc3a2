/*
 * Bitmap pixel routines: mean colour of a picture and shifting a picture toward a target mean,
 * blending two bitmaps, reducing colours by bucketing each channel, counting distinct colours, and
 * nearest-colour searches. Those searches pick a palette entry for a colour, or an unassigned
 * pixel for a palette entry. ChangeMeanColor, GetMeanColor, GetColorNumber and ReduceColorNumber
 * lock the Bitmap themselves and unlock it before returning. BlendAlpha, FindClosestColorPixel and
 * the GetPixelColor/SetPixelColor accessors work on a BitmapData the caller has locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows;

namespace MosariZer
{
    /// <summary>
    /// Pixel routines here read and write locked bitmap memory in B, G, R(, A) byte order, with 3
    /// or 4 bytes per pixel as chosen by GetBytesPerPixel.
    /// </summary>
    class IMG_Manipulation
    {

        /// <summary>
        /// Writes into bd1, pixel by pixel, alpha times its own colour plus (1 - alpha) times bd2's
        /// colour at the same x,y, truncated to a byte; e.g. alpha 0.25 with blue 200 and 100 gives
        /// 50 + 75 = 125. bd2 is read at every coordinate of bd1, so it must be at least as large.
        /// </summary>
        public unsafe void BlendAlpha(BitmapData bd1, BitmapData bd2, float alpha)
        {

            byte* color1 = (byte*)(void*)bd1.Scan0;
            float[] col = new float[3];
            int bytesize = this.GetBytesPerPixel(bd1.PixelFormat);
            Color c = new Color();
            Color c2 = new Color();
            for (int y = 0; y < bd1.Height; y++)
            {
                for (int x = 0; x < bd1.Width; x++)
                {
                    c = GetPixelColor(bd1, x, y);
                    c2 = GetPixelColor(bd2, x, y);
                    for (int i = 0; i < 3; i++)
                    {
                        col[0] = (c.B * alpha + c2.B * (1 - alpha));
                        col[1] = (c.G * alpha + c2.G * (1 - alpha));
                        col[2] = (c.R * alpha + c2.R * (1 - alpha));
                        color1[(y * bd1.Stride) + (x * bytesize) + i] = (byte)col[i];
                    }
                    // A 4-byte pixel gets alpha 255, so the result is fully opaque.
                    if(bytesize == 4)
                    color1[(y * bd1.Stride) + (x * bytesize) + 3] = 255;
                }

            }
        }

        /// <summary>
        /// Reads B at offset 0, G at 1 and R at 2; any alpha byte is ignored, so the returned
        /// colour is always opaque.
        /// </summary>
        public unsafe Color GetPixelColor(BitmapData bmpData, int x, int y)
        {
            byte* location = (byte*)(void*)bmpData.Scan0 + y * bmpData.Stride + x * GetBytesPerPixel(bmpData.PixelFormat);
            Color c = Color.FromArgb(*(location + 2), *(location + 1), *(location));

            return c;
        }

        /// <summary>
        /// Only 24bppRgb (3) and 32bppArgb (4) are named; any other format is treated as 3 bytes
        /// per pixel.
        /// </summary>
        public int GetBytesPerPixel(PixelFormat PF)
        {
            switch (PF)
            {
                case PixelFormat.Format24bppRgb:
                    return 3;
                case PixelFormat.Format32bppArgb:
                    return 4;
                default:
                    return 3;
            }
         }

        /// <summary>
        /// Shifts every channel byte of rpic by the gap between its mean colour and c_dst, leaving
        /// a channel alone when its mean is within thd of the target. Example: mean R 100, target
        /// 130, thd 20 adds 30 to each red byte, while a target of 110 leaves red unchanged. The
        /// bitmap is changed in place and returned as the same object.
        /// </summary>
        public unsafe Bitmap ChangeMeanColor(Bitmap rpic, Color c_dst, bool OnlyBrightness, int thd)
        {
            int[] col_dif = new int[3];
            int col_new = 0;

            Color mean = this.GetMeanColor(rpic);

            col_dif[0] = Math.Abs(mean.R - c_dst.R) <= thd ? 0 : c_dst.R - mean.R;
            col_dif[1] = Math.Abs(mean.G - c_dst.G) <= thd ? 0 : c_dst.G - mean.G;
            col_dif[2] = Math.Abs(mean.B - c_dst.B) <= thd ? 0 : c_dst.B - mean.B;

            if (OnlyBrightness)
            {
                // In brightness mode the thresholded differences are averaged with integer
                // division, e.g. (30 + 0 - 10) / 3 = 6, and that one value is added to all
                // channels.
                col_dif[0] = (col_dif[0] + col_dif[1] + col_dif[2]) / 3;
            }

            Rectangle rect = new Rectangle(0, 0, rpic.Width, rpic.Height);
            BitmapData bmpData = rpic.LockBits(rect,
                      ImageLockMode.ReadWrite, rpic.PixelFormat);

            int bytesize = GetBytesPerPixel(bmpData.PixelFormat);

            for (int y = 0; y < bmpData.Height; y++)
            {
                byte* rowPtrW = (byte*)(void*)bmpData.Scan0 + y * bmpData.Stride;
                for (int x = 0; x < bmpData.Width; x++)
                {
                    for (int i = 0; i < bytesize; i++)
                    {
                        if (i < 3)
                        {
                            if (OnlyBrightness == false)
                            {
                                // col_dif is in R,G,B order but bytes run B,G,R, so 2 - i maps
                                // byte 0 (blue) to col_dif[2].
                                col_new = (*(rowPtrW + x * bytesize + i) + col_dif[2 - (i % 3)]);
                            }
                            else
                            {
                                col_new = (*(rowPtrW + x * bytesize + i) + col_dif[0]);
                            }
                            // Clamping to 0..255 keeps a large shift from wrapping around when
                            // cast to byte.
                            col_new = col_new <= 255 ? col_new : 255;
                            col_new = col_new >= 0 ? col_new : 0;

                            *(rowPtrW + x * bytesize + i) = (byte)col_new;
                        }

                        else
                        {
                            *(rowPtrW + x * bytesize + i) = 255;
                        }
                    }
                }
            }
            rpic.UnlockBits(bmpData);
            return rpic;
        }

        /// <summary>
        /// Sums each channel over all pixels in memory order, so col[0] collects blue and col[2]
        /// red. After dividing by the pixel count, the swap puts them in R,G,B order for
        /// Color.FromArgb. The division truncates, e.g. sums of 21 over two pixels give 10.
        /// </summary>
        public unsafe Color GetMeanColor(Bitmap pic)
        {
            int[] col = new int[3];
            int col_sw;

            Rectangle rect = new Rectangle(0, 0, pic.Width, pic.Height);
            BitmapData bmpData = pic.LockBits(rect,
                                    ImageLockMode.ReadWrite, pic.PixelFormat);

            int bytesize = GetBytesPerPixel(bmpData.PixelFormat);
            for (int y = 0; y < bmpData.Height; y++)
            {
                byte* rowPtrW = (byte*)(void*)bmpData.Scan0 + y * bmpData.Stride;
                for (int x = 0; x < bmpData.Width; x++)
                {
                    for (int i = 0; i < bytesize; i++)
                    {
                        if (i < 3)
                        {
                            col[i % 3] += *(rowPtrW + x * bytesize + i);
                        }

                    }
                }
            }
            pic.UnlockBits(bmpData);

            for (int i = 0; i < 3; i++)
            {
                col[i] = col[i] / (pic.Height * pic.Width);
            }

            col_sw = col[0];
            col[0] = col[2];
            col[2] = col_sw;

            Color c = Color.FromArgb(col[0], col[1], col[2]);
            return c;
        }

        public Bitmap CropImage(Image img, Rectangle crop_area)
        {
            // The cast requires img to be a Bitmap; Clone returns a new bitmap of crop_area in the
            // same pixel format and leaves img unchanged.
            Bitmap img_crop = (Bitmap)img;
            Bitmap piccrop = img_crop.Clone(crop_area, img_crop.PixelFormat);

            return piccrop;
        }

        /// <summary>
        /// Reads the bit depth from the PixelFormat name: "Format24bppRgb" split on 't' and 'b'
        /// gives "Forma", "24", "ppRgb", and element 1 is 24.
        /// </summary>
        public int GetImageColorDepth(Bitmap pic)
        {
            string col_format = pic.PixelFormat.ToString();
            string[] complete_col = col_format.Split(new char[] { 't', 'b' });

            return Convert.ToInt16(complete_col[1]);
        }

        /// <summary>
        /// Scores each palette entry by squared RGB distance and returns the index of the rank-th
        /// closest, counting from 0. Each of the rank passes marks the current minimum with 196608,
        /// above the largest real distance 3 × 255² = 195075, so the next search finds the
        /// next-closest entry. Ties go to the lower index.
        /// </summary>
        public int FindClosestColorTile(Color col, int rank, Color[] c_db)
        {
            int[] col_arr = new int[c_db.Length];
            int col_closest_idx = 0;

            for (int i = 0; i < c_db.Length; i++)
            {
                col_arr[i] = (col.R - c_db[i].R) * (col.R - c_db[i].R) +
                               (col.G - c_db[i].G) * (col.G - c_db[i].G) +
                                (col.B - c_db[i].B) * (col.B - c_db[i].B);
            }

            for (int i = 0; i < rank; i++)
            {
                col_closest_idx = Array.IndexOf(col_arr, col_arr.Min());
                col_arr[col_closest_idx] = 256 * 3 * 256; //gets removed already chosen and use it again	
            }

            // If rank reaches c_db.Length, every entry carries the marker and IndexOf returns 0.
            col_closest_idx = Array.IndexOf(col_arr, col_arr.Min());

            return col_closest_idx;
        }

        /// <summary>
        /// Finds the pixel nearest in squared RGB distance to c_db[idx], among positions where
        /// map[x, y] is -1, and returns {x, y, distance} boxed in an object array. Columns form the
        /// outer loop, and the strict &lt; keeps the first of equal candidates.
        /// </summary>
        public object[] FindClosestColorPixel(BitmapData bmpData, int idx, int[,] map, Color[] c_db)
        {
            object[] color_pos = new object[3];
            int[] col_pos = new int[2];

            int col_diff = 0;
            // Starting above any real distance lets the first candidate always win; if no map
            // entry is -1, the result is {0, 0, 196608}.
            int col_diff_min = 256 * 3 * 256;
            Color col;

            //find pixel with closes color
            for (int i = 0; i < bmpData.Width; i++)
            {
                for (int j = 0; j < bmpData.Height; j++)
                {
                    if (map[i, j] == -1)
                    {
                        col = GetPixelColor(bmpData, i, j);

                        col_diff = (c_db[idx].R - col.R) * (c_db[idx].R - col.R) +
                                                    (c_db[idx].G - col.G) * (c_db[idx].G - col.G) +
                                                     (c_db[idx].B - col.B) * (c_db[idx].B - col.B);

                        if (col_diff < col_diff_min)
                        {
                            col_diff_min = col_diff;
                            col_pos[0] = i;
                            col_pos[1] = j;
                        }
                    }
                }

            }

            color_pos[0] = col_pos[0];
            color_pos[1] = col_pos[1];
            color_pos[2] = col_diff_min;

            return color_pos;
        }

        /// <summary>
        /// Counts distinct R,G,B triples over all pixels, ignoring any alpha byte; a null bitmap
        /// gives 0.
        /// </summary>
        public unsafe int GetColorNumber(Bitmap pic)
        {
            if (pic != null)
            {
                HashSet<Color> ColorList = new HashSet<Color>();

                Rectangle rect = new Rectangle(0, 0, pic.Width, pic.Height);
                BitmapData bmpData = pic.LockBits(rect,
                                        ImageLockMode.ReadWrite, pic.PixelFormat);

                int bytesize = GetBytesPerPixel(bmpData.PixelFormat);
                for (int y = 0; y < bmpData.Height; y++)
                {
                    byte* rowPtrW = (byte*)(void*)bmpData.Scan0 + y * bmpData.Stride;
                    for (int x = 0; x < bmpData.Width; x++)
                    {
                        ColorList.Add(Color.FromArgb(*(rowPtrW + x * bytesize + 2),
                                                   *(rowPtrW + x * bytesize + 1),
                                                   *(rowPtrW + x * bytesize + 0)));

                    }
                }
                pic.UnlockBits(bmpData);

                return ColorList.Count;
            }
            else
                return 0;
        }

        /// <summary>
        /// Works in place: each channel drops to the start of its reducol-wide bucket and moves to
        /// the bucket middle, e.g. reducol 32 and R 77 give 77 - 13 + 16 = 80. reducol must be at
        /// least 1, as % by 0 throws.
        /// </summary>
        public Bitmap ReduceColorNumber(Bitmap pic, int reducol)
        {
            int Height = pic.Height;
            int Width = pic.Width;
            Color colOrg;
            Color colNew;
            int[] col = new int[3];

            Rectangle rect = new Rectangle(0, 0, pic.Width, pic.Height);
            BitmapData bmpData = pic.LockBits(rect,
                                    ImageLockMode.ReadWrite, pic.PixelFormat);

            for (int x = 0; x < Width; x++)
                for (int y = 0; y < Height; y++)
                {
                    colOrg = GetPixelColor(bmpData, x, y);
                    col[0] = (int)(colOrg.R - colOrg.R % reducol + Math.Floor(reducol/2.0f));
                    col[1] = (int)(colOrg.G - colOrg.G % reducol + Math.Floor(reducol/2.0f));
                    col[2] = (int)(colOrg.B - colOrg.B % reducol + Math.Floor(reducol/2.0f));

                    for (int i = 0; i < 3; i++)
                    {
                        // The middle can lie past 255 for a wide bucket: reducol 200 maps 255 to
                        // 200 + 100 = 300, clamped here to 255.
                        col[i] = (col[i] > 255 ? 255 : col[i]);
                    }
                    colNew = Color.FromArgb(col[0], col[1], col[2]);

                    SetPixelColor(bmpData, x, y, colNew);
                }

            pic.UnlockBits(bmpData);

            return pic;
        }

        /// <summary>
        /// Writes R, G and B into the B,G,R byte layout of a locked bitmap; a 4-byte pixel also
        /// gets alpha 255.
        /// </summary>
        public unsafe void SetPixelColor(BitmapData bmpData, int x, int y, Color PixelColor)
        {
            int bytesize = GetBytesPerPixel(bmpData.PixelFormat);
            byte* location = (byte*)(void*)bmpData.Scan0 + y * bmpData.Stride + x * bytesize;
            *(location + 2) = PixelColor.R;
            *(location + 1) = PixelColor.G;
            *location = PixelColor.B;
            if (bytesize == 4)
            {
                *(location + 3) = 255;
            }
        }

        /// <summary>
        /// width is the target width in pixels and the height keeps the aspect ratio, truncated.
        /// Example: 400x300 at 200 gives 200x150. Unknown quality names fall back to HQ bicubic.
        /// </summary>
        public Bitmap ResizeImage(Bitmap pic, double width, String InterpolationQuality)
        {
            int new_pic_height = 0;
            int new_pic_width = 0;
            double height = 0;

            height = ((double)pic.Height / (double)pic.Width)*width;
            new_pic_height = (int)height;
            new_pic_width = (int)width;

            // The two-int Bitmap constructor creates a 32bppArgb bitmap, so the result has 4 bytes
            // per pixel whatever the source format.
            Bitmap new_pic = new Bitmap(new_pic_width, new_pic_height);
            Graphics gr = Graphics.FromImage(new_pic);

            #region "Image Quality"
            switch (InterpolationQuality)
            {

                case "bilinear":
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;

                    break;
                case "bicubic":
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;

                    break;
                case "HQ bilinear":
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

                    break;
                case "HQ bicubic":
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                    break;
                default:
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    break;

                    #endregion

            }
            // Draws the whole source scaled into the new size; pic itself is not changed.
            gr.DrawImage(pic, 0, 0, new_pic_width, new_pic_height);
            gr.Dispose();

            return new_pic;
        }

        /// <summary>
        /// Returns the first installed encoder whose MimeType equals mimeType exactly, e.g.
        /// "image/jpeg", or null when none matches.
        /// </summary>
        public ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
    }
}
