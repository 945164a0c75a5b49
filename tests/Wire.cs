using System.IO;
using Brimeto.Types;

namespace Tests
{
    /// <summary>
    /// Writes wire values one after another as the protocol does, and reads them back.
    /// </summary>
    internal static class Wire
    {
        internal static byte[] Write(params ICalrivoTypeSerialize[] parts)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (var p in parts)
                p.ToBinaryStream(writer);
            writer.Flush();
            return stream.ToArray();
        }

        internal static BinaryReader Reader(byte[] bytes)
        {
            return new BinaryReader(new MemoryStream(bytes));
        }
    }
}
