/*
 * Carries the target detection controls: how the threshold works, its level, how centroids are
 * sorted and a quantity filter count. ToBinaryStream writes these four values in declaration order
 * and ParseBinaryStream reads them in the same order, so both method bodies share one layout. The
 * two enums pass through CalrivoSerializeRoot while the numeric fields serialize themselves. A
 * failed read sets Parsed to Filed before rethrowing.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Request]
public class SetTargetControl_Request : DeviceRequest<SetTargetControl_Request>
{
    /// <summary>
    /// Function number 26, the same as SetTargetControl_Response.Id.
    /// </summary>
    public const byte Id = 26;

    private ThresholdType thresholdOperation;

    /// <summary>
    /// Read according to thresholdOperation, as its description says; the type is signed 16-bit, so
    /// negative levels can be sent.
    /// </summary>
    private TS16 thresholdLevel;

    private RankOrder sortingType;

    /// <summary>
    /// Unsigned 8-bit, so the count can range from 0 to 255.
    /// </summary>
    private TU8 quantityFilterCount;


    /// <summary>
    /// Both enums start at value 0, and both numeric fields start as fresh default instances.
    /// </summary>
    public SetTargetControl_Request()
        : base()
    {
        this.thresholdOperation = 0;
        this.thresholdLevel = new TS16();
        this.sortingType = 0;
        this.quantityFilterCount = new TU8();
    }

    /// <summary>
    /// Stores the four values as given; no pairing of threshold operation and level is checked
    /// here.
    /// </summary>
    public SetTargetControl_Request(
        ThresholdType thresholdOperation, 
        TS16 thresholdLevel, 
        RankOrder sortingType, 
        TU8 quantityFilterCount)
        : base()
    {
        this.thresholdOperation = thresholdOperation;
        this.thresholdLevel = thresholdLevel;
        this.sortingType = sortingType;
        this.quantityFilterCount = quantityFilterCount;
    }


    [Description("Specify how the threshold should operate.")]
    public ThresholdType ThresholdOperation
    {
        get { return this.thresholdOperation; }
        set { this.thresholdOperation = value; }
    }

    [Description("The level of the threshold, depends on the enum ThresholdOperation.")]
    public TS16 ThresholdLevel
    {
        get { return this.thresholdLevel; }
        set { this.thresholdLevel = value; }
    }

    [Description("Specify how to sort the centroids.")]
    public RankOrder SortingType
    {
        get { return this.sortingType; }
        set { this.sortingType = value; }
    }

    [Description(null)]
    public TU8 QuantityFilterCount
    {
        get { return this.quantityFilterCount; }
        set { this.quantityFilterCount = value; }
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
        get { return "SetTargetControl"; }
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
    /// Layout is threshold enum, level, sorting enum, then count; because enums and numbers
    /// alternate, moving any item shifts every field after it.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
        try
        {

            //start of parsing
            CalrivoSerializeRoot.WriteEnum<ThresholdType>(this.thresholdOperation, writer);
            
            thresholdLevel.ToBinaryStream(writer);
            
            CalrivoSerializeRoot.WriteEnum<RankOrder>(this.sortingType, writer);
            
            quantityFilterCount.ToBinaryStream(writer);
            //end of parsing
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// count is ignored; the four values are read in write order, and any bytes after the count
    /// stay in the reader.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
        try
        {
            //start of parsing

            this.thresholdOperation = (ThresholdType)CalrivoSerializeRoot.ReadEnum<ThresholdType>(reader);
            
            Globals.UnPack<TS16>(reader, out thresholdLevel);
            
            this.sortingType = (RankOrder)CalrivoSerializeRoot.ReadEnum<RankOrder>(reader);
            
            Globals.UnPack<TU8>(reader, out quantityFilterCount);
            //end of parsing
            
            this.Parsed = ParsedStatus.Complete;
        }
        catch (Exception ex)
        {
            // Values read before the failure keep their new contents, so a Filed request may be
            // partly updated.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
