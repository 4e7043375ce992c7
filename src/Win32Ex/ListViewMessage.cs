/*
 * List view message codes, each an offset from First; for example, SetExtendedStyle is 0x1036.
 */
namespace Win32Ex
{
    public static class ListViewMessage
    {
        public const int First = 0x1000;
        public const int SetExtendedStyle = (First + 54);
        public const int GetExtendedStyle = (First + 55);
    }

}
