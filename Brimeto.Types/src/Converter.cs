/*
 * Builds a new TU8 array of the same length as the given bytes, converting each byte implicitly to
 * TU8.
 */
using System;

namespace Brimeto.Types
{
    public class Converter
    {
        public class ArrayTU8
        {
            public static TU8[] FromByte(Byte[] values)
            {
                var result = new TU8[values.Length];

                for (int i = 0; i < values.Length; i++)
                    result[i] = values[i];

                return result;
            }
        }
    }
}
