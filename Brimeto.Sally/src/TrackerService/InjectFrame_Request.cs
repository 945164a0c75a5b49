/*
 * Holds the settings for injecting a virtual target into the tracker camera frame and turns them
 * into bytes and back. ToBinaryStream writes the eleven fields in declaration order and
 * ParseBinaryStream reads them in that same order, so the two method bodies together define the
 * wire layout and must change together. Ten fields serialize themselves through their own
 * ToBinaryStream and Globals.UnPack, while the FrameInjectionType enum goes through
 * CalrivoSerializeRoot. A failed read sets Parsed to Filed and rethrows.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Description("Inject a virtual target into the framebuffer of the tracker camera sensor")]
[Request]
public class InjectFrame_Request : DeviceRequest<InjectFrame_Request>
{
    /// <summary>
    /// Function number 28, returned by Func_Id.
    /// </summary>
    public const byte Id = 28;

    /// <summary>
    /// Signed, so the offset can lie on either side of the center column; the row offset below
    /// works the same way.
    /// </summary>
    private TS32 xrelativeSensorCenter;

    private TS32 yrelativeSensorCenter;

    private TU32 luminance;

    /// <summary>
    /// Sensor center in pixels, kept apart from the relative offsets above and written after
    /// luminance.
    /// </summary>
    private TD32 xsensorCenter;

    private TD32 ysensorCenter;

    private TU32 width;

    private TU32 height;

    private TBool isActive;

    private TU8 noiseLevel;

    /// <summary>
    /// The default constructor starts this flag at true, unlike isActive, which starts as a default
    /// TBool.
    /// </summary>
    private TBool supressionParamAuto;

    /// <summary>
    /// The only enum field, so it is serialized through CalrivoSerializeRoot instead of its own
    /// method.
    /// </summary>
    private FrameInjectionType injectionType;


    /// <summary>
    /// Gives every wrapper field its own new instance so a fresh request can be serialized at once
    /// with no field left unset; injectionType starts at enum value 0.
    /// </summary>
    public InjectFrame_Request()
        : base()
    {
        this.xrelativeSensorCenter = new TS32();
        this.yrelativeSensorCenter = new TS32();
        this.luminance = new TU32();
        this.xsensorCenter = new TD32();
        this.ysensorCenter = new TD32();
        this.width = new TU32();
        this.height = new TU32();
        this.isActive = new TBool();
        this.noiseLevel = new TU8();
        this.supressionParamAuto = new TBool(true);
        this.injectionType = 0;
    }

    /// <summary>
    /// Stores the arguments as given with no range checks, so for example a luminance of 300 is
    /// kept and written even though the description names 0..255.
    /// </summary>
    public InjectFrame_Request(
        TS32 xrelativeSensorCenter, 
        TS32 yrelativeSensorCenter, 
        TU32 luminance, 
        TD32 xsensorCenter, 
        TD32 ysensorCenter, 
        TU32 width, 
        TU32 height, 
        TBool isActive, 
        TU8 noiseLevel, 
        TBool supressionParamAuto, 
        FrameInjectionType injectionType)
        : base()
    {
        this.xrelativeSensorCenter = xrelativeSensorCenter;
        this.yrelativeSensorCenter = yrelativeSensorCenter;
        this.luminance = luminance;
        this.xsensorCenter = xsensorCenter;
        this.ysensorCenter = ysensorCenter;
        this.width = width;
        this.height = height;
        this.isActive = isActive;
        this.noiseLevel = noiseLevel;
        this.supressionParamAuto = supressionParamAuto;
        this.injectionType = injectionType;
    }


    [Description("Column position of virtual target expressed as number of pixels from center (in 752x480 system)")]
    public TS32 XrelativeSensorCenter
    {
        get { return this.xrelativeSensorCenter; }
        set { this.xrelativeSensorCenter = value; }
    }

    [Description("Row position of virtual target expressed as number of pixels from center (in 752x480 system)")]
    public TS32 YrelativeSensorCenter
    {
        get { return this.yrelativeSensorCenter; }
        set { this.yrelativeSensorCenter = value; }
    }

    [Description("Luminance value (0..255)")]
    public TU32 Luminance
    {
        get { return this.luminance; }
        set { this.luminance = value; }
    }

    [Description("Column position for center pixel of sensor expressed in pixels (in 752x480 system)")]
    public TD32 XsensorCenter
    {
        get { return this.xsensorCenter; }
        set { this.xsensorCenter = value; }
    }

    [Description("Row position for center pixel of sensor expressed in pixels (in 752x480 system)")]
    public TD32 YsensorCenter
    {
        get { return this.ysensorCenter; }
        set { this.ysensorCenter = value; }
    }

    [Description("Pixel width of target to inject")]
    public TU32 Width
    {
        get { return this.width; }
        set { this.width = value; }
    }

    [Description("Pixel height of target to inject")]
    public TU32 Height
    {
        get { return this.height; }
        set { this.height = value; }
    }

    [Description("Possible to turn on or off virtual target")]
    public TBool IsActive
    {
        get { return this.isActive; }
        set { this.isActive = value; }
    }

    [Description("Determines how much brighter the off frame must be (in relation to the on frame) in order for target to be filtered out as a reflex")]
    public TU8 NoiseLevel
    {
        get { return this.noiseLevel; }
        set { this.noiseLevel = value; }
    }

    [Description("Automatically calculate and adjust reflex window width and height parameters for reflex supression")]
    public TBool SupressionParamAuto
    {
        get { return this.supressionParamAuto; }
        set { this.supressionParamAuto = value; }
    }

    [Description("Please look at description for FrameInjection type")]
    public FrameInjectionType InjectionType
    {
        get { return this.injectionType; }
        set { this.injectionType = value; }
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
        get { return "InjectFrame"; }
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
    /// Byte layout follows this order: relative X, relative Y, luminance, sensor center X and Y,
    /// width, height, active flag, noise level, suppression flag, then injection type. Reordering
    /// or adding a field means changing ParseBinaryStream in exactly the same way.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {

            //start of parsing
            xrelativeSensorCenter.ToBinaryStream(writer);
            
            yrelativeSensorCenter.ToBinaryStream(writer);
            
            luminance.ToBinaryStream(writer);
            
            xsensorCenter.ToBinaryStream(writer);
            
            ysensorCenter.ToBinaryStream(writer);
            
            width.ToBinaryStream(writer);
            
            height.ToBinaryStream(writer);
            
            isActive.ToBinaryStream(writer);
            
            noiseLevel.ToBinaryStream(writer);
            
            supressionParamAuto.ToBinaryStream(writer);
            
            // Last item on the wire; how many bytes it takes is decided by WriteEnum for
            // FrameInjectionType.
            CalrivoSerializeRoot.WriteEnum<FrameInjectionType>(this.injectionType, writer);
            //end of parsing
        }
        catch (Exception ex)
        {
            // Rethrows unchanged; bytes written before the failure remain in the writer.
            throw;
        }
    }

    /// <summary>
    /// Ignores count and reads exactly the fixed sequence that ToBinaryStream writes; any bytes
    /// after the enum are left unread for the caller.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            //start of parsing

            Globals.UnPack<TS32>(reader, out xrelativeSensorCenter);
            
            Globals.UnPack<TS32>(reader, out yrelativeSensorCenter);
            
            Globals.UnPack<TU32>(reader, out luminance);
            
            Globals.UnPack<TD32>(reader, out xsensorCenter);
            
            Globals.UnPack<TD32>(reader, out ysensorCenter);
            
            Globals.UnPack<TU32>(reader, out width);
            
            Globals.UnPack<TU32>(reader, out height);
            
            Globals.UnPack<TBool>(reader, out isActive);
            
            Globals.UnPack<TU8>(reader, out noiseLevel);
            
            Globals.UnPack<TBool>(reader, out supressionParamAuto);
            
            // Read last, mirroring the write order; the result of ReadEnum is cast back to
            // FrameInjectionType.
            this.injectionType = (FrameInjectionType)CalrivoSerializeRoot.ReadEnum<FrameInjectionType>(reader);
            //end of parsing
            
            this.Parsed = ParsedStatus.Complete;
        }
        catch (Exception ex)
        {
            // Fields read before the failing step keep their new values while later ones keep
            // their old ones, so a Filed request can hold a mix of both.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
