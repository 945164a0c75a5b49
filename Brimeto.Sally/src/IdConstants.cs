// Id and category constants that message and variable classes of this assembly name under older
// table names. Interface ids are those of Sally.InterfaceId; category values are the bits of
// Brimeto.Core.Variables.VariableCategory, as the sibling variables of each interface use them.

namespace Brimeto.Types
{
    /// <summary>
    /// Interface ids under the older table name. Pcs is the PCS service interface: its users are
    /// the PcsService messages and variables, whose siblings return 36.
    /// </summary>
    public enum TypeInterfaces : byte
    {
        Pcs = (byte)global::Brimeto.Sally.Sally.InterfaceId.PcsService,
    }
}

namespace Brimeto.Types.Brimeto
{
    /// <summary>
    /// Interface ids as read through Brimeto.Types.Brimeto.Interface.
    /// </summary>
    public enum Interface : byte
    {
        CameraS = (byte)global::Brimeto.Sally.Sally.InterfaceId.CameraS,
    }
}

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Variable categories under the older table name.
    /// </summary>
    public enum VariableCategory : ushort
    {
        Setup = (ushort)global::Brimeto.Core.Variables.VariableCategory.FactoryCalibration,
    }
}

namespace Brimeto.Types.Transport
{
    /// <summary>
    /// Variable category of the PCS servo filter settings (VertFilter uses 1).
    /// </summary>
    public enum NetMsgCategory : ushort
    {
        NetSil = (ushort)global::Brimeto.Core.Variables.VariableCategory.FactoryCalibration,
    }
}

namespace Brimeto.Sally
{
    /// <summary>
    /// Interface ids of the tracker interfaces.
    /// </summary>
    public enum Enum_InterfaceType : byte
    {
        Interface_Tracker = (byte)global::Brimeto.Sally.Sally.InterfaceId.Tracker,
        InterfaceType_TrackerService = (byte)global::Brimeto.Sally.Sally.InterfaceId.TrackerService,
    }
}

namespace Brimeto.Sally.CameraS
{
    /// <summary>
    /// Interface ids of the camera interfaces.
    /// </summary>
    public enum ExchangeInterfaces : byte
    {
        CamFunctionsInterfaceIf = (byte)global::Brimeto.Sally.Sally.InterfaceId.CameraS,
    }

    /// <summary>
    /// Variable categories of the camera variables (Package8 is the user calibration bit, as
    /// Var_UserCollimationCalibrationPano returns 8).
    /// </summary>
    public enum VariableCategories : ushort
    {
        Package8 = (ushort)global::Brimeto.Core.Variables.VariableCategory.UserCalibration,
    }
}

namespace Brimeto.Sally.ServoFocus
{
    /// <summary>
    /// Categories of the servo focus variables.
    /// </summary>
    public static class BaseConfigurationProperties
    {
        public enum CategoryValues : ushort
        {
            IOConfig = (ushort)global::Brimeto.Core.Variables.VariableCategory.FactoryCalibration,
            BasicConfiguration = (ushort)global::Brimeto.Core.Variables.VariableCategory.FactoryConfiguration,
            Internal = (ushort)global::Brimeto.Core.Variables.VariableCategory.FactoryConfiguration,
        }
    }
}

namespace Brimeto.Sally.Tracker
{
    /// <summary>
    /// Category of the tracker variables (CenterPixel and SfmDirection use 1).
    /// </summary>
    public enum Enum_VariableCategory_Tracker : ushort
    {
        Variable = (ushort)global::Brimeto.Core.Variables.VariableCategory.FactoryCalibration,
    }
}
