/*
 * Overlays one 32-bit value so its same four bytes read as unsigned, signed, float, two 16-bit
 * halves or single bytes.
 */
namespace BRIRAVAN.Misc
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Explicit)]
    internal struct U32
    {
        [FieldOffset(0)]
        public uint ui;
        [FieldOffset(0)]
        public int si;
        [FieldOffset(0)]
        public float f32;
        [FieldOffset(0)]
        public short si0;
        [FieldOffset(2)]
        public short si1;
        [FieldOffset(0)]
        public byte b0;
        [FieldOffset(1)]
        public byte b1;
        [FieldOffset(2)]
        public byte b2;
        [FieldOffset(3)]
        public byte b3;
    }
}
