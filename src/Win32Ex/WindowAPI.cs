/*
 * Declares the native user32 and gdi32 calls used to build and change window menus, take a
 * window's device context and copy pixels between contexts, plus the one raster code passed to
 * BitBlt.
 */
using System;
using System.Runtime.InteropServices;

namespace Win32Ex
{
    /// <summary>
    /// Raster operation codes for BitBlt.
    /// </summary>
    public enum TernaryRasterOperations : uint
    {
        /// <summary>
        /// Copies the source rectangle straight onto the destination, ignoring what was there.
        /// </summary>
        SRCCOPY = 0x00CC0020,
    }

    /// <summary>
    /// The user32 and gdi32 calls that the system menu and the image buttons use.
    /// </summary>
    public static class WindowAPI
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        public static extern IntPtr CreatePopupMenu();

        /// <summary>
        /// CharSet.Auto marshals the item text as Unicode on current Windows, so the wide-character
        /// entry point is called.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool InsertMenu(IntPtr hMenu, int wPosition, int wFlags, int wIDNewItem, string lpNewItem);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool AppendMenu(IntPtr hMenu, int wFlags, int wIDNewItem, string lpNewItem);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool ModifyMenu(IntPtr hMenu, int uPosition, int uFlags, int uIDNewItem, string lpNewItem);

        [DllImport("user32.dll")]
        public static extern IntPtr GetSubMenu(IntPtr hMenu, int nPos);

        [DllImport("user32.dll")]
        public static extern int CheckMenuItem(IntPtr hMenu, int uIDCheckItem, int uCheck);

        /// <summary>
        /// Each context obtained here must be handed back with ReleaseDC for the same window once
        /// drawing is done.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Returns false when the copy fails.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);
    }
}
