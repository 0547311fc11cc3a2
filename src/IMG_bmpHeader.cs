/*
 * Builds the 54-byte header of an uncompressed, 32-bit, top-down BMP file for a given width and
 * height. The nested structs mirror the BMP file header, info header, colour entry and info
 * layouts. BitmapHeader first fills the class's two header fields, then converts each field with
 * BitConverter and appends it to a growing byte array, so the struct layout in memory is never
 * copied out directly. The returned bytes describe a file whose Width × Height × 4 bytes of pixel
 * data follow straight after them, at offset 54.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace MosariZer
{
    /// <summary>
    /// Each call to BitmapHeader overwrites BITMAPFILEHEADER and BITMAPINFOHEADER, so those fields
    /// always hold the values of the most recent call.
    /// </summary>
    public class IMG_bmpHeader
    {
        // http://www.dotnet247.com/247reference/msgs/13/66579.aspx

        public tagBITMAPFILEHEADER BITMAPFILEHEADER;
        public tagBITMAPINFOHEADER BITMAPINFOHEADER;
        public tagRGBQUAD RGBQUAD;
        public tagBITMAPINFO BITMAPINFO;

        /// <summary>
        /// The declared field order (type, reserved, reserved, size, offset) is not the on-disk
        /// order; the bytes follow the write sequence in BitmapHeader, which is type, size,
        /// reserved, reserved, offset.
        /// </summary>
        public struct tagBITMAPFILEHEADER
        {
            public ushort bfType;       // = $4D42"   'BM'
            public ushort bfReserved1;  // = 0
            public ushort bfReserved2;  // = 0
            public uint bfSize;         // = bytes
            public uint bfOffBits;   // = 54   // 14 + 40   14: Anzahl Bytes der BITMAPFILEHEADER-Struktur, Anzahl Bytes von Anfang der Datei bis Beginn der Pixeldaten

            /// <summary>
            /// The arguments follow the on-disk order: type, size, the two reserved words, then the
            /// pixel-data offset.
            /// </summary>
            public tagBITMAPFILEHEADER(ushort v1, uint v2, ushort v3, ushort v4, uint v5)
            {
                this.bfType = v1;
                this.bfSize = v2;
                this.bfReserved1 = v3;
                this.bfReserved2 = v4;
                this.bfOffBits = v5;
            }
        }

        /// <summary>
        /// The field sizes sum to 40 bytes (three 4-byte, two 2-byte, six 4-byte), and BitmapHeader
        /// writes them in this declared order.
        /// </summary>
        public struct tagBITMAPINFOHEADER
        {
            public uint biSize;            // = 40
            public int biWidth;            // = width
            public int biHeight;           // = abs(height)
            public ushort biPlanes;        // = 1
            public ushort biBitCount;      // = 32          // based on assigned PixelFormat HERE: 32
            public uint biCompression;     // = 0           // Komprimierung: 0 unkomprimiert
            public uint biSizeImage;       // = 0;          // used if biCompression <> 0
            public int biXPelsPerMeter;    // = 0          // Daten für bestes Ausgabegerät
            public int biYPelsPerMeter;    // = 0;         // dto.
            public uint biClrUsed;         // = 0;         // used if biBitCount <=8
            public uint biClrImportant;    // = 0;         // used if biBitCount <=8

            public tagBITMAPINFOHEADER(uint v1, int v2, int v3, ushort v4, ushort v5, uint v6, uint v7, int v8, int v9, uint v10, uint v11)
            {
                this.biSize = v1;
                this.biWidth = v2;
                this.biHeight = v3;
                this.biPlanes = v4;
                this.biBitCount = v5;
                this.biCompression = v6;
                this.biSizeImage = v7;
                this.biXPelsPerMeter = v8;
                this.biYPelsPerMeter = v9;
                this.biClrUsed = v10;
                this.biClrImportant = v11;
            }
        }

        /// <summary>
        /// Blue comes first, then green, red and the reserved byte, matching the byte order of a
        /// BMP colour-table entry; v1 is therefore blue.
        /// </summary>
        public struct tagRGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;

            public tagRGBQUAD(byte v1, byte v2, byte v3, byte v4)
            {
                this.rgbBlue = v1;
                this.rgbGreen = v2;
                this.rgbRed = v3;
                this.rgbReserved = v4;
            }
        }

        /// <summary>
        /// Pairs an info header with a single colour entry.
        /// </summary>
        public struct tagBITMAPINFO
        {
            public tagBITMAPINFOHEADER bmiHeader;
            public tagRGBQUAD bmiColors;

            public tagBITMAPINFO(tagBITMAPINFOHEADER v1,tagRGBQUAD v2)
            {
                this.bmiHeader=v1;
                this.bmiColors = v2;
            }
        }

        /// <summary>
        /// Example: Width 100, Height 50 gives sizeof_image 20000, bfSize 20054, bfOffBits 54 and
        /// biHeight -50. The returned array holds only the 54 header bytes, with no pixel data.
        /// </summary>
        public byte[] BitmapHeader(int Width, int Height)
        {

            // The info header struct has no padding, so Marshal.SizeOf gives its 40 bytes. The
            // file header struct pads to 16, so the 14 + 40 bytes written below are counted
            // directly.
            uint lCBHINFO = (uint)Marshal.SizeOf(typeof(tagBITMAPINFOHEADER));                                                           // 40
            uint lCBMFINFO = 14 + 40;                                                                                                    // 54
            // 32 bits, so 4 bytes per pixel, computed in long so that large mosaics do not overflow.
            uint sizeof_image = (uint)((long)Width * Height * 4);

            //
            // fileheader
            //
            BITMAPFILEHEADER.bfType = 0x4D42;
            // bfSize is the total file length, meaning both headers plus every pixel byte.
            BITMAPFILEHEADER.bfSize = lCBMFINFO + sizeof_image;

            BITMAPFILEHEADER.bfReserved1 = 0;
            BITMAPFILEHEADER.bfReserved2 = 0;
            // Pixel data starts directly after the two headers, because no colour table is written
            // at 32 bits per pixel.
            BITMAPFILEHEADER.bfOffBits = lCBMFINFO;  

            //
            // infoheader
            //
            BITMAPINFOHEADER.biSize = lCBHINFO;        // 40
            BITMAPINFOHEADER.biWidth = Width;
            // A negative height marks top-down storage, so the first row in the pixel data is the
            // top row of the image; the absolute value is still the pixel height.
            BITMAPINFOHEADER.biHeight = -Height;     // von oben
            BITMAPINFOHEADER.biPlanes = 1;
            // At 4 bytes per pixel every row is already a multiple of 4 bytes, so sizeof_image
            // needs no per-row padding.
            BITMAPINFOHEADER.biBitCount = 32;
            BITMAPINFOHEADER.biCompression = 0;        // unkomprimiert
            // The format allows zero here for uncompressed images, because the size follows from
            // width, height and bit count.
            BITMAPINFOHEADER.biSizeImage = 0;          // used if biCompression <> 0
            BITMAPINFOHEADER.biXPelsPerMeter = 0;      // Daten für bestes Ausgabegerät
            BITMAPINFOHEADER.biYPelsPerMeter = 0;      // dto.
            BITMAPINFOHEADER.biClrUsed = 0;            // used if biBitCount <= 8
            BITMAPINFOHEADER.biClrImportant = 0;       // used if biBitCount <= 8

            // BitConverter emits bytes in the machine's byte order, while BMP fields are
            // little-endian; on a little-endian machine 0x4D42 becomes 0x42, 0x4D, the characters
            // 'B' and 'M'.
            byte[] byte_BITMAPFILEHEADER_bfType = System.BitConverter.GetBytes(BITMAPFILEHEADER.bfType);
            // Each Concat(...).ToArray() below allocates a new array, so despite its name this
            // variable ends up holding both headers.
            byte[] byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER_bfType;

            byte[] byte_BITMAPFILEHEADER_bfSize = System.BitConverter.GetBytes(BITMAPFILEHEADER.bfSize);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPFILEHEADER_bfSize).ToArray();

            byte[] byte_BITMAPFILEHEADER_bfReserved1 = System.BitConverter.GetBytes(BITMAPFILEHEADER.bfReserved1);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPFILEHEADER_bfReserved1).ToArray();

            byte[] byte_BITMAPFILEHEADER_bfReserved2 = System.BitConverter.GetBytes(BITMAPFILEHEADER.bfReserved2);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPFILEHEADER_bfReserved2).ToArray();

            byte[] byte_BITMAPFILEHEADER_bfOffBits = System.BitConverter.GetBytes(BITMAPFILEHEADER.bfOffBits);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPFILEHEADER_bfOffBits).ToArray();

            // The file header part is complete at 14 bytes (2+4+2+2+4), so the info header starts
            // at offset 14 with biSize.
            byte[] byte_BITMAPINFOHEADER_biSize = System.BitConverter.GetBytes(BITMAPINFOHEADER.biSize);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biSize).ToArray();

            byte[] byte_BITMAPINFOHEADER_biWidth = System.BitConverter.GetBytes(BITMAPINFOHEADER.biWidth);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biWidth).ToArray();

            byte[] byte_BITMAPINFOHEADER_biHeight = System.BitConverter.GetBytes(BITMAPINFOHEADER.biHeight);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biHeight).ToArray();

            // With biWidth at offset 18 and biHeight at 22, biPlanes lands at 26 and biBitCount at
            // 28; both are ushort, so each adds 2 bytes.
            byte[] byte_BITMAPINFOHEADER_biPlanes = System.BitConverter.GetBytes(BITMAPINFOHEADER.biPlanes);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biPlanes).ToArray();

            byte[] byte_BITMAPINFOHEADER_biBitCount = System.BitConverter.GetBytes(BITMAPINFOHEADER.biBitCount);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biBitCount).ToArray();

            byte[] byte_BITMAPINFOHEADER_biCompression = System.BitConverter.GetBytes(BITMAPINFOHEADER.biCompression);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biCompression).ToArray();

            // biCompression sits at offset 30 and biSizeImage at 34, followed by the two
            // resolution fields at 38 and 42.
            byte[] byte_BITMAPINFOHEADER_biSizeImage = System.BitConverter.GetBytes(BITMAPINFOHEADER.biSizeImage);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biSizeImage).ToArray();

            byte[] byte_BITMAPINFOHEADER_biXPelsPerMeter = System.BitConverter.GetBytes(BITMAPINFOHEADER.biXPelsPerMeter);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biXPelsPerMeter).ToArray();

            byte[] byte_BITMAPINFOHEADER_biYPelsPerMeter = System.BitConverter.GetBytes(BITMAPINFOHEADER.biYPelsPerMeter);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biYPelsPerMeter).ToArray();

            byte[] byte_BITMAPINFOHEADER_biClrUsed = System.BitConverter.GetBytes(BITMAPINFOHEADER.biClrUsed);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biClrUsed).ToArray();

            // biClrUsed at 46 and biClrImportant at 50 bring the total to 54 bytes, matching
            // bfOffBits.
            byte[] byte_BITMAPINFOHEADER_biClrImportant = System.BitConverter.GetBytes(BITMAPINFOHEADER.biClrImportant);
            byte_BITMAPFILEHEADER = byte_BITMAPFILEHEADER.Concat(byte_BITMAPINFOHEADER_biClrImportant).ToArray();

            return byte_BITMAPFILEHEADER;
        }
    }
}
