using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
  /// <summary>
  /// Reply to SetUserCollCorr_Request. It has no fields, and its Id, name and interface match the
  /// request's.
  /// </summary>
  [Response()]
  public class SetUserCollCorr_Response:DeviceResponse<SetUserCollCorr_Response>
  {
    public const byte Id = 8;


    /// <summary>
    /// Default constructor
    /// </summary>
    public SetUserCollCorr_Response()
    {
    }

    /// <summary>
    /// Returns false
    /// </summary>
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get { return false; }
    }

    /// <summary>
    /// The current HELIOS function ID
    /// </summary>
    [Browsable(false)]
    public override byte Func_Id
    {
      get { return SetUserCollCorr_Response.Id; }
    }

    /// <summary>
    /// The current HELIOS function name
    /// </summary>
    [Browsable(false)]
    public override string Func_Name
    {
      get { return "SetUserCollCorr"; }
    }

    /// <summary>
    /// The current HELIOS interface ID
    /// </summary>
    [Browsable(false)]
    public override byte Func_InterfaceId
    {
      get { return 3; }
    }

    /// <summary>
    /// The default time out for this function
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
      get { return new TU16(); }
    }

    /// <summary>
    /// Pack the Request from the specified BinaryWriter
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      // Nothing is written because the reply has no payload. ParseBinaryStream likewise consumes
      // no bytes.
      try
      {
      }
      catch (Exception)
      {
        throw;
      }
    }
    /// <summary>
    /// Parse the Request from the specified BinaryReader
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Marked as parsed without reading anything from the reader.
        this.Parsed = ParsedStatus.Parsing;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }}
