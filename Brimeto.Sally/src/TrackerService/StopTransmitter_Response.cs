/*
 * Represents the StopTransmitter reply, which carries no payload. ToBinaryStream writes no bytes
 * and ParseBinaryStream reads none, and the overrides report Id 21, the function name
 * StopTransmitter and interface 45.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Response]
public class StopTransmitter_Response : DeviceResponse<StopTransmitter_Response>
{
    /// <summary>
    /// Function number 21, returned by Func_Id and used with the name StopTransmitter.
    /// </summary>
    public const byte Id = 21;

    public StopTransmitter_Response()
        : base()
    {

    }


    [DefaultValue(false)]
    public override bool IsInternal
    {
        get { return false; }
    }

    [Browsable(false)]
    public override byte Func_Id
    {
        get { return Id; }
    }

    [Browsable(false)]
    public override string Func_Name
    {
        get { return "StopTransmitter"; }
    }

    [Browsable(false)]
    public override byte Func_InterfaceId
    {
        get { return 45; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut
    {
        get { return 0; }
    }


    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {

            //start of parsing
            
            //end of parsing
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// Reads nothing whatever count says, so the reader is untouched and success only sets Parsed
    /// to Complete.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            //start of parsing

            //end of parsing
            
            this.Parsed = ParsedStatus.Complete;
        }
        catch (Exception ex)
        {
            // Set before rethrowing so a caller catching the exception can still see the failed
            // status.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
