/*
 * Declares the delegate signatures, grouped under GUITil, GUIOpt and PRJ, that carry callbacks
 * between parts of the program: state changes with parameter arrays, opening and closing the tile
 * preview, tile counts, and range-indexed retrieval of bitmaps and file names.
 */
using System.Drawing;

namespace MosariZer
{
    // GUITil

    public delegate void Delegate_GUITil(string zustand, object[] parameters);

    public delegate void Delegate_CloseTilePreview();

    public delegate void Delegate_OpenTilePreview();

    public delegate int Delegate_GetTileNumber();

    public delegate Bitmap[] Delegate_GetImageDB(int idx_start, int idx_end);

    // GUIOpt

    public delegate void Delegate_GUIOpt(string zustand, object[] parameters = null);

    public delegate string[] Delegate_ExtensionList();

    public delegate void Delegate_Info(string message);

    // PRJ

    public delegate string[] Delegate_GetFileList(int idx_start, int idx_end);

    public delegate void Delegate_SetFileList(string[] array);
}
