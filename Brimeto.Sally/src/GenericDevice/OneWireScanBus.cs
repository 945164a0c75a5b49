/*
 * Defines the OneWireScanBus exchange, function 1 on interface 42. The request has no payload, and
 * the response returns the one-wire addresses of every device found. These addresses are the same
 * kind of value that OneWireReadData_Request takes, and that HardwareCapabilityIdentifier stores.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.GenericDevice
{
  [Request()]
  public class OneWireScanBus_Request : DeviceRequest<OneWireScanBus_Request>
  {
    #region Properties
    [DefaultValue(false)]
    public override bool IsInternal => false;
    [Browsable(false)]
    public override byte Func_Id => Id;
    public const byte Id = 1;
    [Browsable(false)]
    public override string Func_Name => "OneWireScanBus";
    [Browsable(false)]
    public override byte Func_InterfaceId => 42;

    [Browsable(false)]
    public override TU16 DefaultTimeOut => (ushort)0; 
    #endregion

    #region Public Methods
    /// <summary>
    /// Writes nothing, so the request is sent as identifiers alone, and ParseBinaryStream reads
    /// nothing before marking success.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
      } catch (Exception) {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }

  [Response()]
  public class OneWireScanBus_Response : DeviceResponse<OneWireScanBus_Response>
  {
    #region Constructors

    /// <summary>
    /// An empty array is the default, so a response with no devices found still serializes.
    /// </summary>
    public OneWireScanBus_Response() : base()
    {
      addressArray = new TArray<OneWireAddress>();
    }

    public OneWireScanBus_Response(TArray<OneWireAddress> addressArray)
    {
      this.addressArray = addressArray;
    }


    #endregion

    #region Properties
    /// <summary>
    /// The field is a TArray while the property exposes a plain array, relying on conversions
    /// between the two; setting the property replaces the whole list.
    /// </summary>
    private TArray<OneWireAddress> addressArray;
    [System.ComponentModel.Description("Array of onewire id's for all found devices.")]
    public OneWireAddress[] AddressArray 
    {
      get { return addressArray; }
      set { addressArray = value; }
    }
    [DefaultValue(false)]
    public override bool IsInternal => false;
    [Browsable(false)]
    public override byte Func_Id => Id;
    public const byte Id = 1;
    [Browsable(false)]
    public override string Func_Name => "OneWireScanBus";
    [Browsable(false)]
    public override byte Func_InterfaceId => 42;

    [Browsable(false)]
    public override TU16 DefaultTimeOut => (ushort)0; 
    #endregion

    #region Public Methods
    /// <summary>
    /// The address array is the only payload, serialized as a single value.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
        addressArray.ToBinaryStream(writer);
      } catch (Exception) {
        throw;
      }
    }

    /// <summary>
    /// A failure while unpacking the array marks Parsed as Failed and rethrows; success is recorded
    /// only after the whole array is read.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Globals.UnPack(reader, out addressArray);
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }
}
