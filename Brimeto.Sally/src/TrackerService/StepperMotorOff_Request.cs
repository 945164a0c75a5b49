/*
 * Represents the StepperMotorOff request, a command with no parameters. ToBinaryStream writes no
 * bytes, ParseBinaryStream reads none, and the overrides give Id 22, the function name and
 * interface 45, shared with StepperMotorOff_Response.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Request]
public class StepperMotorOff_Request : DeviceRequest<StepperMotorOff_Request>
{
    /// <summary>
    /// Function number 22, the same as StepperMotorOff_Response.Id.
    /// </summary>
    public const byte Id = 22;

    public StepperMotorOff_Request()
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
    /// Reads nothing whatever count says, leaving the reader where it was, then marks the request
    /// Complete.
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
            // Recorded before rethrowing so the failed state stays on the object.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
