using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.Pcs
{
  /// <summary>
  /// Request that sets the horizontal and vertical user collimation corrections. It shares function
  /// Id 8, the name and interface 3 with SetUserCollCorr_Response, so those values must change
  /// together.
  /// </summary>
  [Request()]
  public class SetUserCollCorr_Request:DeviceRequest<SetUserCollCorr_Request>
  {
    public const byte Id = 8;
    private TD64 horCorr;
    private TD64 vertCorr;

    /// <summary>
    /// Default constructor
    /// </summary>
    public SetUserCollCorr_Request()
    {
			horCorr = new TD64();
			vertCorr = new TD64();
    }

    /// <summary>
    /// Full fields constructor
    /// </summary>
    public SetUserCollCorr_Request(TD64 horCorr, TD64 vertCorr)
    {
      this.horCorr = horCorr;
      this.vertCorr = vertCorr;
    }
    /// <summary>
    /// The horizontal user collimation correction
    /// </summary>
    [Description("The horizontal user collimation correction")]
    public TD64 HorCorr
    {
			get { return horCorr; }
			set { horCorr = value; }
    }
    /// <summary>
    /// The vertical user collimation correction
    /// </summary>
    [Description("The vertical user collimation correction")]
    public TD64 VertCorr
    {
			get { return vertCorr; }
			set { vertCorr = value; }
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
      get { return SetUserCollCorr_Request.Id; }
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
      try
      {
        // The write order is the wire layout: horizontal first, then vertical. ParseBinaryStream
        // must read in exactly this order.
        horCorr.ToBinaryStream(writer);
        vertCorr.ToBinaryStream(writer);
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
				// Read in the same order ToBinaryStream writes. Swapping these lines would
				// silently exchange the two corrections.
				Globals.UnPack(reader, out horCorr);
				Globals.UnPack(reader, out vertCorr);
        // The status is set only after both fields are read, so a read that throws partway leaves
        // Failed, not Parsing.
        this.Parsed = ParsedStatus.Parsing;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
