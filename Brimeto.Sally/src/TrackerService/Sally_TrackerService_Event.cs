/*
 * Defines eight device event messages that the rest of the program reads from and writes to binary
 * streams. Each class holds typed fields and writes them to a BinaryWriter in a fixed order.
 * ParseBinaryStream reads them back with UnPack in that same order, then sets Parsed to Yes, or to
 * Error before rethrowing if a read fails. Every class also reports a numeric function id equal to
 * its Id constant, a function name, interface id 45, and IsInternal false. The byte layout of each
 * message is nothing more than the order of its write and read calls, so the two methods must
 * change together.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Sally.TrackerService
{
  /// <summary>
  /// Carries the exposure settings and image brightness figures for one frame size, with a frame
  /// size enum followed by eight single-byte values on the wire.
  /// </summary>
  [DeviceEvent]
  public class ExposureControl_Event : DeviceEventFromServer<ExposureControl_Event>
  {
    /// <summary>
    /// Must stay equal to the value returned by Func_Id, since both identify this event among the
    /// other events of interface 45.
    /// </summary>
    public const byte Id = 3;

    /// <summary>
    /// Gives every property a fresh default instance so that ToBinaryStream can be called on a new
    /// event without any property being null; FrameSize gets the enum's default value.
    /// </summary>
    public ExposureControl_Event()
    {
      FrameSize = new FrameSize();
      Shutter = new TU8();
      Gain = new TU8();
      Threshold = new TU8();
      MaxPixelLuminence = new TU8();
      MinPixelLuminence = new TU8();
      MeanImageLuminence = new TU8();
      UpperLuminence = new TU8();
      LowerLuminence = new TU8();
    }
    
    /// <summary>
    /// Stores the given objects as they are, without validation, so any argument left null is not
    /// replaced by a default.
    /// </summary>
    public ExposureControl_Event(FrameSize frameSize, TU8 shutter, TU8 gain, TU8 threshold, TU8 maxPixelLuminence, TU8 minPixelLuminence, TU8 meanImageLuminence, TU8 upperLuminence, TU8 lowerLuminence)
    {
      FrameSize = frameSize;
      Shutter = shutter;
      Gain = gain;
      Threshold = threshold;
      MaxPixelLuminence = maxPixelLuminence;
      MinPixelLuminence = minPixelLuminence;
      MeanImageLuminence = meanImageLuminence;
      UpperLuminence = upperLuminence;
      LowerLuminence = lowerLuminence;
    }
    
    private FrameSize frameSize;
    [Description(null)]  
    public FrameSize FrameSize
    {
      get { return frameSize; }
      set { frameSize = value; }
    }

    private TU8 shutter;
    [Description(null)]  
    public TU8 Shutter
    {
      get { return shutter; }
      set { shutter = value; }
    }

    private TU8 gain;
    [Description(null)]  
    public TU8 Gain
    {
      get { return gain; }
      set { gain = value; }
    }

    private TU8 threshold;
    [Description(null)]  
    public TU8 Threshold
    {
      get { return threshold; }
      set { threshold = value; }
    }

    private TU8 maxPixelLuminence;
    [Description(null)]  
    public TU8 MaxPixelLuminence
    {
      get { return maxPixelLuminence; }
      set { maxPixelLuminence = value; }
    }

    private TU8 minPixelLuminence;
    [Description(null)]  
    public TU8 MinPixelLuminence
    {
      get { return minPixelLuminence; }
      set { minPixelLuminence = value; }
    }

    private TU8 meanImageLuminence;
    [Description(null)]  
    public TU8 MeanImageLuminence
    {
      get { return meanImageLuminence; }
      set { meanImageLuminence = value; }
    }

    private TU8 upperLuminence;
    [Description(null)]  
    public TU8 UpperLuminence
    {
      get { return upperLuminence; }
      set { upperLuminence = value; }
    }

    private TU8 lowerLuminence;
    [Description(null)]  
    public TU8 LowerLuminence
    {
      get { return lowerLuminence; }
      set { lowerLuminence = value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      // Ids run from 3 to 10 over the eight events in this file; a new event needs an id that no
      // other event of interface 45 uses.
      get { return 3; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      // Every event in this file returns false here.
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "ExposureControl"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      // All eight events here share this interface id and differ only by Func_Id.
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        // The frame size goes first, through the enum helper rather than a ToBinaryStream call of
        // its own, and ParseBinaryStream reads it first with the matching ReadEnum.
        CalrivoSerializeRoot.WriteEnum<FrameSize>(frameSize, writer);
        Shutter.ToBinaryStream(writer);
        Gain.ToBinaryStream(writer);
        Threshold.ToBinaryStream(writer);
        MaxPixelLuminence.ToBinaryStream(writer);
        MinPixelLuminence.ToBinaryStream(writer);
        MeanImageLuminence.ToBinaryStream(writer);
        UpperLuminence.ToBinaryStream(writer);
        LowerLuminence.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// The count argument is not consulted; the number of bytes consumed follows entirely from the
    /// field types read below.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // The out arguments write straight into the backing fields, bypassing the property
        // setters.
        frameSize = (FrameSize)CalrivoSerializeRoot.ReadEnum<FrameSize>(reader);
        reader.UnPack(out shutter);
        reader.UnPack(out gain);
        reader.UnPack(out threshold);
        reader.UnPack(out maxPixelLuminence);
        reader.UnPack(out minPixelLuminence);
        reader.UnPack(out meanImageLuminence);
        reader.UnPack(out upperLuminence);
        reader.UnPack(out lowerLuminence);
        
        // Reached only if all nine reads succeed.
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        // Fields read before the failing UnPack keep their new values, so the object may be partly
        // updated; Error marks that state before the exception goes on to the caller.
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Carries one measurement: a sync time stamp, the frame size and exposure settings in use, and a
  /// variable-length list of centroids.
  /// </summary>
  [DeviceEvent]
  public class Measure_Event : DeviceEventFromServer<Measure_Event>
  {
    public const byte Id = 4;

    public Measure_Event()
    {
      TimeStamp = new TSyncTime();
      FrameSize = new FrameSize();
      Shutter = new TU8();
      Gain = new TU8();
      Threshold = new TU8();
      // The backing field is set directly here, as in the other constructor, instead of through
      // the Centroid[] property and its conversion.
      centroids = new TArray<Centroid>();
    }
    
    /// <summary>
    /// The array is stored as the given TArray without going through the Centroids property.
    /// </summary>
    public Measure_Event(TSyncTime timeStamp, FrameSize frameSize, TU8 shutter, TU8 gain, TU8 threshold, TArray<Centroid> centroids)
    {
      TimeStamp = timeStamp;
      FrameSize = frameSize;
      Shutter = shutter;
      Gain = gain;
      Threshold = threshold;
      this.centroids = centroids;
    }
    
    private TSyncTime timeStamp;
    [Description(null)]  
    public TSyncTime TimeStamp
    {
      get { return timeStamp; }
      set { timeStamp = value; }
    }

    private FrameSize frameSize;
    [Description(null)]  
    public FrameSize FrameSize
    {
      get { return frameSize; }
      set { frameSize = value; }
    }

    private TU8 shutter;
    [Description(null)]  
    public TU8 Shutter
    {
      get { return shutter; }
      set { shutter = value; }
    }

    private TU8 gain;
    [Description(null)]  
    public TU8 Gain
    {
      get { return gain; }
      set { gain = value; }
    }

    private TU8 threshold;
    [Description(null)]  
    public TU8 Threshold
    {
      get { return threshold; }
      set { threshold = value; }
    }

    /// <summary>
    /// Kept as a TArray because that type provides ToBinaryStream and UnPack support, while the
    /// public property exposes a plain Centroid array.
    /// </summary>
    private TArray<Centroid> centroids;
    [Description(null)]  
    public Centroid[] Centroids
    {
      // Both directions rely on explicit conversion operators between TArray<Centroid> and
      // Centroid[], and each get or set runs one of them.
      get { return (Centroid[])centroids; }
      set { centroids = (TArray<Centroid>)value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      get { return 4; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "Measure"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        // Unlike ExposureControl_Event, the time stamp comes before the frame size enum, so the
        // two layouts differ even though they share fields.
        TimeStamp.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<FrameSize>(frameSize, writer);
        Shutter.ToBinaryStream(writer);
        Gain.ToBinaryStream(writer);
        Threshold.ToBinaryStream(writer);
        centroids.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // Read order mirrors ToBinaryStream: time stamp, frame size, three byte settings, then the
        // centroid array last.
        reader.UnPack(out timeStamp);
        frameSize = (FrameSize)CalrivoSerializeRoot.ReadEnum<FrameSize>(reader);
        reader.UnPack(out shutter);
        reader.UnPack(out gain);
        reader.UnPack(out threshold);
        // The array is last, so its length is decided by whatever TArray's own unpacking reads,
        // not by the count argument.
        reader.UnPack(out centroids);
        
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Describes one detected target: signed X and Y center values, brightness, pixel count, and a
  /// signed target count, written as two TS32, two TU32 and one TS8.
  /// </summary>
  [DeviceEvent]
  public class Target_Event : DeviceEventFromServer<Target_Event>
  {
    public const byte Id = 5;

    public Target_Event()
    {
      XrelativeCenter = new TS32();
      YrelativeCenter = new TS32();
      Luminance = new TU32();
      Quantity = new TU32();
      // Signed 8-bit, so it holds values from -128 to 127.
      TargetCount = new TS8();
    }
    
    public Target_Event(TS32 xrelativeCenter, TS32 yrelativeCenter, TU32 luminance, TU32 quantity, TS8 targetCount)
    {
      XrelativeCenter = xrelativeCenter;
      YrelativeCenter = yrelativeCenter;
      Luminance = luminance;
      Quantity = quantity;
      TargetCount = targetCount;
    }
    
    private TS32 xrelativeCenter;
    [Description(null)]  
    public TS32 XrelativeCenter
    {
      get { return xrelativeCenter; }
      set { xrelativeCenter = value; }
    }

    private TS32 yrelativeCenter;
    [Description(null)]  
    public TS32 YrelativeCenter
    {
      get { return yrelativeCenter; }
      set { yrelativeCenter = value; }
    }

    private TU32 luminance;
    [Description("Averaged brightn. of all associated pixel.")]  
    public TU32 Luminance
    {
      get { return luminance; }
      set { luminance = value; }
    }

    private TU32 quantity;
    [Description("Indicates how many pixel associated to it.")]  
    public TU32 Quantity
    {
      get { return quantity; }
      set { quantity = value; }
    }

    /// <summary>
    /// Signed, unlike the unsigned Quantity and Luminance above.
    /// </summary>
    private TS8 targetCount;
    [Description(null)]  
    public TS8 TargetCount
    {
      get { return targetCount; }
      set { targetCount = value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      get { return 5; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "Target"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        XrelativeCenter.ToBinaryStream(writer);
        YrelativeCenter.ToBinaryStream(writer);
        Luminance.ToBinaryStream(writer);
        Quantity.ToBinaryStream(writer);
        TargetCount.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // Reads in the same order as ToBinaryStream writes: X, Y, luminance, quantity, target
        // count.
        reader.UnPack(out xrelativeCenter);
        reader.UnPack(out yrelativeCenter);
        reader.UnPack(out luminance);
        reader.UnPack(out quantity);
        reader.UnPack(out targetCount);
        
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Reports board supply and sense voltages as TD32 values plus two temperatures as TS16, nine
  /// fields in all.
  /// </summary>
  [DeviceEvent]
  public class BoardDataEvent_Event : DeviceEventFromServer<BoardDataEvent_Event>
  {
    public const byte Id = 6;

    public BoardDataEvent_Event()
    {
      U3v3 = new TD32();
      U2v5 = new TD32();
      Vbus = new TD32();
      USmPos1 = new TD32();
      USmPos2 = new TD32();
      Hlasnerr = new TD32();
      // The temperatures are the only 16-bit fields, and they sit between Hlasnerr and Smd in both
      // the write and the read order.
      TemperatureCtr = new TS16();
      TemperatureSfm = new TS16();
      Smd = new TD32();
    }
    
    public BoardDataEvent_Event(TD32 u3v3, TD32 u2v5, TD32 vbus, TD32 uSmPos1, TD32 uSmPos2, TD32 hlasnerr, TS16 temperatureCtr, TS16 temperatureSfm, TD32 smd)
    {
      U3v3 = u3v3;
      U2v5 = u2v5;
      Vbus = vbus;
      USmPos1 = uSmPos1;
      USmPos2 = uSmPos2;
      Hlasnerr = hlasnerr;
      TemperatureCtr = temperatureCtr;
      TemperatureSfm = temperatureSfm;
      Smd = smd;
    }
    
    private TD32 u3v3;
    [Description("The 3V3 voltage (V).")]  
    public TD32 U3v3
    {
      get { return u3v3; }
      set { u3v3 = value; }
    }

    private TD32 u2v5;
    [Description("The 2V5 voltage (V).")]  
    public TD32 U2v5
    {
      get { return u2v5; }
      set { u2v5 = value; }
    }

    private TD32 vbus;
    [Description("The VBUS voltage (V).")]  
    public TD32 Vbus
    {
      get { return vbus; }
      set { vbus = value; }
    }

    private TD32 uSmPos1;
    [Description("The SMPOS1 voltage (V).")]  
    public TD32 USmPos1
    {
      get { return uSmPos1; }
      set { uSmPos1 = value; }
    }

    private TD32 uSmPos2;
    [Description("The SMPOS2 voltage (V).")]  
    public TD32 USmPos2
    {
      get { return uSmPos2; }
      set { uSmPos2 = value; }
    }

    private TD32 hlasnerr;
    [Description("The HLASNERR voltage (V).")]  
    public TD32 Hlasnerr
    {
      get { return hlasnerr; }
      set { hlasnerr = value; }
    }

    /// <summary>
    /// In tenths of a degree per the description, so a raw 253 stands for 25.3 degrees C and a raw
    /// -50 for -5.0.
    /// </summary>
    private TS16 temperatureCtr;
    [Description("The temperature of CTR (C x10).")]  
    public TS16 TemperatureCtr
    {
      get { return temperatureCtr; }
      set { temperatureCtr = value; }
    }

    private TS16 temperatureSfm;
    [Description("The temperature of SFM (C x10).")]  
    public TS16 TemperatureSfm
    {
      get { return temperatureSfm; }
      set { temperatureSfm = value; }
    }

    private TD32 smd;
    [Description("The SMD voltage (V).")]  
    public TD32 Smd
    {
      get { return smd; }
      set { smd = value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      get { return 6; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "BoardDataEvent"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        U3v3.ToBinaryStream(writer);
        U2v5.ToBinaryStream(writer);
        Vbus.ToBinaryStream(writer);
        USmPos1.ToBinaryStream(writer);
        USmPos2.ToBinaryStream(writer);
        Hlasnerr.ToBinaryStream(writer);
        // A type change for either temperature would shift the position of Smd for any reader
        // expecting the current layout.
        TemperatureCtr.ToBinaryStream(writer);
        TemperatureSfm.ToBinaryStream(writer);
        Smd.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // Field order here has to match ToBinaryStream exactly, ending with the two temperatures
        // and then Smd.
        reader.UnPack(out u3v3);
        reader.UnPack(out u2v5);
        reader.UnPack(out vbus);
        reader.UnPack(out uSmPos1);
        reader.UnPack(out uSmPos2);
        reader.UnPack(out hlasnerr);
        reader.UnPack(out temperatureCtr);
        reader.UnPack(out temperatureSfm);
        reader.UnPack(out smd);
        
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Holds a single voltage reading, so its payload is one TD32.
  /// </summary>
  [DeviceEvent]
  public class TransmitterStatus_Event : DeviceEventFromServer<TransmitterStatus_Event>
  {
    public const byte Id = 7;

    public TransmitterStatus_Event()
    {
      SmdPeak = new TD32();
    }
    
    public TransmitterStatus_Event(TD32 smdPeak)
    {
      SmdPeak = smdPeak;
    }
    
    /// <summary>
    /// Written and read as the whole payload of this event.
    /// </summary>
    private TD32 smdPeak;
    [Description("In volts.")]  
    public TD32 SmdPeak
    {
      get { return smdPeak; }
      set { smdPeak = value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      get { return 7; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "TransmitterStatus"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        SmdPeak.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // Parsed becomes Yes only after this single read completes.
        reader.UnPack(out smdPeak);
        
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Reports the end of a stepper motor move: the position reached, as a StepperMotorTarget enum,
  /// and whether the operation succeeded.
  /// </summary>
  [DeviceEvent]
  public class StepperMotorDone_Event : DeviceEventFromServer<StepperMotorDone_Event>
  {
    public const byte Id = 8;

    public StepperMotorDone_Event()
    {
      // The default position is the StepperCount member, not the enum's zero value that new
      // StepperMotorTarget() would give.
      CurrentPosition = StepperMotorTarget.StepperCount;
      OperationOk = new TBool();
    }
    
    public StepperMotorDone_Event(StepperMotorTarget currentPosition, TBool operationOk)
    {
      CurrentPosition = currentPosition;
      OperationOk = operationOk;
    }
    
    private StepperMotorTarget currentPosition;
    [Description(null)]  
    public StepperMotorTarget CurrentPosition
    {
      get { return currentPosition; }
      set { currentPosition = value; }
    }

    private TBool operationOk;
    [Description(null)]  
    public TBool OperationOk
    {
      get { return operationOk; }
      set { operationOk = value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      get { return 8; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "StepperMotorDone"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        // The position is written through the enum helper and read back with ReadEnum, then
        // OperationOk follows.
        CalrivoSerializeRoot.WriteEnum<StepperMotorTarget>(currentPosition, writer);
        OperationOk.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // ReadEnum returns a value that is cast to StepperMotorTarget here before it is stored.
        currentPosition = (StepperMotorTarget)CalrivoSerializeRoot.ReadEnum<StepperMotorTarget>(reader);
        reader.UnPack(out operationOk);
        
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Carries counts for a frame triplet: a FrameStatistics block followed by four 16-bit counts.
  /// </summary>
  [DeviceEvent]
  public class FrameTripletStatistics_Event : DeviceEventFromServer<FrameTripletStatistics_Event>
  {
    public const byte Id = 9;

    public FrameTripletStatistics_Event()
    {
      OffFrameStatistics = new FrameStatistics();
      OriginalComponents = new TU16();
      FilteredComponents = new TU16();
      Clusters = new TU16();
      Centroids = new TU16();
    }
    
    public FrameTripletStatistics_Event(FrameStatistics offFrameStatistics, TU16 originalComponents, TU16 filteredComponents, TU16 clusters, TU16 centroids)
    {
      OffFrameStatistics = offFrameStatistics;
      OriginalComponents = originalComponents;
      FilteredComponents = filteredComponents;
      Clusters = clusters;
      Centroids = centroids;
    }
    
    /// <summary>
    /// Written first and read first, so any change in its serialized size moves all four counts
    /// that follow.
    /// </summary>
    private FrameStatistics offFrameStatistics;
    [Description(null)]  
    public FrameStatistics OffFrameStatistics
    {
      get { return offFrameStatistics; }
      set { offFrameStatistics = value; }
    }

    private TU16 originalComponents;
    [Description(null)]  
    public TU16 OriginalComponents
    {
      get { return originalComponents; }
      set { originalComponents = value; }
    }

    private TU16 filteredComponents;
    [Description(null)]  
    public TU16 FilteredComponents
    {
      get { return filteredComponents; }
      set { filteredComponents = value; }
    }

    private TU16 clusters;
    [Description(null)]  
    public TU16 Clusters
    {
      get { return clusters; }
      set { clusters = value; }
    }

    /// <summary>
    /// A single 16-bit count here, not an array of positions as in Measure_Event.
    /// </summary>
    private TU16 centroids;
    [Description(null)]  
    public TU16 Centroids
    {
      get { return centroids; }
      set { centroids = value; }
    }

    [Browsable(false)]
    public override byte Func_Id {
      get { return 9; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "FrameTripletStatistics"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
        OffFrameStatistics.ToBinaryStream(writer);
        OriginalComponents.ToBinaryStream(writer);
        FilteredComponents.ToBinaryStream(writer);
        Clusters.ToBinaryStream(writer);
        Centroids.ToBinaryStream(writer);
      }
      catch(Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // Read order matches ToBinaryStream: statistics block, original components, filtered
        // components, clusters, centroids.
        reader.UnPack(out offFrameStatistics);
        reader.UnPack(out originalComponents);
        reader.UnPack(out filteredComponents);
        reader.UnPack(out clusters);
        reader.UnPack(out centroids);
        
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }

  /// <summary>
  /// Has no fields, so the event is identified by its ids alone and its payload is empty.
  /// </summary>
  [DeviceEvent]
  public class LaserError_Event : DeviceEventFromServer<LaserError_Event>
  {
    public const byte Id = 10;

    public LaserError_Event()
    {
    }
    
    [Browsable(false)]
    public override byte Func_Id {
      get { return 10; }
    }
  
    [DefaultValue(false)]
    public override bool IsInternal {
      get { return false; }
    }
  
    [Browsable(false)]
    public override string Func_Name {
      get { return "LaserError"; }
    }

      [Browsable(false)]
    public override byte Func_InterfaceId {
      get { return 45; }
    }
	
    /// <summary>
    /// Writes nothing, so the serialized body of this event has zero bytes.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try 
      {
      }
      catch(Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Reads nothing from the reader and only marks the event as parsed.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try 
      {
        // Nothing in the try block can throw, so Parsed is always set to Yes here.
        Parsed = ParsedStatus.Yes;
      }
      catch(Exception)
      {
        Parsed = ParsedStatus.Error;
        throw;
      }
    }
  }
}
