static class StreamCipher
{
    /// <summary>
    /// Decrypts in place and returns the same array; key must hold at least three bytes.
    /// </summary>
    public static byte[] Decrypt(byte[] key, byte[] data)
    {
        byte keyByte = key[1];

        int length = data.Length;
        // The starting chain byte depends on the data length, so equal bytes decrypt differently
        // in records of different lengths.
        byte chain = (byte)((length + 11) ^ (keyByte + 7));
        uint k = (key[0] | ((uint)key[2] << 8)) + ((uint)chain << 3);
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

            byte streamByte = (byte)r;
            r >>= 8;
            byte encrypted = data[j];
            data[j] = (byte)(encrypted ^ keyByte ^ ((chain + 3) & 0xFF) ^ streamByte);
            // Chaining on the previous encrypted byte means every byte depends on the one before
            // it, so decryption must run in order.
            chain = encrypted;
        }
        return data;
    }
}
