/*
 * Represents the reply to StepperMotorOff, which has no payload. Nothing is written or read, and
 * the overrides report Id 22, the function name and interface 45, matching
 * StepperMotorOff_Request.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Response]
public class StepperMotorOff_Response : DeviceResponse<StepperMotorOff_Response>
{
    /// <summary>
    /// Matches StepperMotorOff_Request.Id; Func_Id returns it.
    /// </summary>
    public const byte Id = 22;

    public StepperMotorOff_Response()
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
        get { return "StepperMotorOff"; }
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
    /// Consumes no bytes and ignores count, so a reply of any length parses as Complete.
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
            // Set before rethrowing so a caller catching the exception still sees the failed
            // status.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
