/*
 * Turns a six-character serial, a 20-bit program ID and an 8-bit version into a 20-digit decimal
 * passcode, and ReverseFromPassCode turns such a code back into the three values. GeneratePassCode
 * packs the serial at 6 bits per character into 5 bytes, fits the ID and version into the
 * following bytes, and Encode scrambles the serial half of the resulting 8-byte block. Encode and
 * Decode derive the same key from the unscrambled half, so both sides must share the same
 * ShufflePattern table. The constructor checks that table, and the remaining private methods are
 * the bit, byte and little-endian helpers these steps call.
 */
using System;

namespace Melvovex.Encrypt
{
    // ----------------------------------------------------------------------
    /// <summary>
    /// ユーザーライセンス文字列生成クラス。<para/>
    /// </summary>
    // ----------------------------------------------------------------------
    public class Encryptor
    {
        /// <summary>
        /// The packing is built around this length: 6 characters of 6 bits need 36 bits, i.e. 5
        /// bytes with the last one half used.
        /// </summary>
        private const int LenSerial = 6;

        /// <summary>
        /// Encode picks one pattern by the low three bits of its key. Each string must be a
        /// permutation of the digits 0 to 7, read as four pairs of bit positions where 0 is the top
        /// bit.
        /// </summary>
        public string[] ShufflePattern { get; set; } = new string[8]
        {
            "30721465",
            "12643570",
            "47201536",
            "21543067",
            "06243175",
            "51324670",
            "07621534",
            "64253071",
        };

        public Encryptor()
        {
            // Single-bit masks indexed by bit position, top bit first.
            byte[] bitArray = new byte[8] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
            // Runs after the property initializer, so it checks the default table; a table
            // assigned later through the setter is not checked.
            if (ShufflePattern.Length != 8)
            {
                throw new Exception("Arrey must be 8 items");
            }
            for (int itemIndex = 0; itemIndex < 8; itemIndex++)
            {
                string shufflePattern = ShufflePattern[itemIndex];
                if (shufflePattern.Length != 8)
                {
                    throw new Exception("Length of string must be 8 characters");
                }
                // Starts with all bits set and clears one per digit, ending at 0 only when the
                // eight characters cover each of 0 to 7 exactly once. A digit 8 or 9 overruns
                // bitArray and a non-digit makes int.Parse throw.
                byte checkKey = 0xff;

                for (int bitIndex = 0; bitIndex < 8; bitIndex++)
                {
                    char bitKey = shufflePattern[bitIndex];
                    int bitPos = int.Parse(bitKey.ToString());
                    checkKey &= (byte)~bitArray[bitPos];
                }
                if (checkKey != 0)
                {
                    throw new Exception("String must use all 0 to 7 character");
                }
            }
        }

