using System;
using System.IO;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// Reader and writer call forms of Globals.UnPack, CalrivoSerializeRoot.ReadEnum/WriteEnum and
    /// ICalrivoTypeSerialize.ParseBinaryStream.
    /// </summary>
    public static class StreamExtensions
    {
        public static void UnPack<T>(this BinaryReader reader, out T obj)
        {
            Globals.UnPack(reader, out obj);
        }

        public static T ReadEnum<T>(this BinaryReader reader)
        {
            return CalrivoSerializeRoot.ReadEnum<T>(reader);
        }

        /// <summary>
        /// Parses from the reader with a count of 1, as Globals.UnPack does.
        /// </summary>
        public static void ParseBinaryStream(this ICalrivoTypeSerialize obj, BinaryReader reader)
        {
            obj.ParseBinaryStream(reader, 1);
        }

        public static void WriteEnum<T>(this T value, BinaryWriter writer) where T : struct
        {
            CalrivoSerializeRoot.WriteEnum<T>(value, writer);
        }
    }
}
