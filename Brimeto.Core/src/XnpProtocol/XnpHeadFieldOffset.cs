/*
 * Positions of XNP header fields: each address, PackageSize and Counter spans two, and Checksum
 * four (10 to 13), so the header fills 0 to 13 and Data starts at 14.
 */
using System.ComponentModel;
namespace Brimeto.Core.XnpProtocol
{
    [Description("Offset values to the member fields of the XNP header.")]
    public enum XnpHeadFieldOffset : byte
    {
        CoreVersion = 0,
        Type = 1,
        ToAddress = 2,
        FromAddress = 4,
        PackageSize = 6,
        Counter = 8,
        Checksum = 10,
        Data = 14,
    }
}
