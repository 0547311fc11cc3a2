/*
 * Serves data to the tile list window and the tile preview window through delegates wired in the
 * constructor. It supplies the allowed extensions, the tile count, and slices of the tile paths
 * and the prepared tile bitmaps. SetTileList is the only member here that changes state: it
 * replaces files and reruns GUI state "B.2".
 */
using System.Windows.Forms;
using System.Drawing;

namespace MosariZer
{
    public partial class Main : Form
    {
        #region CALLBACKMETHODEN
        private string[] get_AllowedExtensions()
        {
            return this.AllowedExtensions;
        }

        /// <summary>
        /// Takes the list edited in the tile list window as the new files. State B.2 then recounts
        /// the tiles, sets the tile buttons and drops p_db, c_db and M_map, which were built from
        /// the old list.
        /// </summary>
        private void SetTileList(string[] array)
        {
            files = array;
            GUI_HandleGUI("B.2",null);
        }

        #endregion

        #region CALLBACKS_FKACH

        /// <summary>
        /// Gives 0 for a null or empty list, so the preview can ask before any folder is loaded.
        /// </summary>
        private int SendTileNumber()
        {
            if (files != null && files.Length > 0)
                return files.Length;
            else
                return 0;
        }

        /// <summary>
        /// Copies the half-open range idx_start to idx_end − 1: 10 and 13 give files[10], files[11]
        /// and files[12]. An empty, reversed or out-of-range request returns the single entry
        /// "none" instead of throwing. files itself must not be null, because its Length is read
        /// first.
        /// </summary>
        private string[] SendFileNames(int idx_start, int idx_end)
        {
            if (idx_start < files.Length && idx_start >= 0 &&
               idx_end > idx_start && idx_end <= files.Length)
            {
                int i = 0;
                string[] tempstring = new string[idx_end - idx_start];

                for (int k = idx_start; k < idx_end; k++)
                {
                    tempstring[i] = files[k];
                    i++;
                }

                return tempstring;

            }
            else
            {
                string[] tempstring = new string[1];
                tempstring[0] = "none";
                return tempstring;
            }
        }

        /// <summary>
        /// Uses the same range rule as SendFileNames, applied to p_db. The bounds are checked
        /// against files, so p_db is expected to have the same length as files, which is how tile
        /// preparation creates it. Returns null when the range fails or no tiles are prepared.
        /// </summary>
        private Bitmap[] SendImageDB(int idx_start, int idx_end)
        {
            if (idx_start < files.Length && idx_start >= 0 &&
               idx_end > idx_start && idx_end <= files.Length &&
               p_db != null && p_db.Length > 0)
            {
                int i = 0;
                Bitmap[] tempBMP = new Bitmap[idx_end - idx_start];

                for (int k = idx_start; k < idx_end; k++)
                {
                    tempBMP[i] = p_db[k];
                    i++;
                }

                return tempBMP;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