        /// <summary>
        /// Melvovexのルールに従ったログインＩＤを生成する。<para/>
        /// シリアルの発行ルールは以下とする。<para/>
        /// <para/>
        /// プログラムＩＤ(20bit/1,048,575以下)
        /// 世代(8bit/255世代)
        /// <para/>
        /// </summary>
        /// <param name="serialString">6文字までのシリアル文字列。</param>
        /// <param name="programID">20ビットのＩＤコード(0から1,048,575までの範囲内)</param>
        /// <param name="programVersion">8ビットのバージョン(0から255)</param>
        /// <returns>パスコードを返す。範囲外の引数の場合は空文字列を返す。</returns>
        public string GeneratePassCode(string serialString, int programID, int programVersion)
        {
            byte[] entryBuffer = new byte[LenSerial + 1];
            // Out-of-range arguments return an empty string rather than throwing, e.g. programID
            // 0x100000 or version 256; a null serial throws at the length check.
            if ((serialString.Length > LenSerial) || programID < 0 || programID > 0xfffff || programVersion < 0 || programVersion > 0xff)
            {
                return "";
            }
            string entrySerialString = string.Format("{0:6}", serialString);
            // Copies each char as a byte into the zero-filled 7-byte buffer, so index 6 stays 0
            // and ends the packing loop.
            StringToAscii(entrySerialString, entryBuffer);
            int compressBufSize = 0;
            byte[] compressBuff = new byte[10];
            compressBuff.Initialize();
            CompressAscii(entryBuffer, compressBuff, ref compressBufSize);
            // Only a 6-character serial packs to 5 bytes (36 bits rounded up); e.g. 5 characters
            // give 30 bits, 4 bytes, and this throws.
            if (compressBufSize != 5)
            {
                throw new Exception();
            }

            // Swaps the nibbles of byte 4 so the serial's last 4 bits move low and the high nibble
            // is free for the ID.
            compressBuff[4] = (byte)((compressBuff[4] << 4) | (compressBuff[4] >> 4));
            // The ID shifted by 4 fits in 24 bits, and in little-endian order its lowest nibble
            // lands in the high half of byteArray[0]; e.g. 0x12345 becomes 0x123450, bytes 50 34
            // 12 00.
            uint programIDPos = (uint)programID << 4;
            byte[] byteArray = new byte[4];
            IntToByte(programIDPos, byteArray, 0);

            for (int i = 0; i < 4; i++)
            {
                // ORs the ID into bytes 4 to 7; byte 7 only receives zero bits because the ID has
                // at most 20 bits.
                compressBuff[4 + i] |= byteArray[i];
            }

            // Swaps back, so byte 4 holds the serial's last 4 bits high and the ID's lowest nibble
            // low: for serial nibble S and the ID above, bytes 4 to 6 become S5 34 12.
            compressBuff[4] = (byte)((compressBuff[4] << 4) | (compressBuff[4] >> 4));
            // Overwrites byte 7 with the version, completing the 8-byte block.
            compressBuff[7] = (byte)programVersion;

            UInt64 encodeBinary = 0;
            Encode(compressBuff, 8, ref encodeBinary);
            // D20 pads with leading zeros; 20 digits hold any UInt64, so every code has the same
            // length.
            return string.Format("{0:D20}", encodeBinary);
        }

        /// <summary>
        /// 与えられたパスコードをデコードしてシリアル文字列とプロダクトIDとプロダクトバージョンに戻します。<para/>
        /// サーバー側で使用されます。<para/>
        /// </summary>
        /// <param name="passCode">パスコード</param>
        /// <param name="serialString">戻された文字列</param>
        /// <param name="programID">戻されたプロダクトID</param>
        /// <param name="programVersion">戻されたプロダクトのバージョン</param>
        /// <returns>成功ならtrue、エラーの場合はfalseを返します。</returns>
        public bool ReverseFromPassCode(string passCode, ref string serialString, ref int programID, ref int programVersion)
        {
            // Rejects text that is not a plain unsigned number or exceeds UInt64; any number that
            // parses decodes to some serial, ID and version, since nothing checks that
            // GeneratePassCode produced it.
            if (!UInt64.TryParse(passCode, out UInt64 encodeBinary))
            {
                return false;
            }

            byte[] decompressBuffer = new byte[LenSerial + 2];
            int decompressBufferSize = 0;
            decompressBuffer.Initialize();
            Decode(encodeBinary, decompressBuffer, ref decompressBufferSize);

            // Decode always reports 8 bytes, so this throw is not reached from here.
            if (decompressBufferSize != LenSerial + 2)
            {
                throw new Exception();
            }

            // Byte 7 of the restored block is the version.
            programVersion = decompressBuffer[LenSerial + 1];
            decompressBuffer[4] = (byte)((decompressBuffer[4] << 4) | (decompressBuffer[4] >> 4));

            uint programIDPos = 0;
            ByteToInt(decompressBuffer, 4, ref programIDPos);
            // Read little-endian, bytes 4 to 7 give version << 24 | ID << 4 | serial nibble; the
            // mask and shift drop the version and nibble, e.g. 0xVV12345S gives back 0x12345.
            programID = (int)((programIDPos & 0xfffff0) >> 4);

            // Swaps back and keeps only the high nibble, the serial's last 4 bits, so bytes 0 to 4
            // hold just the packed serial again.
            decompressBuffer[4] = (byte)((decompressBuffer[4] << 4) | (decompressBuffer[4] >> 4));
            decompressBuffer[4] &= 0xf0;
            byte[] serialBuffer = new byte[LenSerial + 2];
            // Unpacks 5 bytes as 40 / 6 = 6 characters into a zero-filled 8-byte buffer, so index
            // 6 remains 0 and ends the string.
            DecompressToAscii(decompressBuffer, 5, serialBuffer);

            string str = "";
            AsciiToString(serialBuffer, ref str);
            serialString = str;
            return true;
        }

