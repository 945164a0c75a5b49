using Brimeto.Types;

// Marks this assembly as the core XNP protocol ("A" 0) so that the protocol loaders
// (DeviceSetupHelper, ProtocolSelectorController) find it and collect the functions of each
// interface it declares.
[assembly: Protocol("Core", typeof(Brimeto.Core.Core.CoreProtocol))]
[assembly: FrameworkPlatform(FrameworkPlatforms.Net45)]
[assembly: VersionTag("A", 0)]
[assembly: ProtocolInterface("XnpInternal", 1)]
[assembly: ProtocolInterface("DeviceCommon", 2)]
[assembly: ProtocolInterface("FileTransfer", 0x10)]
[assembly: ProtocolInterface("Serial", 0x17)]
[assembly: ProtocolInterface("OneWireManagement", 0x18)]
[assembly: ProtocolInterface("Variables", 0x19)]
[assembly: ProtocolInterface("CommonDiagnostics", 0x20)]
[assembly: ProtocolInterface("Battery", 0x60)]
[assembly: ProtocolInterface("SupervisorManagement", 248)]
[assembly: ProtocolInterface("BurstTest", 250)]
[assembly: ProtocolInterface("CmdMgr", 251)]
[assembly: ProtocolInterface("InstrumentConnect", 252)]
[assembly: ProtocolInterface("WirelessNetworking", 253)]
[assembly: ProtocolInterface("SupervisorDiagnostic", 254)]
[assembly: ProtocolInterface("Supervisor", 255)]
