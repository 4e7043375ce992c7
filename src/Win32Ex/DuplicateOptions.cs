namespace Win32Ex
{
    /// <summary>
    /// The flags combine with bitwise OR. For example, 0x3 closes the source and keeps the same
    /// access.
    /// </summary>
    public static class DuplicateOptions
    {
        public const int DUPLICATE_CLOSE_SOURCE = 0x00000001;            // Closes the source handle. This occurs regardless of any error status returned.
        public const int DUPLICATE_SAME_ACCESS = 0x00000002;             // Ignores the dwDesiredAccess parameter. The duplicate handle has the same access as the source handle.
    }

}