        /// <summary>
        /// Each char is cast to byte, keeping only the low 8 bits of each UTF-16 code unit.
        /// </summary>
        private void StringToAscii(string inStr, byte[] outBuf)
        {
            for (int Cnt = 0; Cnt < inStr.Length; Cnt++)
            {
                outBuf[Cnt] = (byte)inStr[Cnt];
            }
        }

        /// <summary>
        /// Builds the string up to the first zero byte or the end of the buffer.
        /// </summary>
        private void AsciiToString(byte[] inAscii, ref string result)
        {
            result = "";
            int asciiLength = CountAsciiLength(inAscii);
            for (int count = 0; count < asciiLength; count++)
            {
                result += ((char)inAscii[count]).ToString();
            }
        }

        /// <summary>
        /// Packs each character as (code - 0x20) in 6 bits, first character at the top of
        /// compressBuff[0]. Only codes 0x20 to 0x5F, which include digits and upper-case letters,
        /// round-trip; e.g. 'a' (0x61) keeps the low 6 bits of 0x41 and comes back as '!'.
        /// </summary>
        private void CompressAscii(byte[] asciiString, byte[] compressBuff, ref int sizeByte)
        {
            UInt16[] maskList = new ushort[] { 0x03ff, 0x81ff, 0xc0ff, 0xe07f, 0xf03f, 0xf81f, 0xfc0f, 0xfe07 };
            int asciiMojiCount = CountAsciiLength(asciiString);
            // Reported size is the bit count rounded up to whole bytes, e.g. 6 characters give 36
            // bits, 4 full bytes plus one, so 5.
            sizeByte = asciiMojiCount * 6 / 8 + ((asciiMojiCount * 6 % 8 == 0) ? 0 : 1);
            compressBuff.Initialize();
            int setPoint = 0;
            int ptr = 0;
            for (int cnt = 0; ; cnt++)
            {
                if (asciiString[cnt] == 0)
                {
                    break;
                }
                // Puts the 6-bit value at the top of a byte, then shifts it into a 16-bit window
                // over bytes ptr and ptr+1 so it starts setPoint bits into byte ptr; at setPoint 6
                // it spans the last 2 bits of one byte and the top 4 of the next.
                UInt16 compressWork = (ushort)((byte)((asciiString[cnt] - 0x20) << 2) << (8 - setPoint));
                UInt16 supWork = (UInt16)(((UInt16)compressBuff[ptr]) << 8 | compressBuff[ptr + 1]);
                // Keeps the bits already written around the new field before ORing it in; byte
                // ptr+1 is written too, so the buffer needs a byte beyond the packed size.
                supWork &= maskList[setPoint];
                compressWork |= supWork;
                compressBuff[ptr] = (byte)(compressWork >> 8);
                compressBuff[ptr + 1] = (byte)(compressWork & 0xff);
                // Advances the bit cursor by 6 and moves to the next byte once it passes 8,
                // cycling offsets 0, 6, 4, 2.
                setPoint += 6;
                if (setPoint >= 8)
                {
                    ptr++;
                    setPoint -= 8;
                }
            }
        }

        private void DecompressToAscii(byte[] compressBuff, int sizeByte, byte[] asciiString)
        {
            int setPoint = 0;
            // Character count is the whole 6-bit fields in sizeByte bytes, e.g. 5 bytes give 40 /
            // 6 = 6.
            int WordLength = (sizeByte * 8) / 6;
            int ptr = 0;
            int ascPtr = 0;
            while (ascPtr < WordLength)
            {
                UInt16 decompressWork = ((UInt16)(compressBuff[ptr] << 8 | compressBuff[ptr + 1] & 0xff));
                // Shifts the field that starts setPoint bits into byte ptr down to the bottom,
                // masks 6 bits and adds 0x20 back, reversing CompressAscii.
                byte decompressData = (byte)((byte)(decompressWork >> (10 - setPoint) & 0x3f) + 0x20);
                asciiString[ascPtr] = decompressData;
                setPoint += 6;
                if (setPoint >= 8)
                {
                    ptr++;
                    setPoint -= 8;
                }
                ascPtr++;
            }

            compressBuff[ascPtr] = 0x00;
        }

