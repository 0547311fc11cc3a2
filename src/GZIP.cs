/*
 * Packs a list of files into one gzip-compressed archive and unpacks it again. SaveAsArchive joins
 * the files into an uncompressed bundle of entries, each a "name,size" header line, the raw bytes
 * and a newline, and CompressFile gzips that bundle into the destination. LoadFromArchive gunzips
 * into a fresh temp folder with DecompressFile, then walks the bundle with ReadLine and writes
 * each entry beside it. Both sides encode headers with Encoding.Default.
 * DeleteFilesAfterCompression decides whether sources and temporary bundles are removed.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;


namespace MosariZer
{
    class GZIP
    {

        private string endung = ".moz";
        private bool DeleteFilesAfterCompression = true;

        public void SaveAsArchive(string[] files, string DestFile)
        {

            // The bundle "bigfile" goes in the parent of the folder holding files[0], e.g.
            // C:\a\b\x.jpg puts it at C:\a\bigfile, so files must not be empty.
            string dirName = Path.GetDirectoryName(files[0]);
            dirName = Path.GetDirectoryName(dirName);

            string tmpName = dirName + "\\bigfile";

            FileStream outFile = new FileStream(tmpName, FileMode.Create, FileAccess.Write);

            // The bundle is closed on a failure too, so it is not left locked.
            try
            {
                for (int i1 = 0; i1 < files.Length; i1++)
                {
                    FileInfo fi1 = new FileInfo(files[i1]);
                    long fi_size = fi1.Length;

                    string fileName = Path.GetFileName(files[i1]);
                    // Header for one entry, e.g. "x.jpg,1234" plus a newline; LoadFromArchive
                    // splits it at the last comma, and the newline written after the data
                    // separates entries.
                    byte[] bytesFileHeader = Encoding.Default.GetBytes(fileName + "," + fi_size.ToString() + "\n");

                    FileStream fileIn = new FileStream(files[i1], FileMode.Open, FileAccess.Read);
                    byte[] bytesIn = new byte[fileIn.Length];
                    fileIn.Read(bytesIn, 0, bytesIn.Length);
                    fileIn.Close();

                    outFile.Write(bytesFileHeader, 0, bytesFileHeader.Length);
                    outFile.Write(bytesIn, 0, bytesIn.Length);
                    outFile.WriteByte((byte)'\n');
                }
            }
            finally
            {
                outFile.Close();
            }

            FileInfo fi = new FileInfo(tmpName);
            CompressFile(fi, DestFile);

            if (DeleteFilesAfterCompression)
            {

                foreach (String file in files)
                    File.Delete(file);

                File.Delete(tmpName);
                // Directory.Delete without recursion needs the folder of files[0] to be empty by
                // now, so it should hold only the listed files.
                Directory.Delete(Path.GetDirectoryName(files[0]));
            }
        }

        public string LoadFromArchive(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            string tmpName = string.Empty;

            do
            {

                // GetRandomFileName supplies a new folder name under the temp path, and the loop
                // retries until that folder does not exist. The folder receives both decomp.tmp
                // and the unpacked entries, and its path is returned.
                tmpName = Path.GetTempPath() + Path.GetRandomFileName() + "\\decomp.tmp";

            } while (Directory.Exists(Path.GetDirectoryName(tmpName)));

            Directory.CreateDirectory(Path.GetDirectoryName(tmpName));
            string unpackDir = Path.GetDirectoryName(tmpName);

            DecompressFile(fi, tmpName);

            byte[] bytesIn;

            string fileHeader;

            string entryPath;

            long fi_size;

            FileStream tmpFile = null;
            FileStream inFile = new FileStream(tmpName, FileMode.Open, FileAccess.Read);

            // A rejected name or a bad header still closes and deletes the unpacked bundle.
            try
            {
                // The last entry is followed by its newline, so the loop stops once only that one
                // byte is left, e.g. a 20-byte bundle stops at position 19.
                while (inFile.Position < (inFile.Length - 1))
                {
                    // The newline after each entry's data reads as an empty line; skipping lines
                    // without a comma consumes it before the next header.
                    do
                    {   
                        fileHeader = ReadLine(inFile);
                    } while (fileHeader.IndexOf(",") == -1);

                    // Splitting at the last comma lets names contain commas: "a,b.jpg,1234" gives
                    // the name "a,b.jpg" and size 1234.
                    entryPath = GetEntryPath(Path.GetDirectoryName(tmpName), fileHeader.Substring(0, fileHeader.LastIndexOf(",")));
                    // Convert.ToInt32 throws on a non-numeric size; the finally below still closes
                    // and deletes the bundle.
                    fi_size = Convert.ToInt32(fileHeader.Substring(fileHeader.LastIndexOf(",") + 1, (fileHeader.Length - fileHeader.LastIndexOf(",") - 1)));
                    bytesIn = new byte[fi_size];
                    inFile.Read(bytesIn, 0, (int)fi_size);
                    tmpFile = new FileStream(entryPath, FileMode.Create, FileAccess.Write, FileShare.Delete);
                    tmpFile.Write(bytesIn, 0, bytesIn.Length);
                    tmpFile.Close();
                }
            }
            finally
            {
                inFile.Close();

                if (DeleteFilesAfterCompression)
                    File.Delete(tmpName);
            }

            // The unpacked files stay in the returned folder, and the caller owns their removal.
            return unpackDir;
        }

        private void CompressFile(FileInfo fi, string DestFile)
        {
            FileStream inFile = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
            // The ".moz" extension is appended when missing; ".MOZ" counts as present.
            if (!string.Equals(Path.GetExtension(DestFile), endung, StringComparison.OrdinalIgnoreCase))
                DestFile += endung;
            FileStream outFile = new FileStream(DestFile, FileMode.Create, FileAccess.Write);

            GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress);

            inFile.CopyTo(Compress);
            Compress.Close(); //close both streams, or else Stream sizes are not correct
            outFile.Close();

            inFile.Close();
        }

        private void DecompressFile(FileInfo fi, string DestFile)
        {
            FileStream inFile = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);

            FileStream outFile = new FileStream(DestFile, FileMode.Create, FileAccess.Write);
            GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress);

            // A file that is no gzip archive still has both streams closed.
            try
            {
                Decompress.CopyTo(outFile);
            }
            finally
            {
                Decompress.Close(); //close both streams, or else Stream sizes are not correct
                outFile.Close();

                inFile.Close();
            }
        }

        private string GetEntryPath(string baseDir, string entryName)
        {
            // Joins the name under baseDir and rejects it unless its full path starts with baseDir
            // plus a separator, so a name like "..\x.jpg" throws InvalidDataException instead of
            // being written elsewhere.
            string entryPath = baseDir + "\\" + entryName;
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(entryPath).StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new InvalidDataException("Invalid file name in archive: " + entryName);
            return entryPath;
        }

        private string ReadLine(FileStream fs)
        {
            string thisLine = "";
            byte[] barr = new Byte[4096];
            byte tb = 0;
            byte newline = 10;
            int i = 0;
            while (tb != newline)
            {
                tb = (byte)fs.ReadByte();
                barr[i] = tb;
                i++;
            }

            // Returns the bytes before the newline decoded with Encoding.Default, with the newline
            // itself consumed; a line may hold at most 4096 bytes including it.
            thisLine = Encoding.Default.GetString(barr, 0, i - 1);

            return thisLine;
        }

    }
}
