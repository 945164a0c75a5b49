/*
 * Holds one calibration record: the id of the calibrated variable, when it was calibrated and
 * which hardware capabilities the value affects. ToBinaryStream writes the three fields and
 * ParseBinaryStream reads them back in one fixed order, so the two methods must list them
 * identically. Equality compares field values, and the == and != operators route through Equals.
 */
using System;
using System.IO;
using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.GenericDevice
{
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  [Data()]
  public class CalibratedVariable : DeviceValueType
  {
    #region Constructors
    /// <summary>
    /// Gives every field a fresh empty value so that serializing or comparing a default instance
    /// does not call a method on a null field.
    /// </summary>
    public CalibratedVariable()
    {
      variableId = new TU16();
      calibrationTime = new TSyncTime();
      hardwareCapabilityList = new TArray<HardwareCapabilityIdentifier>();
    }

    public CalibratedVariable(TU16 variableId 
                             ,TSyncTime calibrationTime 
                             ,TArray<HardwareCapabilityIdentifier> hardwareCapabilityList)
    {
      this.variableId = variableId;
      this.calibrationTime = calibrationTime;
      this.hardwareCapabilityList = hardwareCapabilityList;
    }

    #endregion

    #region Properties
    private TU16 variableId;
    [System.ComponentModel.Description("The id of the variable that has been calibrated.")]
    public TU16 VariableId {
      get { return variableId; }
      set { variableId = value; }
    }
    private TSyncTime calibrationTime;
    [System.ComponentModel.Description("The date and time of the calibration.")]
    public TSyncTime CalibrationTime {
      get { return calibrationTime; }
      set { calibrationTime = value; }
    }
    private TArray<HardwareCapabilityIdentifier> hardwareCapabilityList;
    [System.ComponentModel.Description("The list of hardware capabilities that is affected by the calibration value.")]
    public HardwareCapabilityIdentifier[] HardwareCapabilityList {
      get { return hardwareCapabilityList; }
      set { hardwareCapabilityList = value; }
    }
    #endregion

    #region Public Methods
    public override ushort Type_Id => TypeId;
    public const ushort TypeId = 10756;

    public override int GetHashCode() => 0;

    /// <summary>
    /// Only an object whose runtime type is exactly CalibratedVariable is compared field by field,
    /// stopping at the first mismatch; any other type, a subclass included, goes to the base
    /// Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      if (obj.GetType() == typeof(CalibratedVariable)) {
        CalibratedVariable rhs = (CalibratedVariable)obj;
        if (!variableId.Equals(rhs.variableId)) return false;
        if (!calibrationTime.Equals(rhs.calibrationTime)) return false;
        if (!hardwareCapabilityList.Equals(rhs.hardwareCapabilityList)) return false;
        return true;
      } else {
        return base.Equals(obj);
      }
    }

    /// <summary>
    /// With a non-null a the answer comes from a.Equals(b), which returns false for a null b, so
    /// comparing an instance with null gives false either way round.
    /// </summary>
    public static bool operator ==(CalibratedVariable a, CalibratedVariable b)
    {
      // If both are null, return true.
      if ((object)a == null && (object)b == null) return true;
      // If one is null, but not both, return false.
      if ((object)a == null) return false;
      return a.Equals(b);
    }

    public static bool operator !=(CalibratedVariable a, CalibratedVariable b) => !(a == b);

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
        variableId.ToBinaryStream(writer);
        calibrationTime.ToBinaryStream(writer);
        hardwareCapabilityList.ToBinaryStream(writer);
      } catch (Exception) {
        throw;
      }
    }

    /// <summary>
    /// Parsed becomes Success only after all three fields are unpacked; if one throws, the fields
    /// unpacked before it keep their new values, Parsed is set to Failed and the exception
    /// propagates.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Globals.UnPack(reader, out variableId);
        Globals.UnPack(reader, out calibrationTime);
        Globals.UnPack(reader, out hardwareCapabilityList);
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }
}