        private void Encode(byte[] compressBuff, int sizeByte, ref UInt64 encodeBinary)
        {
            byte[] codeBuffer = new byte[255];

            // Reverses the byte order, so bytes 0 to 3 hold the version, the ID and the serial's
            // last nibble, and bytes 4 to 7 the first 32 serial bits.
            for (int cnt = 0; cnt < sizeByte; cnt++)
            {
                codeBuffer[sizeByte - cnt - 1] = compressBuff[cnt];
            }

            UInt32 binBuf = 0;
            ByteToInt(codeBuffer, 0, ref binBuf);
            // The key is the XOR of the eight nibbles of bytes 0 to 3, a value 0 to 15; those
            // bytes are never scrambled, so Decode recomputes the same key from the code.
            UInt32 rotateKey = (UInt32)
                (((binBuf >> 28) & 0xf) ^
                 ((binBuf >> 24) & 0xf) ^
                 ((binBuf >> 20) & 0xf) ^
                 ((binBuf >> 16) & 0xf) ^
                 ((binBuf >> 12) & 0xf) ^
                 ((binBuf >> 8) & 0xf) ^
                 ((binBuf >> 4) & 0xf) ^
                 ((binBuf >> 0) & 0xf));

            // The low three bits select one of the eight shuffle patterns.
            int index = (int)rotateKey & 0x7;

            for (int cnt = 0; cnt < sizeByte - 4; cnt++)
            {
                // Only bytes 4 to 7 are scrambled: each has its bits swapped by the selected
                // pattern, then the 4-byte span is rotated left by key & 7 bits and by key whole
                // bytes.
                BitShaffle(ref codeBuffer[4 + cnt], ShufflePattern[index]);
            }

            for (int cnt = 0; cnt < (rotateKey & 0x7); cnt++)
            {
                BitRotate(codeBuffer, 4, sizeByte - 4, true);
            }

            for (int cnt = 0; cnt < rotateKey; cnt++)
            {
                // Rotating 4 bytes key times equals key % 4 steps, e.g. key 6 moves each byte 2
                // places.
                ByteRotate(codeBuffer, 4, sizeByte - 4, true);
            }

            // Reads the 8 bytes back little-endian as the 64-bit code.
            ByteToInt(codeBuffer, 0, ref encodeBinary);
        }

        private void Decode(UInt64 encodeBinary, byte[] compressBuff, ref int pSizeByte)
        {
            // Writes the code little-endian into the 8-byte buffer, the inverse of Encode's final
            // read.
            IntToByte(encodeBinary, compressBuff, 0);
            int sizeByte = 8;
            UInt32 binBuf = 0;
            ByteToInt(compressBuff, 0, ref binBuf);
            // Same nibble XOR over bytes 0 to 3 as in Encode; those bytes were not scrambled, so
            // the key matches.
            uint rotateKey = (UInt32)
                (((binBuf >> 28) & 0xf) ^
                 ((binBuf >> 24) & 0xf) ^
                 ((binBuf >> 20) & 0xf) ^
                 ((binBuf >> 16) & 0xf) ^
                 ((binBuf >> 12) & 0xf) ^
                 ((binBuf >> 8) & 0xf) ^
                 ((binBuf >> 4) & 0xf) ^
                 ((binBuf >> 0) & 0xf));
            // Undoes Encode's steps in reverse order: byte rotation right, bit rotation right,
            // then the shuffle.
            for (int cnt = 0; cnt < rotateKey; cnt++)
            {
                ByteRotate(compressBuff, 4, sizeByte - 4, false);
            }

            for (int cnt = 0; cnt < (rotateKey & 0x7); cnt++)
            {
                BitRotate(compressBuff, 4, sizeByte - 4, false);
            }

            int offset = (int)rotateKey & 0x7;

            for (int cnt = 0; cnt < sizeByte - 4; cnt++)
            {
                // BitShaffle swaps four disjoint bit pairs, since the constructor makes each
                // pattern a permutation, so applying the same pattern again restores the byte.
                BitShaffle(ref compressBuff[4 + cnt], ShufflePattern[offset]);
            }

            // Reverses the byte order back to the layout GeneratePassCode built.
            for (int cnt = 0; cnt < sizeByte / 2; cnt++)
            {
                byte work = compressBuff[cnt];
                compressBuff[cnt] = compressBuff[sizeByte - cnt - 1];
                compressBuff[sizeByte - cnt - 1] = work;
            }

            pSizeByte = sizeByte;
        }

