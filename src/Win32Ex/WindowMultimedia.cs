/*
 * Declares the winmm PlaySound import, which plays a sound named by file, alias or resource.
 */
using System;
using System.Runtime.InteropServices;

namespace Win32Ex
{
    public static class WindowMultimedia
    {
        [DllImport("winmm.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool PlaySound(string pszSound, UIntPtr hmod, uint fdwSound);
    }
}
