/*
 * Maps integer keys to strings that are stored encrypted in an embedded resource and decoded on
 * first request. The first call opens the resource and reads a header holding either one shared
 * key or a key-length rule. Each lookup XORs the index with a constant to get a byte offset and
 * reads that entry's key and length. It decrypts the bytes with StreamCipher.Decrypt and, when the
 * assembly has a public key token, unmasks them with it. Results are interned and cached under a
 * lock, and once 130 are cached the stream is closed and later lookups skip the lock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// Extracted string resources processor.
/// </summary>
static class StringResolver
{
    /// <summary>
    /// String resource reader.
    /// </summary>
    static System.IO.BinaryReader reader;

    /// <summary>
    /// String resource array.
    /// </summary>
    static readonly Dictionary<int, string> cache = new Dictionary<int, string>(130);

    /// <summary>
    /// Resource key.
    /// </summary>
    static byte[] resourceKey;

    /// <summary>
    /// Fixed resource key length.
    /// </summary>
    static short resourceKeyLength;

    /// <summary>
    /// Returns a hash text instead of the string.
    /// </summary>
    static bool useHashedValue = false;

    /// <summary>
    /// Public key token.
    /// </summary>
    static byte[] publicKeyToken;

    /// <summary>
    /// Set once every string has been read and the reader released.
    /// </summary>
    static bool allCached;

    /// <summary>
    /// Get a string resource.
    /// </summary>
    /// <param name="index">Encoded string key.</param>
    /// <returns>Decrypted string.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string Resolve(int index)
    {
        // Once all 130 strings are cached, lookups read the dictionary without locking, and an
        // unknown index then returns null.
        if (allCached)
        {
            string value;
            cache.TryGetValue(index, out value);
            return value;
        }

        lock (cache)
        {
            string value;
            if (cache.TryGetValue(index, out value))
                return value;

            if (reader == null)
            {
                var a = Assembly.GetExecutingAssembly();

                useHashedValue = false;

                reader = new BinaryReader(a.GetManifestResourceStream("\u2004\u2003\u2000\u2004\u2008\u2004\u2007\u2009\u2001\u2003\u2007\u2006"));

                // A nonzero length means one key shared by every entry; zero means a length rule
                // follows, where -1 makes each entry carry its own key length.
                var length = (short)(reader.ReadInt16() ^ -11382);
                if (length == 0)
                    resourceKeyLength = (short)(reader.ReadInt16() ^ 4265);
                else
                    resourceKey = reader.ReadBytes(length);

                var name = a.GetName();


                publicKeyToken = name.GetPublicKeyToken();
                // An empty token, as from an unsigned assembly, is treated like none, so no token
                // mask is applied.
                if (publicKeyToken != null && publicKeyToken.Length == 0)
                    publicKeyToken = null;
            }

            int position = index ^ 297152486;

            reader.BaseStream.Position = position;
            byte[] key;
            if (resourceKey != null)
                key = resourceKey;
            else
            {
                short length;
                if (resourceKeyLength == -1)
                    length = (short)(reader.ReadInt16() ^ -31828 ^ position);
                else
                    length = resourceKeyLength;

                if (length == 0)
                    key = null;
                else
                    key = reader.ReadBytes(length);
            }

            int realLength = reader.ReadInt32() ^ position ^ 317697869;
            // The top bit of the stored length flags one byte per character; e.g. 0x80000005 means
            // five bytes giving five chars, otherwise the bytes decode as UTF-16.
            bool unicode = (realLength & int.MinValue) != 0;

            if (unicode)
                realLength &= int.MaxValue;
            var buffer = StreamCipher.Decrypt(key, reader.ReadBytes(realLength));

            if ((publicKeyToken != null) != useHashedValue)
                for (int i = 0; i < realLength; i++)
                {
                    var mask = publicKeyToken[i & 7];
                    // Rotates the token byte left by three bits, e.g. 0x81 becomes 0x0C, while i &
                    // 7 cycles over the eight token bytes.
                    mask = (byte)((mask << 3) + (mask >> 5));
                    buffer[i] ^= mask;
                }

            if (unicode && !useHashedValue)
            {
                var chars = new char[realLength];
                for (int i = 0; i < realLength; i++)
                    chars[i] = (char)buffer[i];
                value = new string(chars);
            }
            else
                value = System.Text.Encoding.Unicode.GetString(buffer, 0, buffer.Length);
            if (useHashedValue)
                value = (index + realLength ^ 936568).ToString("X");

            value = string.Intern(value);

            cache.Add(index, value);

            // 130 matches the dictionary's initial capacity and is taken as the total entry count;
            // reaching it releases the stream and keys.
            if (cache.Count == 130)
            {
                reader.Close();
                reader = null;
                publicKeyToken = null;
                resourceKey = null;
                allCached = true;
            }

            return value;
        }
    }
}
