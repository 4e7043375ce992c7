/*
 * Show-window command values: zero hides a window, one shows it normally.
 */
namespace Win32Ex
{
    public static class ShowWindowStyle
    {
        public const int SW_HIDE = 0;
        public const int SW_SHOWNORMAL = 1;
    }

}
