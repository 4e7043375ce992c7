/*
 * Holds Win32 window message numbers as integer constants, to compare against the message code a
 * window procedure receives.
 */
namespace Win32Ex
{
    public static class WindowMessage
    {
        public const int WM_CREATE = 0x1;
        public const int WM_PAINT = 0xF;
        public const int WM_CLOSE = 0x10;
        public const int WM_ERASEBKGND = 0x14;
        public const int WM_KEYDOWN = 0x100;
        public const int WM_SYSCOMMAND = 0x112;
        public const int WM_HSCROLL = 0x114;
        public const int WM_VSCROLL = 0x115;
        public const int WM_LBUTTONDOWN = 0x201;
        public const int VM_MOUSEWHEEL = 0x20A;
        public const int WM_DEVICECHANGE = 0x219;
        /// <summary>
        /// Values from here upward are set aside for a window class's own private messages.
        /// </summary>
        public const int WM_USER = 0x400;
    }
}
