/*
 * PIN/PUK states numbered implicitly from Invalid = 0 to PukLocked = 5 in declaration order, so
 * inserting a member before PukLocked renumbers every later state; the trailing names are aliases
 * for 4 and 5.
 */
using System.ComponentModel;

namespace Brimeto.Core.SupervisorManagement
{
    [Description("Instrument PIN/PUK status.")]
    public enum PinPukStatus : byte
    {
        /// <summary>
        /// First member, so default(PinPukStatus) reads as Invalid.
        /// </summary>
        [Description("Invalid or not set")]
        Invalid,
        [Description("Access level is set to service or higher, (disables PIN/PUK for this client).")]
        ServiceUnlocked,
        [Description("There is no PIN code set on the instrument.")]
        Disabled,
        [Description("There is a PIN code and either the correct PIN or PUK has been entered.")]
        Unlocked,
        [Description("There is a PIN code, but it has not been entered yet.")]
        PinLocked,
        [Description("There is a PIN code. The maximum number of retries has been reached. PUK code is needed to unlock.")]
        PukLocked,
        // Names the XNP wrapper and its controls (Brimeto.Xnp.Wrapper, Brimeto.Xnp.Common) read these statuses under.
        PinUnlockRequired = PinLocked, PinRequired = PinLocked, PukUnlockRequired = PukLocked, PukRequired = PukLocked
    }
}
