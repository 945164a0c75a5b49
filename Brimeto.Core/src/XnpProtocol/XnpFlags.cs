/*
 * Internal is 0x40 and Trace 0x80; AllFlags (0xF0) also covers the unnamed bits 0x10 and 0x20.
 */
using System;

namespace Brimeto.Core.XnpProtocol
{
    [Flags]
    public enum XnpFlags : byte
    {
        None = 0x00,
        Internal = 1 << 6,
        Trace = 1 << 7,
        AllFlags = 0xF0,
    }
}
