namespace QuaraNor
{
    /// <summary>
    /// The standard CRC-32 (IEEE 802.3: reflected, polynomial 0xEDB88320, initial value and final
    /// xor 0xFFFFFFFF), e.g. "123456789" gives 0xCBF43926. ImagePreview compares it before and
    /// after an edit to tell whether the photo file changed.
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] table = MakeTable();

        private static uint[] MakeTable()
        {
            uint[] t = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                t[n] = c;
            }
            return t;
        }

        public static uint CalcCrc(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in data)
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
