/*
 * Represents the reply to GetFlipArmDirection, which holds no payload. Serializing writes nothing
 * and parsing reads nothing, and the overrides give Id 27, the function name and interface 45, the
 * same as GetFlipArmDirection_Request.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Description("Start a check to determine the direction of the fliparm.")]
[Response]
public class GetFlipArmDirection_Response : DeviceResponse<GetFlipArmDirection_Response>
{
    /// <summary>
    /// Matches GetFlipArmDirection_Request.Id and is what Func_Id returns, so both messages report
    /// one function number.
    /// </summary>
    public const byte Id = 27;

    public GetFlipArmDirection_Response()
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
    /// Consumes no bytes and ignores count, so a reply of any length parses as Complete and the
    /// reader position is untouched.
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
            // Recorded before rethrowing so the failure stays visible on the object after the
            // exception leaves.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
