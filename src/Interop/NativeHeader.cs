/*
 * Sequential, byte-packed layout of an int, a long and an int, filling 16 bytes with no padding.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NativeHeader
    {
        public int Index;
        public long Length;
        public int Position;
    }
}
