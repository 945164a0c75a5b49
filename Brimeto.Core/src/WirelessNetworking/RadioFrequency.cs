/*
 * Band flags; both bands together are TwoFourGigaHertz | FiveGigaHertz = 3.
 */
using System;

namespace Brimeto.Core.WirelessNetworking
{
    [Flags]
    public enum RadioFrequency : byte
    {
        Invalid = 0,
        TwoFourGigaHertz = 1 << 0,
        FiveGigaHertz = 1 << 1
    }
}
