/*
 * Timer mode choices and a sequentially laid out pair of minimum and maximum periods for native
 * calls.
 */
using System.Runtime.InteropServices;

namespace Multimedia
{
    public enum TimerMode
    {
        OneShot,
        Periodic
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TimerCaps
    {
        public int periodMin;
        public int periodMax;
    }
}
