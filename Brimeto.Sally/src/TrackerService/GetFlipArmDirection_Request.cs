/*
 * Represents the GetFlipArmDirection request, which carries no payload. ToBinaryStream writes no
 * bytes, and ParseBinaryStream reads none and only marks the message parsed. The overrides report
 * Id 27, the function name and interface 45, which GetFlipArmDirection_Response reports as well.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Request]
[Description("Start a check to determine the direction of the fliparm.")]
public class GetFlipArmDirection_Request : DeviceRequest<GetFlipArmDirection_Request>
{
    /// <summary>
    /// Same value as GetFlipArmDirection_Response.Id, and Func_Id returns it, so a request and its
    /// reply carry one function number.
    /// </summary>
    public const byte Id = 27;


    public GetFlipArmDirection_Request()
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
        get { return "GetFlipArmDirection"; }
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
    /// Reads nothing whatever count says, so the reader stays where it was; success only sets
    /// Parsed to Complete.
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
            // Set before rethrowing so a caller that catches the exception can still see the
            // failed status on the object.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
