/*
 * Six integer firmware and hardware version fields, kept in declaration order by sequential layout
 * for native marshalling.
 */
using System.Runtime.InteropServices;

namespace MivoZa
{
    [StructLayout(LayoutKind.Sequential)]
    public struct HW_INFORMATION
    {
        public int FWMajorVersion;
        public int FWMinorVersion;
        public int FWBuildVersion;
        public int FWBuildDate;
        public int HWMajorVersion;
        public int HWMinorVersion;
    }
}
