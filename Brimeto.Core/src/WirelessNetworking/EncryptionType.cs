/*
 * Byte-sized cipher choice in which Invalid (0) is distinct from None (1), the explicit choice of
 * no encryption, so a default value reads as Invalid rather than unencrypted.
 */
using System.ComponentModel;

namespace Brimeto.Core.WirelessNetworking
{
    public enum EncryptionType : byte
    {
        Invalid = 0,
        [Description("No Encryption")]
        None = 1,
        [Description("Wired Equivalent Privacy")]
        Wep = 2,
        [Description("Temporal Key Integrity Protocol")]
        Tkip = 3,
        [Description("Advanced Encryption Standard")]
        Aes = 4
    }
}
