/*
 * Because Xnp is zero, HasFlag(PackageType.Xnp) is true for every value; tell the two apart by
 * checking for the Router bit (0x01) or by comparing for equality.
 */
using System;
using System.ComponentModel;

namespace Brimeto.Core.XnpProtocol
{
    [Description("Indicates the type of message follows after the Xnp header.")]
    [Flags]
    public enum PackageType : byte
    {
        [Description("The xnp header is followed by a FI-message")]
        Xnp = 0x00,
        [Description("The Xnp header is followed by a router message")]
        Router = 0x01
    }
}
