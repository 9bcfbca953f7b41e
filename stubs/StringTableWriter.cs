// Stand-in for the program's string table, whose original can't be had: writes the resource
// that StringResolver reads, holding only the values the program asks for. It decodes nothing.
using System.Collections.Generic;
using System.IO;

static class StringTableWriter
{
    static void Main(string[] args)
    {
        var values = new Dictionary<int, string>
        {
            { 297151164, "corante.dropper.cur" },   // the dropper cursor's manifest name
            { 297151078, ".cor" },                  // the extension of a colour file
        };
        byte[] key = { 0x5B, 0xA7, 0x3C };
        using (var writer = new BinaryWriter(File.Create(args[0])))
        {
            writer.Write((short)(key.Length ^ -11382));
            writer.Write(key);
            foreach (var entry in values)
            {
                int position = entry.Key ^ 297152486;
                writer.Seek(position, SeekOrigin.Begin);
                // Top bit: one byte per character.
                writer.Write((entry.Value.Length | int.MinValue) ^ position ^ 317697869);
                var data = new byte[entry.Value.Length];
                // Each byte's keystream depends only on the bytes before it, so each is fixed in turn.
                for (int j = 0; j < data.Length; j++)
                    data[j] = (byte)(StreamCipher.Decrypt(key, (byte[])data.Clone())[j] ^ entry.Value[j]);
                writer.Write(data);
            }
        }
    }
}