        private void BitShaffle(ref byte exchangeByte, string pShiftOrder)
        {
            byte[] bitArray = new byte[8] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
            for (int cnt = 0; cnt < 4; cnt++)
            {
                // Characters 2k and 2k+1 name two bit positions, 0 being the top bit; e.g. with
                // pattern "01234567", byte 0x80 becomes 0x40.
                byte bitPos1 = byte.Parse("" + pShiftOrder[cnt * 2 + 0]);
                byte bitPos2 = byte.Parse("" + pShiftOrder[cnt * 2 + 1]);
                // Both bits are read before either is written, which turns the two writes into a
                // swap.
                bool bitVal1 = (exchangeByte & bitArray[bitPos1]) != 0;
                bool bitVal2 = (exchangeByte & bitArray[bitPos2]) != 0;

                if (bitVal1)
                {
                    exchangeByte = (byte)(exchangeByte | bitArray[bitPos2]);
                }
                else
                {
                    exchangeByte = (byte)(exchangeByte & ~bitArray[bitPos2]);
                }

                if (bitVal2)
                {
                    exchangeByte = (byte)(exchangeByte | bitArray[bitPos1]);
                }
                else
                {
                    exchangeByte = (byte)(exchangeByte & ~bitArray[bitPos1]);
                }
            }
        }

        private void BitRotate(byte[] sourceBuffer, int baseIndex, int byteSize, bool rotOrder)
        {
            bool tmpBit = false;
            if (rotOrder)
            {
                // Treats the span as one big-endian number: walks from the last byte to the first,
                // shifting each left and carrying in the top bit of the byte just processed.
                for (int cnt = 0; cnt < byteSize; cnt++)
                {
                    int setTmpBitIndex = baseIndex + byteSize - cnt - 1;
                    bool preBit = tmpBit;
                    tmpBit = (sourceBuffer[setTmpBitIndex] & 0x80) != 0;
                    sourceBuffer[setTmpBitIndex] = (byte)(sourceBuffer[setTmpBitIndex] << 1);

                    if (preBit)
                    {
                        sourceBuffer[setTmpBitIndex] |= 0x01;
                    }
                }

                // The first byte's top bit wraps into bit 0 of the last byte, completing a one-bit
                // rotation; e.g. 80 00 00 00 becomes 00 00 00 01.
                if (tmpBit)
                {
                    sourceBuffer[baseIndex + byteSize - 1] |= 0x01;
                }
            }
            else
            {
                // 右ローテーション
                for (int cnt = 0; cnt < byteSize; cnt++)
                {
                    // Walks forward, carrying each byte's low bit into the top of the next, and
                    // the final wrap puts the last low bit into the first byte, undoing one left
                    // rotation.
                    int setTmpBitIndex = baseIndex + cnt;
                    bool preBit = tmpBit;
                    tmpBit = (sourceBuffer[setTmpBitIndex] & 0x01) != 0;
                    sourceBuffer[setTmpBitIndex] = (byte)(sourceBuffer[setTmpBitIndex] >> 1);

                    if (preBit)
                    {
                        sourceBuffer[setTmpBitIndex] |= 0x80;
                    }
                }

                if (tmpBit)
                {
                    sourceBuffer[baseIndex] |= 0x80;
                }
            }
        }

