/*
 * Represents the reply to StepperMotorSensors, which has no payload. Serializing writes nothing
 * and parsing reads nothing, and the overrides give Id 23, the function name and interface 45,
 * matching StepperMotorSensors_Request.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Response]
public class StepperMotorSensors_Response : DeviceResponse<StepperMotorSensors_Response>
{
    /// <summary>
    /// Matches StepperMotorSensors_Request.Id; Func_Id returns it.
    /// </summary>
    public const byte Id = 23;

    public StepperMotorSensors_Response()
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
        get { return "StepperMotorSensors"; }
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
    /// No bytes are consumed and count is ignored, so every reply length ends as Complete.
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
            // Recorded before rethrowing so the failure stays visible on the object.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
