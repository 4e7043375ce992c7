/*
 * Callback signature that takes a window handle and caller-supplied lParam and returns bool.
 */
using System;

namespace Win32Ex
{
    public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
}
