/*
 * Holds numeric type ids, a table pairing each Brimeto type name with its CLR type and wrapper
 * type, and stream helpers used by the serializers. GetTypeInfo scans that table by name. UnPack
 * creates an instance of T and, when it implements ICalrivoTypeSerialize, lets it read itself from
 * the reader. WriteLength and ReadLength are a matched pair that encode a non-negative int as
 * 7-bit groups, least significant group first, with the high bit of each byte marking that another
 * byte follows.
 */
using System;
using System.IO;

#region Using Directives

#endregion

namespace Brimeto.Types
{
    /// <summary>
    /// This class provides common static functions and constants
    /// </summary>
    public class Globals
    {
        #region Constants

        /// <summary>
        /// Ids 1 to 11 cover the unsigned, signed, floating and boolean kinds; the blob and string
        /// kinds start at 20, leaving 12 to 19 unassigned.
        /// </summary>
        public const UInt16 TypeId_TU8 = 1;
        public const UInt16 TypeId_TU16 = 2;
        public const UInt16 TypeId_TU32 = 3;
        public const UInt16 TypeId_TU64 = 4;

        public const UInt16 TypeId_TS8 = 5;
        public const UInt16 TypeId_TS16 = 6;
        public const UInt16 TypeId_TS32 = 7;
        public const UInt16 TypeId_TS64 = 8;

        public const UInt16 TypeId_TD32 = 9;
        public const UInt16 TypeId_TD64 = 10;

        public const UInt16 TypeId_TBool = 11;

        public const UInt16 TypeId_TBlob = 20;
        public const UInt16 TypeId_TStringA = 21;
        public const UInt16 TypeId_TStringW = 22;

        #endregion

        #region TypeInfo Class

        /// <summary>
        /// One row of TypeMapping; in every row ResolvedType equals TypeName, and TypeName is the
        /// key GetTypeInfo matches on.
        /// </summary>
        public class TypeInfo
        {
            public string TypeName, ResolvedType;
            public UInt16 TypeId;
            public Type CSharpType, BrimetoType;

            public TypeInfo(string typeName, Type csharpType, Type brimetoType, string resolvedType, UInt16 typeId)
            {
                TypeName = typeName;
                CSharpType = csharpType;
                BrimetoType = brimetoType;
                ResolvedType = resolvedType;
                TypeId = typeId;
            }
        }

        #endregion

        /// <summary>
        /// TStringA and TStringW both map to string, so a search of this table by CSharpType meets
        /// TStringA first and cannot tell the two apart.
        /// </summary>
        public static TypeInfo[] TypeMapping =
            {
                new TypeInfo( "TU8", typeof(byte), typeof(TU8), "TU8", Globals.TypeId_TU8),
                new TypeInfo( "TU16", typeof(UInt16), typeof(TU16), "TU16", Globals.TypeId_TU16),
                new TypeInfo( "TU32", typeof(UInt32), typeof(TU32), "TU32", Globals.TypeId_TU32),
                new TypeInfo( "TU64", typeof(UInt64), typeof(TU64), "TU64", Globals.TypeId_TU64),

                new TypeInfo( "TS8", typeof(sbyte), typeof(TS8), "TS8", Globals.TypeId_TS8),
                new TypeInfo( "TS16", typeof(Int16), typeof(TS16), "TS16", Globals.TypeId_TS16),
                new TypeInfo( "TS32", typeof(Int32), typeof(TS32), "TS32", Globals.TypeId_TS32),
                new TypeInfo( "TS64", typeof(Int64), typeof(TS64), "TS64", Globals.TypeId_TS64),

                new TypeInfo( "TD32", typeof(float), typeof(TD32), "TD32", Globals.TypeId_TD32),
                new TypeInfo( "TD64", typeof(double), typeof(TD64), "TD64", Globals.TypeId_TD64),
                new TypeInfo( "TBool", typeof(bool), typeof(TBool), "TBool", Globals.TypeId_TBool),
                new TypeInfo( "TBlob", typeof(byte[]), typeof(TBlob), "TBlob", Globals.TypeId_TBlob),
                new TypeInfo( "TStringA", typeof(string), typeof(TStringA), "TStringA", Globals.TypeId_TStringA),
                new TypeInfo( "TStringW", typeof(string), typeof(TStringW), "TStringW", Globals.TypeId_TStringW),
            };

        /// <summary>
        /// String equality here is ordinal and case-sensitive, so "tu8" finds nothing; the first
        /// matching row wins, and an unknown or null name returns null.
        /// </summary>
        public static TypeInfo GetTypeInfo(string typeName)
        {
            foreach (var ti in TypeMapping)
                if (ti.TypeName == typeName)
                    return ti;

            return null;
        }

        #region Convienence functions

            #region Templated functions

            /// <summary>
            /// T needs a public parameterless constructor; types that do not implement
            /// ICalrivoTypeSerialize come back default-constructed without reading.
            /// </summary>
            static public void UnPack<T>(BinaryReader reader, out T obj)
            {
                // obj is assigned before the type test, so the caller always receives an instance
                // even when no bytes are read.
                obj = Activator.CreateInstance<T>();
                ICalrivoTypeSerialize typeobject = obj as ICalrivoTypeSerialize;
                if (typeobject != null)
                {
                    // A count of 1 is passed for every object created this way.
                    typeobject.ParseBinaryStream(reader, 1);
                }
            }

            #endregion

            #region Converter helper

            /// <summary>
            /// Example: 300 is split into its low 7 bits 0x2C, written as 0xAC with the
            /// continuation bit, then 300 &gt;&gt; 7 = 2, written as 0x02, giving the bytes AC 02.
            /// A negative length skips the loop and writes no bytes.
            /// </summary>
            static public void WriteLength(int length, BinaryWriter writer)
            {
                // Zero needs its own branch because the loop below would otherwise emit nothing,
                // and ReadLength must always find at least one byte.
                if (length == 0)
                {
                    writer.Write((byte)0);
                    return;
                }

                while (length > 0)
                {
                    // Keeps only the lowest 7 bits; the shift below drops them from what remains.
                    byte next = (byte)(length & 0x7F);

                    length >>= 7;

                    // The continuation bit is set only while higher groups remain, so the last
                    // byte always has its top bit clear.
                    if (length > 0)
                        next |= 0x80;

                    writer.Write(next);
                }
            }

            /// <summary>
            /// Reverses WriteLength: the bytes AC 02 give 0x2C, then 0x02 &lt;&lt; 7 = 256, for
            /// 300. BinaryReader.ReadByte throws EndOfStreamException if the stream ends before a
            /// byte with a clear top bit.
            /// </summary>
            static public int ReadLength(BinaryReader reader)
            {
                int length = 0;
                int shift = 0;

                do
                {
                    byte next = reader.ReadByte();

                    // mask out the 7 bit data and shift it in

                    length |= (next & 0x7F) << (7 * shift);

                    // if MSB == 0, then we are done

                    if ((next & 0x80) != 0x80)
                        break;

                    // Each completed group moves the next one 7 bits higher.
                    shift++;

                } while (true);

                return length;
            }

            #endregion

        #endregion
    }
}
