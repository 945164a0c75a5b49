/*
 * Carries a camera mode change made of frame size, shutter time and gain, and serializes these
 * three values in that order. ParseBinaryStream reads them back in the same order, so the two
 * method bodies define one layout. The frame size enum goes through CalrivoSerializeRoot, while
 * shutter and gain serialize themselves.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Request]
public class SetCameraMode_Request : DeviceRequest<SetCameraMode_Request>
{
    /// <summary>
    /// Function number 25, the same as SetCameraMode_Response.Id.
    /// </summary>
    public const byte Id = 25;

    private FrameSize frameSize;

    private TU8 shutter;

    /// <summary>
    /// Signed 16-bit, so the -1 attenuation setting fits beside the 16..64 range from the
    /// description; neither value range is checked in this class.
    /// </summary>
    private TS16 gain;


    /// <summary>
    /// Frame size starts at enum value 0, and shutter and gain start as fresh default instances.
    /// </summary>
    public SetCameraMode_Request()
        : base()
    {
        this.frameSize = 0;
        this.shutter = new TU8();
        this.gain = new TS16();
    }

    /// <summary>
    /// Keeps the three values exactly as passed; nothing here limits shutter or gain.
    /// </summary>
    public SetCameraMode_Request(
        FrameSize frameSize, 
        TU8 shutter, 
        TS16 gain)
        : base()
    {
        this.frameSize = frameSize;
        this.shutter = shutter;
        this.gain = gain;
    }


    [Description(null)]
    public FrameSize FrameSize
    {
        get { return this.frameSize; }
        set { this.frameSize = value; }
    }

    [Description("Shutter time in rows.")]
    public TU8 Shutter
    {
        get { return this.shutter; }
        set { this.shutter = value; }
    }

    [Description("-1 for attenuation, else 16-64 for 1x to 4x.")]
    public TS16 Gain
    {
        get { return this.gain; }
        set { this.gain = value; }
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


    /// <summary>
    /// Layout is frame size enum, then shutter, then gain; ParseBinaryStream must read in the same
    /// order or every later value shifts.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {

            //start of parsing
            CalrivoSerializeRoot.WriteEnum<FrameSize>(this.frameSize, writer);
            
            shutter.ToBinaryStream(writer);
            
            gain.ToBinaryStream(writer);
            //end of parsing
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// count is not used; exactly three values are read, and bytes beyond gain stay in the reader.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            //start of parsing

            this.frameSize = (FrameSize)CalrivoSerializeRoot.ReadEnum<FrameSize>(reader);
            
            Globals.UnPack<TU8>(reader, out shutter);
            
            Globals.UnPack<TS16>(reader, out gain);
            //end of parsing
            
            this.Parsed = ParsedStatus.Complete;
        }
        catch (Exception ex)
        {
            // Values read before the failure keep their new contents when the status turns to
            // Filed.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