        private void ByteRotate(byte[] sourceBuffer, int baseIndex, int byteSize, bool rotOrder)
        {
            if (rotOrder)
            {
                // True moves each byte one place toward baseIndex and the first byte to the end,
                // e.g. a b c d becomes b c d a; false does the reverse, giving d a b c.
                byte work = sourceBuffer[baseIndex];
                for (int cnt = 0; cnt < byteSize - 1; cnt++)
                {
                    sourceBuffer[baseIndex + cnt] = sourceBuffer[baseIndex + cnt + 1];
                }
                sourceBuffer[baseIndex + byteSize - 1] = work;
            }
            else
            {
                byte work = sourceBuffer[baseIndex + byteSize - 1];
                for (int cnt = byteSize - 1; cnt > 0; cnt--)
                {
                    sourceBuffer[baseIndex + cnt] = sourceBuffer[baseIndex + cnt - 1];
                }
                sourceBuffer[baseIndex] = work;
            }
        }

        /// <summary>
        /// Returns the index of the first zero byte, or the buffer length when there is none.
        /// </summary>
        private int CountAsciiLength(byte[] ascBuf)
        {
            int count = 0;
            for (; count < ascBuf.Length; count++)
            {
                if (ascBuf[count] == 0)
                {
                    break;
                }
            }
            return count;
        }

        private void IntToByte(UInt16 i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
        }

        /// <summary>
        /// Little-endian: the lowest byte goes to bufIndex.
        /// </summary>
        private void IntToByte(UInt32 i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
        }

        private void IntToByte(UInt64 i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
            buf[bufIndex + 4] = (byte)((i >> 32) & 0xff);
            buf[bufIndex + 5] = (byte)((i >> 40) & 0xff);
            buf[bufIndex + 6] = (byte)((i >> 48) & 0xff);
            buf[bufIndex + 7] = (byte)((i >> 56) & 0xff);
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref UInt16 i)
        {
            i = (ushort)(buf[bufIndex] | (buf[bufIndex + 1] << 8));
        }

        /// <summary>
        /// Little-endian read of four bytes, matching IntToByte.
        /// </summary>
        private void ByteToInt(byte[] buf, int bufIndex, ref UInt32 i)
        {
            i = (UInt32)(buf[bufIndex] | (buf[bufIndex + 1] << 8) | (buf[bufIndex + 2] << 16) | (buf[bufIndex + 3] << 24));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref UInt64 i)
        {
            i = (UInt64)buf[bufIndex] |
                ((UInt64)buf[bufIndex + 1] << 8) |
                ((UInt64)buf[bufIndex + 2] << 16) |
                ((UInt64)buf[bufIndex + 3] << 24) |
                ((UInt64)buf[bufIndex + 4] << 32) |
                ((UInt64)buf[bufIndex + 5] << 40) |
                ((UInt64)buf[bufIndex + 6] << 48) |
                ((UInt64)buf[bufIndex + 7] << 56);
        }

        private void IntToByte(short i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
        }

        private void IntToByte(int i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
        }

        private void IntToByte(long i, byte[] buf, int bufIndex)
        {
            buf[bufIndex] = (byte)(i & 0xff);
            buf[bufIndex + 1] = (byte)((i >> 8) & 0xff);
            buf[bufIndex + 2] = (byte)((i >> 16) & 0xff);
            buf[bufIndex + 3] = (byte)((i >> 24) & 0xff);
            buf[bufIndex + 4] = (byte)((i >> 32) & 0xff);
            buf[bufIndex + 5] = (byte)((i >> 40) & 0xff);
            buf[bufIndex + 6] = (byte)((i >> 48) & 0xff);
            buf[bufIndex + 7] = (byte)((i >> 56) & 0xff);
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref Int16 i)
        {
            i = (Int16)(buf[bufIndex] | (buf[bufIndex + 1] << 8));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref int i)
        {
            i = (buf[bufIndex] | (buf[bufIndex + 1] << 8) | (buf[bufIndex + 2] << 16) | (buf[bufIndex + 3] << 24));
        }

        private void ByteToInt(byte[] buf, int bufIndex, ref Int64 i)
        {
            i = (buf[bufIndex] |
                ((Int64)buf[bufIndex + 1] << 8) |
                ((Int64)buf[bufIndex + 2] << 16) |
                ((Int64)buf[bufIndex + 3] << 24) |
                ((Int64)buf[bufIndex + 4] << 32) |
                ((Int64)buf[bufIndex + 5] << 40) |
                ((Int64)buf[bufIndex + 6] << 48) |
                ((Int64)buf[bufIndex + 7] << 56));
        }
    }
    // ----------------------------------------------------------------------
}
