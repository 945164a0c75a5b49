/*
 * Holds a fixed 64-byte file header in one byte array. The layout is an 8-byte magic number, an
 * 8-byte file type tag, a 4-byte type version, a 1-byte protocol tag with a 3-digit protocol
 * version, and a 16-bit checksum in the last two bytes. Properties read and write ASCII fields
 * directly in the array, and each string write recomputes the checksum, so a header built through
 * the properties carries a matching checksum. Loading overwrites the array from a reader and then
 * runs the virtual validation, which subclasses extend with their own tag and version checks.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class XnpBinaryHeader
    {
        /// <summary>
        /// Bytes 24 to 61 are never written and stay zero, but they are still counted in the
        /// checksum.
        /// </summary>
        public const int HeaderSize = 64;
        public const int MagicNumberAddr = 0;
        public const int MagicNumberSize = 8;
        public const int FileTypeTagAddr = 8;
        public const int FileTypeTagSize = 8;
        public const int FileTypeVerAddr = 16;
        public const int FileTypeVerSize = 4;
        /// <summary>
        /// Defined through XnpProtocolTagAddr, so the combined 4-byte field spans the tag byte and
        /// the three version bytes.
        /// </summary>
        public const int XnpProtocolTagAndVersionAddr = XnpProtocolTagAddr;
        public const int XnpProtocolTagAndVersionSize = 4;
        public const int XnpProtocolTagAddr = 20;
        public const int XnpProtocolTagSize = 1;
        public const int XnpProtocolVersionAddr = 21;
        public const int XnpProtocolVersionSize = 3;
        public const int ChecksumMsbAddr = 62;
        public const int ChecksumMsbSize = 1;
        public const int ChecksumLsbAddr = 63;
        public const int ChecksumLsbSize = 1;

        private readonly byte[] _headerData = Enumerable.Repeat((byte)0, HeaderSize).ToArray();
        private readonly byte[] _magicNumber = new byte[] { 137, 88, 78, 80, 13, 10, 26, 10 };

        public XnpBinaryHeader()
        {
            // Array.Copy does not update the checksum, but the FileTypeTag write that follows
            // does, so the magic number is included in it.
            Array.Copy(_magicNumber, 0, _headerData, MagicNumberAddr, MagicNumberSize);
            FileTypeTag = "NO TYPE";
        }

        public string FileTypeTag
        {
            get { return ReadString(FileTypeTagAddr, FileTypeTagSize); }
            set { WriteString(value, FileTypeTagAddr, FileTypeTagSize); }
        }

        public string FileTypeVersion
        {
            get { return ReadString(FileTypeVerAddr, FileTypeVerSize); }
            set { WriteString(value, FileTypeVerAddr, FileTypeVerSize); }
        }

        public ProtocolDescriptor XnpProtocol
        {
            get
            {
                try
                {
                    // A version field that is not a number, or any exception from
                    // ProtocolDescriptor, yields null instead of throwing.
                    return new ProtocolDescriptor(XnpProtocolTag, int.Parse(XnpProtocolVersion));
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                // Only the first character of the tag fits in the 1-byte field. The number is
                // written with at least three digits, e.g. 7 becomes "007", while 1234 becomes
                // "1234", of which WriteString keeps only "123".
                XnpProtocolTag = value.VersionTag.Tag;
                XnpProtocolVersion = value.VersionTag.Number.ToString("D3");
            }
        }

        public ushort Checksum
        {
            get
            {
                // The checksum is stored big-endian: byte 62 is the high byte, so bytes 0x12 and
                // 0x34 read as 0x1234.
                ushort result = (ushort)(_headerData[ChecksumMsbAddr] * 256);
                result += _headerData[ChecksumLsbAddr];

                return result;
            }
            protected set
            {
                _headerData[ChecksumMsbAddr] = (byte)(value >> 8);
                _headerData[ChecksumLsbAddr] = (byte)value;
            }
        }

        public bool IsValid
        {
            get
            {
                string errorMessage;
                return this.Valididate(out errorMessage);
            }
        }

        protected string XnpProtocolTag
        {
            get { return ReadString(XnpProtocolTagAddr, XnpProtocolTagSize); }
            set { WriteString(value, XnpProtocolTagAddr, XnpProtocolTagSize); }
        }

        protected string XnpProtocolVersion
        {
            get { return ReadString(XnpProtocolVersionAddr, XnpProtocolVersionSize); }
            set { WriteString(value, XnpProtocolVersionAddr, XnpProtocolVersionSize); }
        }

        public ushort CalculateChecksum()
        {
            ushort result = 0;

            // Sums bytes 0 to 61. The largest possible sum, 62 × 255 = 15810, fits in a ushort, so
            // the 16-bit total never wraps.
            for (int i = 0; i < ChecksumMsbAddr; i++)
            {
                result += _headerData[i];
            }

            return result;
        }

        public byte[] ToBinaryData()
        {
            byte[] binaryData = new byte[HeaderSize];

            // Returns a copy, so changes to the returned array do not alter the header.
            Array.Copy(_headerData, binaryData, HeaderSize);

            return binaryData;
        }

        public bool LoadFromFile(string fileName, out string errorMessage)
        {
            bool retVal = false;
            errorMessage = string.Empty;
            BinaryReader reader = null;

            try
            {
                // Only the first 64 bytes are read, and the finally block closes the reader
                // whether reading and validating succeed, fail or throw.
                reader = new BinaryReader(File.OpenRead(fileName));
                retVal = LoadFromBinaryReader(reader, out errorMessage);
            }
            catch (Exception e)
            {
                errorMessage = string.Format("{0}, {1}", e.GetType(), e.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return retVal;
        }

        public bool LoadFromBinaryReader(BinaryReader binaryReader, out string errorMessage)
        {
            bool retVal = false;
            errorMessage = string.Empty;

            try
            {
                // A header shorter than 64 bytes fails instead of validating the bytes left
                // from before.
                retVal = binaryReader.Read(_headerData, 0, HeaderSize) == HeaderSize;
                if (!retVal)
                    errorMessage = string.Format("File header too short, less than {0} bytes", HeaderSize);
            }
            catch (Exception e)
            {
                errorMessage = string.Format("{0}, {1}", e.GetType(), e.Message);
            }

            // Validation runs only after a full read, so a read failure keeps the read error
            // message.
            if (retVal)
            {
                retVal = Valididate(out errorMessage);
            }

            return retVal;
        }

        protected string ReadString(int sourceIndex, int sourceLength)
        {
            // Returns every byte of the field, NUL padding included, e.g. "TRACE\0\0\0" stays
            // eight characters; bytes above 127 decode as '?'.
            char[] charBuffer = Encoding.ASCII.GetChars(_headerData, sourceIndex, sourceLength);

            return new string(charBuffer);
        }

        protected void WriteString(string sourceString, int destinationIndex, int destinationLength)
        {
            // The field is cleared first so a shorter value leaves NUL padding instead of old
            // bytes. The copy is capped at the field length, so a longer value is cut off; "NO
            // TYPE" fills 7 of the 8 bytes.
            Array.Copy(Enumerable.Repeat((byte)0, destinationLength).ToArray(), 0, _headerData, destinationIndex, destinationLength);
            Array.Copy(Encoding.ASCII.GetBytes(sourceString), 0, _headerData, destinationIndex, Math.Min(sourceString.Length, destinationLength));
            UpdateChecksum();
        }

        protected virtual bool Valididate(out string errorMessage)
        {
            errorMessage = string.Empty;

            if (!_headerData.Take(_magicNumber.Length).ToArray().SequenceEqual(_magicNumber))
            {
                errorMessage = "No valid XNP binary file header found";
                return false;
            }

            // If checksum is set to zero (zero means not set), then do not compare checksum 
            if (Checksum != 0 && Checksum != CalculateChecksum())
            {
                errorMessage = string.Format("Checksum fail, checksum in header 0x{0} is not equal to the calculated checksum 0x{1}", Checksum.ToString("X4"), CalculateChecksum().ToString("X4"));
                return false;
            }

            return true;
        }

        private void UpdateChecksum()
        {
            Checksum = CalculateChecksum();
        }
    }
}
