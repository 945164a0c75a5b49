/*
 * Defines the OneWireReadData exchange, function 2 on interface 42. The request carries the
 * one-wire address of the part to read, and the response returns that part's OneWireData record.
 * Each class serializes its single payload field and parses it back with Globals.UnPack, marking
 * Parsed as Success or, on an exception, Failed before rethrowing.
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
  public class OneWireReadData_Request : DeviceRequest<OneWireReadData_Request>
  {
    #region Constructors

    /// <summary>
    /// Starts with an empty address so the request can be serialized even before one is assigned.
    /// </summary>
    public OneWireReadData_Request() : base()
    {
      oneWireAddress = new OneWireAddress();
    }

    public OneWireReadData_Request(OneWireAddress oneWireAddress)
    {
      this.oneWireAddress = oneWireAddress;
    }


    #endregion

    #region Properties
    private OneWireAddress oneWireAddress;
    [System.ComponentModel.Description(null)]
    public OneWireAddress OneWireAddress 
    {
      get { return oneWireAddress; }
      set { oneWireAddress = value; }
    }
    [DefaultValue(false)]
    public override bool IsInternal => false;
    [Browsable(false)]
    public override byte Func_Id => Id;
    public const byte Id = 2;
    [Browsable(false)]
    public override string Func_Name => "OneWireReadData";
    [Browsable(false)]
    public override byte Func_InterfaceId => 42;

    [Browsable(false)]
    public override TU16 DefaultTimeOut => (ushort)0; 
    #endregion

    #region Public Methods
    /// <summary>
    /// The wire payload is only the address; the request identifiers are not written here.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
        oneWireAddress.ToBinaryStream(writer);
      } catch (Exception) {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Globals.UnPack(reader, out oneWireAddress);
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }

  /// <summary>
  /// Reply to OneWireReadData_Request, sharing its function id, name and interface id.
  /// </summary>
  [Response()]
  public class OneWireReadData_Response : DeviceResponse<OneWireReadData_Response>
  {
    #region Constructors

    public OneWireReadData_Response() : base()
    {
      // A fresh OneWireData carries its own defaults: zeros and dashes rather than a null record.
      data = new OneWireData();
    }

    public OneWireReadData_Response(OneWireData data)
    {
      this.data = data;
    }


    #endregion

    #region Properties
    private OneWireData data;
    [System.ComponentModel.Description("Generic data found in all Sally ROMs.")]
    public OneWireData Data 
    {
      get { return data; }
      set { data = value; }
    }
    [DefaultValue(false)]
    public override bool IsInternal => false;
    [Browsable(false)]
    public override byte Func_Id => Id;
    public const byte Id = 2;
    [Browsable(false)]
    public override string Func_Name => "OneWireReadData";
    [Browsable(false)]
    public override byte Func_InterfaceId => 42;

    [Browsable(false)]
    public override TU16 DefaultTimeOut => (ushort)0; 
    #endregion

    #region Public Methods
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try {
        data.ToBinaryStream(writer);
      } catch (Exception) {
        throw;
      }
    }

    /// <summary>
    /// The whole record is unpacked as one value, so its fields arrive in the order OneWireData
    /// writes them; a failure marks Parsed as Failed and rethrows.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try {
        Globals.UnPack(reader, out data);
        Parsed = ParsedStatus.Success;
      } catch (Exception) {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
  }
}
