using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Xunit;
using static Tests.Wire;

namespace Tests.Types
{
    public class WireValueTests
    {
        private enum ByteCode : byte { A = 1, B = 0xF0 }

        private enum WideCode : uint { A = 1, B = 0xA1B2C3D4 }

        [Fact]
        public void ValuesWrittenInOrderAreReadBackByGlobalsUnPack()
        {
            var list = new TArray<TU16>(new TU16[] { new TU16(1), new TU16(0xBEEF) });
            byte[] bytes = Write(new TU8(0xAB), new TU16(0x1234), new TU32(0xCAFEBABE), new TS16(-2),
                new TD64(1.5), new TBool(true), new TStringA("hi"), new TBlob(new byte[] { 9, 8, 7 }), list);

            // Little-endian numbers, strings and blobs carry a 4-byte length, arrays a 4-byte count.
            Assert.Equal(new byte[] { 0xAB, 0x34, 0x12 }, new[] { bytes[0], bytes[1], bytes[2] });
            Assert.Equal(1 + 2 + 4 + 2 + 8 + 1 + (4 + 2) + (4 + 3) + (4 + 2 * 2), bytes.Length);

            var reader = new BinaryReader(new MemoryStream(bytes));
            TU8 u8; TU16 u16; TU32 u32; TS16 s16; TD64 d64; TBool flag; TStringA text; TBlob blob; TArray<TU16> array;
            Globals.UnPack(reader, out u8);
            Globals.UnPack(reader, out u16);
            Globals.UnPack(reader, out u32);
            Globals.UnPack(reader, out s16);
            Globals.UnPack(reader, out d64);
            Globals.UnPack(reader, out flag);
            Globals.UnPack(reader, out text);
            Globals.UnPack(reader, out blob);
            Globals.UnPack(reader, out array);

            Assert.Equal((byte)0xAB, (byte)u8);
            Assert.Equal((ushort)0x1234, (ushort)u16);
            Assert.Equal(0xCAFEBABEu, (uint)u32);
            Assert.Equal((short)-2, (short)s16);
            Assert.Equal(1.5, (double)d64);
            Assert.True((bool)flag);
            Assert.Equal("hi", (string)text);
            Assert.Equal(new byte[] { 9, 8, 7 }, (byte[])blob);
            Assert.Equal(new ushort[] { 1, 0xBEEF }, Array.ConvertAll((TU16[])array, x => (ushort)x));
            Assert.True(array.ParsedOk);
            Assert.Equal(bytes.Length, reader.BaseStream.Position);
        }

        [Fact]
        public void LengthPrefixIsSevenBitsPerByte()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            Globals.WriteLength(300, writer);
            Globals.WriteLength(0, writer);
            Globals.WriteLength(127, writer);
            writer.Flush();

            Assert.Equal(new byte[] { 0xAC, 0x02, 0x00, 0x7F }, stream.ToArray());

            var reader = new BinaryReader(new MemoryStream(stream.ToArray()));
            Assert.Equal(300, Globals.ReadLength(reader));
            Assert.Equal(0, Globals.ReadLength(reader));
            Assert.Equal(127, Globals.ReadLength(reader));
        }

        [Fact]
        public void EnumsTakeTheWidthOfTheirUnderlyingType()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            CalrivoSerializeRoot.WriteEnum<ByteCode>(ByteCode.B, writer);
            CalrivoSerializeRoot.WriteEnum<WideCode>(WideCode.B, writer);
            writer.Flush();

            Assert.Equal(new byte[] { 0xF0, 0xD4, 0xC3, 0xB2, 0xA1 }, stream.ToArray());

            var reader = new BinaryReader(new MemoryStream(stream.ToArray()));
            Assert.Equal(ByteCode.B, CalrivoSerializeRoot.ReadEnum<ByteCode>(reader));
            Assert.Equal(WideCode.B, CalrivoSerializeRoot.ReadEnum<WideCode>(reader));
        }

        [Fact]
        public void ArrayShorterThanItsCountFailsAndSaysSo()
        {
            // Count 3, but only one TU16 follows.
            var truncated = new byte[] { 3, 0, 0, 0, 0x01, 0x00 };
            var array = new TArray<TU16>();

            Assert.Throws<EndOfStreamException>(() => array.ParseBinaryStream(new BinaryReader(new MemoryStream(truncated)), 1));
            Assert.Equal(ParsedStatus.Failed, array.Parsed);
            Assert.False(array.ParsedOk);

            // A count above int.MaxValue is refused before anything is read.
            var huge = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF };
            var other = new TArray<TU16>();
            Assert.Throws<InvalidDataException>(() => other.ParseBinaryStream(new BinaryReader(new MemoryStream(huge)), 1));
            Assert.False(other.ParsedOk);
        }

        [Fact]
        public void ValueTypeParsedFromByteArrayIsComplete()
        {
            TU32 value = DeviceValueType.ParseByteArray<TU32>(new byte[] { 0x78, 0x56, 0x34, 0x12 });

            Assert.Equal(0x12345678u, (uint)value);
            Assert.True(value.ParsedOk);
        }

        [Fact]
        public void HexWithPrefixAndContinuousDigitsIsRead()
        {
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C }, HexConverter.GetBytes("0x0A0B0C"));
        }

        [Fact]
        public void BlobsWithTheSameBytesHashAlike()
        {
            Assert.Equal(new TBlob(new byte[] { 1, 2, 3 }).GetHashCode(), new TBlob(new byte[] { 1, 2, 3 }).GetHashCode());
            new TBlob().GetHashCode();
        }
    }
}
