/*
 * Carries one flag that turns the stepper motor sensors on or off. That flag is the whole payload,
 * written by ToBinaryStream and read back by ParseBinaryStream. A failed read sets Parsed to Filed
 * and rethrows.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Request]
public class StepperMotorSensors_Request : DeviceRequest<StepperMotorSensors_Request>
{
    /// <summary>
    /// Function number 23, the same as StepperMotorSensors_Response.Id.
    /// </summary>
    public const byte Id = 23;

    private TBool onOff;


    /// <summary>
    /// onOff starts as a default TBool; the other constructor keeps whatever flag it is given.
    /// </summary>
    public StepperMotorSensors_Request()
        : base()
    {
        this.onOff = new TBool();
    }

    public StepperMotorSensors_Request(
        TBool onOff)
        : base()
    {
        this.onOff = onOff;
    }


    [Description("True if the sensors should be on.")]
    public TBool OnOff
    {
        get { return this.onOff; }
        set { this.onOff = value; }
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


    /// <summary>
    /// The flag is the only item in the payload, so the request's byte length is that of one TBool.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {

            //start of parsing
            
            onOff.ToBinaryStream(writer);
            //end of parsing
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// Reads only the flag and ignores count, so a longer payload leaves its extra bytes in the
    /// reader.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            //start of parsing

            Globals.UnPack<TBool>(reader, out onOff);
            //end of parsing
            
            this.Parsed = ParsedStatus.Complete;
        }
        catch (Exception ex)
        {
            // Set before rethrowing; onOff keeps its earlier value if the read did not complete.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
