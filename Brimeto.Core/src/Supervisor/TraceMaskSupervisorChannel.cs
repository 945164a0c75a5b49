/*
 * 32-bit mask in which each supervisor trace channel owns one bit, from Registrations at 0x0001 to
 * ExDebug4 at 0x0040, so channels are enabled together by OR-ing them, e.g. Registrations |
 * PowerStates = 0x0003; bits above 0x0040 carry no name.
 */
using System;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    [Description("Trace mask used to control trace generation in the supervisor.")]
    [Flags]
    public enum TraceMaskSupervisorChannel : uint
    {
        None = 0,
        [Description("This bit is used to control information about when actors register/unregister or disappears from the network.")]
        Registrations = 0x0001,
        [Description("This bit is used to control trace generation that reflects the state of the instrument and how the supervisor interprets the states of the different devices in the system.")]
        PowerStates = 0x0002,
        LowLevel = 0x0004,
        [Description("Very chatty debugging trace")]
        ExDebug1 = 0x0008,
        [Description("XnpActor device map (ActorVsDeviceMap class)")]
        ExDebug2 = 0x0010,
        [Description("Used in session code")]
        ExDebug3 = 0x0020,
        [Description("Action operations (Data_Supervisor class)")]
        ExDebug4 = 0x0040
    }
}
