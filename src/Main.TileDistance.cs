/*
 * Tells the ForceDistance assignment whether a tile index is already placed in M_map inside a
 * square around a pixel. The search below then keeps trying tiles until it finds one that is not
 * present there.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace MosariZer
{
    public partial class Main : Form
    {
        private bool ComputeTileDistance(int idx, int dist, int[] coord)
        {
            bool temp = false;

            // The square reaches dist cells in each direction and is clipped to the image. For
            // dist 2 at (1, 5), x runs from 0 to 3 and y from 3 to 7.
            int mx = (coord[0] - dist) < 0 ? 0 : (coord[0] - dist);
            int Mx = (coord[0] + dist + 1) > B_modi.Width ? B_modi.Width : (coord[0] + dist + 1);
            int my = (coord[1] - dist) < 0 ? 0 : (coord[1] - dist);
            int My = (coord[1] + dist + 1) > B_modi.Height ? B_modi.Height : (coord[1] + dist + 1);

            for (int x = mx; x < Mx; x++)
            {
                for (int y = my; y < My; y++)
                {
                    if (M_map[x, y] == idx)
                        temp = true;
                }
            }

            return temp;
        }
    }

}
