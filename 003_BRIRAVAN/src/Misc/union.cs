namespace BRIRAVAN.Misc
{
    /// <summary>
    /// The bytes of a 32-bit value; index 0 is the least significant byte.
    /// </summary>
    public struct union
    {
        private U32 u;

        public union(int value)
        {
            u = new U32();
            u.si = value;
        }

        public byte this[int index]
        {
            get { return GetByte(u.ui, index); }
        }

        public byte byte0 { get { return u.b0; } }
        public byte byte1 { get { return u.b1; } }

        public static byte GetByte(long value, int index)
        {
            return (byte)(value >> (8 * index));
        }
    }
}
