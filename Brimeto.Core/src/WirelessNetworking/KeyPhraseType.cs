/*
 * How a wireless key phrase is encoded, as text (1) or hex (2); 0 is invalid.
 */
namespace Brimeto.Core.WirelessNetworking
{
    public enum KeyPhraseType : uint
    {
        Invalid = 0,
        Text = 1,
        Hex = 2
    }
}
