static class StreamCipher
{
    /// <summary>
    /// Decrypts in place and returns the same array; q must hold at least three bytes.
    /// </summary>
    public static byte[] Decrypt(byte[] q, byte[] data)
    {
        byte a3 = q[1];

        int length = data.Length;
        // The starting chain byte depends on the data length, so equal bytes decrypt differently
        // in records of different lengths.
        byte hck = (byte)((length + 11) ^ (a3 + 7));
        uint k = (q[0] | ((uint)q[2] << 8)) + ((uint)hck << 3);
        ushort r = 0;
        for (int j = 0; j < length; j++)
        {
            if ((j & 1) == 0)
            {
                // Each generator step yields 16 bits, which cover two data bytes with the low byte
                // first, so it advances only on even positions.
                k = k*214013 + 2531011;
                r = (ushort)(k >> 16);
            }

            byte rb = (byte)r;
            r >>= 8;
            byte at = data[j];
            data[j] = (byte)(at ^ a3 ^ ((hck + 3) & 0xFF) ^ rb);
            // Chaining on the previous encrypted byte means every byte depends on the one before
            // it, so decryption must run in order.
            hck = at;
        }
        return data;
    }
}
