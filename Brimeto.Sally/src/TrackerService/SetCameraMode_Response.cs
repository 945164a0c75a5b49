/*
 * Represents the reply to SetCameraMode, which has no payload. Nothing is written or read, and the
 * overrides give the same Id 25, function name and interface 45 as SetCameraMode_Request.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Response]
public class SetCameraMode_Response : DeviceResponse<SetCameraMode_Response>
{
    /// <summary>
    /// Matches SetCameraMode_Request.Id; Func_Id returns it.
    /// </summary>
    public const byte Id = 25;

    public SetCameraMode_Response()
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
        get { return "SetCameraMode"; }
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
    /// A reply of any length parses as Complete, since no bytes are consumed and count is ignored.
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
