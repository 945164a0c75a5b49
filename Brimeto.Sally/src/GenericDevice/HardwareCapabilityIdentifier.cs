/*
 * Identifies one hardware capability by a capability id together with the one-wire address of the
 * part that provides it. CalibratedVariable holds a list of these. The capability id is written
 * first and the address second, ParseBinaryStream reads them in that order, and equality compares
 * both values.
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
  public class HardwareCapabilityIdentifier : DeviceValueType
  {
    #region Constructors
    /// <summary>
    /// Both fields start as fresh empty values, so a default instance can be serialized or compared
    /// without a null field.
    /// </summary>
    public HardwareCapabilityIdentifier()
    {
      capabilityId = new TU16();
      oneWireAddress = new OneWireAddress();
    }

    public HardwareCapabilityIdentifier(TU16 capabilityId 
                                       ,OneWireAddress oneWireAddress)
    {
      this.capabilityId = capabilityId;
      this.oneWireAddress = oneWireAddress;
    }

    #endregion

    #region Properties
    private TU16 capabilityId;
    [System.ComponentModel.Description("The hardware capability identifier.")]
    public TU16 CapabilityId {
      get { return capabilityId; }
      set { capabilityId = value; }
    }
    private OneWireAddress oneWireAddress;
    [System.ComponentModel.Description("The one wire address of the hardware capability.")]
    public OneWireAddress OneWireAddress {
      get { return oneWireAddress; }
      set { oneWireAddress = value; }
    }
    #endregion

    #region Public Methods
    public override ushort Type_Id => TypeId;
    /// <summary>
    /// Reported through Type_Id; it differs from the type ids of OneWireData and
    /// CalibratedVariable.
    /// </summary>
    public const ushort TypeId = 10755;

    public override int GetHashCode() => 0;

    /// <summary>
    /// Two identifiers are equal only when both are exactly this type and both the capability id
    /// and the address match; other types fall back to the base Equals.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null) return false;
      if (obj.GetType() == typeof(HardwareCapabilityIdentifier)) {
        HardwareCapabilityIdentifier rhs = (HardwareCapabilityIdentifier)obj;
        if (!capabilityId.Equals(rhs.capabilityId)) return false;
        if (!oneWireAddress.Equals(rhs.oneWireAddress)) return false;
        return true;
      } else {
        return base.Equals(obj);
      }
    }

    /// <summary>
    /// A null a equals only a null b; otherwise a.Equals(b) decides, and that returns false for a
    /// null b.
    /// </summary>
    public static bool operator ==(HardwareCapabilityIdentifier a, HardwareCapabilityIdentifier b)
    {
      // If both are null, return true.
      if ((object)a == null && (object)b == null) return true;
      // If one is null, but not both, return false.
      if ((object)a == null) return false;
      return a.Equals(b);
    }

    public static bool operator !=(HardwareCapabilityIdentifier a, HardwareCapabilityIdentifier b) => !(a == b);

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
        capabilityId.ToBinaryStream(writer);
        oneWireAddress.ToBinaryStream(writer);
      } catch (Exception) {
        throw;
      }
    }

    /// <summary>
    /// Parsed turns to Success only once both fields are unpacked; a failure in either marks it
    /// Failed and rethrows, with capabilityId possibly already replaced.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Globals.UnPack(reader, out capabilityId);
        Globals.UnPack(reader, out oneWireAddress);
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }
}
