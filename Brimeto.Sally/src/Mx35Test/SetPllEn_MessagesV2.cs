/*
 * Defines six request/response pairs for interface 47, with function ids 35 through 40. They cover
 * setting and reading the PLL_EN state, sending an array of TU32 values for PLL init, reading and
 * setting a DateAndTime, and reading a sync-time status record. In each pair both classes return
 * the same Func_Id, Func_Name, Func_InterfaceId and a DefaultTimeOut of 0. Messages with no fields
 * write nothing and mark themselves parsed without touching the reader. The others write their
 * fields in declaration order and read them back in that order, setting Parsed to OK only after
 * all reads succeed and to FAILURE before rethrowing any exception.
 */
#pragma warning disable

using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.Mx35Test{
#region SetPllEn_Request
/// <summary>
/// Carries one PllEn for function 35; the paired response has no fields.
/// </summary>
[Description("Sets new value to GPIO pad for PLL_EN signal")]
[Request]
public class SetPllEn_Request : DeviceRequest<SetPllEn_Request>{

    /// <summary>
    /// Matches Func_Id below; SetPllEn_Response carries the same 35.
    /// </summary>
    public const Byte Id = 35;

    PllEn wantedValue;
    public SetPllEn_Request() {
        // Without an argument the wanted state is PllEn.Unknown, and that value is what
        // ToBinaryStream would write.
        wantedValue = PllEn.Unknown;
    }
    /// <summary>
    /// Stores any PllEn, including Unknown, without a check.
    /// </summary>
    public SetPllEn_Request(PllEn wantedValue) {
        this.wantedValue = wantedValue;
    }

    [Description("This will be the new state of PLL_EN")]
    public PllEn WantedValue {
        get { return wantedValue; }
        set { wantedValue = value; }
    }

    /// <summary>
    /// IsInternal always returns false; DefaultValue(false) tells designer tools that false is the
    /// default, so they show it as unchanged.
    /// </summary>
    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    /// <summary>
    /// Browsable(false) keeps these identity properties out of a PropertyGrid, leaving WantedValue
    /// and IsInternal visible there.
    /// </summary>
    [Browsable(false)]
    public override Byte Func_Id {
        get { return 35; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "SetPllEn"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    /// <summary>
    /// Every class in this file returns 0 here.
    /// </summary>
    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            // The enum goes through WriteEnum<PllEn>; ParseBinaryStream must use ReadEnum<PllEn>
            // on the same type so both sides agree on its encoding.
            CalrivoSerializeRoot.WriteEnum<PllEn>(wantedValue, writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // ReadEnum's result is cast back to PllEn; Parsed is set only after that assignment
            // succeeds.
            wantedValue = (PllEn)CalrivoSerializeRoot.ReadEnum<PllEn>(reader);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            // Set before the rethrow so the object records the failed parse while the exception
            // still propagates.
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region SetPllEn_Response
[Description("Sets new value to GPIO pad for PLL_EN signal")]
[Response]
public class SetPllEn_Response : DeviceResponse<SetPllEn_Response>{

    public const Byte Id = 35;

    /// <summary>
    /// The reply has no fields, so both stream methods below are empty apart from setting Parsed.
    /// </summary>
    public SetPllEn_Response() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 35; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "SetPllEn"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    /// <summary>
    /// Nothing to read, so the reader is left where it is and Parsed becomes OK.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetPllEn_Request
[Description("Gets current value for GPIO pad for PLL_EN signal")]
[Request]
public class GetPllEn_Request : DeviceRequest<GetPllEn_Request>{

    public const Byte Id = 36;

    /// <summary>
    /// No fields: this request only names the function, and the state comes back in
    /// GetPllEn_Response.CurrentValue.
    /// </summary>
    public GetPllEn_Request() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 36; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetPllEn"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetPllEn_Response
/// <summary>
/// Carries the PllEn read back for function 36.
/// </summary>
[Description("Gets current value for GPIO pad for PLL_EN signal")]
[Response]
public class GetPllEn_Response : DeviceResponse<GetPllEn_Response>{

    public const Byte Id = 36;

    PllEn currentValue;
    public GetPllEn_Response() {
        // Defaults to PllEn.Unknown until ParseBinaryStream overwrites it with the value read.
        currentValue = PllEn.Unknown;
    }
    public GetPllEn_Response(PllEn currentValue) {
        this.currentValue = currentValue;
    }

    [Description("This is the current value of PLL_EN")]
    public PllEn CurrentValue {
        get { return currentValue; }
        set { currentValue = value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 36; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetPllEn"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            // Uses the same WriteEnum/ReadEnum pairing as SetPllEn_Request, so a PllEn value is
            // encoded alike in both directions.
            CalrivoSerializeRoot.WriteEnum<PllEn>(currentValue, writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // Replaces currentValue with the decoded enum; if ReadEnum throws, the assignment
            // never happens, currentValue keeps its old value and Parsed becomes FAILURE.
            currentValue = (PllEn)CalrivoSerializeRoot.ReadEnum<PllEn>(reader);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region PllInit_Request
/// <summary>
/// Carries a TU32 array of caller-chosen length for function 37; its response has no fields.
/// </summary>
[Description("Init of PLL with an array of data, normally 3 x 32-bit.")]
[Request]
public class PllInit_Request : DeviceRequest<PllInit_Request>{

    /// <summary>
    /// Function 37 on the same interface 47 as the PLL_EN messages.
    /// </summary>
    public const Byte Id = 37;

    TArray<TU32> pllDataArray;
    public PllInit_Request() {
        // Starts with a fresh TArray so ToBinaryStream has an array to write.
        pllDataArray = new TArray<TU32>();
    }
    /// <summary>
    /// Stores the caller's array without checking its length.
    /// </summary>
    public PllInit_Request(TArray<TU32> pllDataArray) {
        this.pllDataArray = pllDataArray;
    }

    [Description("0-3 values to send to PLL via SPI (0 values result in init values 0x038093 0x101F40 0x12C001).")]
    public TU32[] PllDataArray {
        // Explicit casts convert between TArray<TU32> and TU32[]; nothing in this class checks the
        // length against the range in the description.
        get { return (TU32[])pllDataArray; }
        set { pllDataArray = (TArray<TU32>)value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 37; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "PllInit"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            // The array writes itself in one call, and ParseBinaryStream reads it back with a
            // single UnPack of the same TArray<TU32> type.
            pllDataArray.ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // On success pllDataArray holds whatever UnPack produced in place of the earlier
            // array.
            Globals.UnPack<TArray<TU32>>(reader, out pllDataArray);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region PllInit_Response
[Description("Init of PLL with an array of data, normally 3 x 32-bit.")]
[Response]
public class PllInit_Response : DeviceResponse<PllInit_Response>{

    public const Byte Id = 37;

    /// <summary>
    /// No fields: the reply to PllInit carries nothing beyond its function identity.
    /// </summary>
    public PllInit_Response() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 37; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "PllInit"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetRtcTime_Request
/// <summary>
/// Request for function 38 with no fields; paired with GetRtcTime_Response, which carries one
/// DateAndTime.
/// </summary>
[Request]
public class GetRtcTime_Request : DeviceRequest<GetRtcTime_Request>{

    public const Byte Id = 38;

    /// <summary>
    /// The request has an empty payload, so nothing is set here.
    /// </summary>
    public GetRtcTime_Request() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 38; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetRtcTime"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetRtcTime_Response
[Response]
public class GetRtcTime_Response : DeviceResponse<GetRtcTime_Response>{

    public const Byte Id = 38;

    DateAndTime currentTime;
    public GetRtcTime_Response() {
        // A fresh DateAndTime is created so a default response can be serialized; its contents
        // before parsing depend on DateAndTime's own constructor.
        currentTime = new DateAndTime();
    }
    public GetRtcTime_Response(DateAndTime currentTime) {
        this.currentTime = currentTime;
    }

    [Description(null)]
    public DateAndTime CurrentTime {
        get { return currentTime; }
        set { currentTime = value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 38; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetRtcTime"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            // DateAndTime writes itself; SetRtcTime_Request uses the same type, so a time read
            // here can be passed to that request's constructor and is encoded the same way.
            currentTime.ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // Reads one DateAndTime; nothing follows it in this message.
            Globals.UnPack<DateAndTime>(reader, out currentTime);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region SetRtcTime_Request
/// <summary>
/// Carries one DateAndTime for function 39; its paired response has no fields.
/// </summary>
[Request]
public class SetRtcTime_Request : DeviceRequest<SetRtcTime_Request>{

    public const Byte Id = 39;

    DateAndTime newTime;
    public SetRtcTime_Request() {
        // Without an argument newTime is a newly constructed DateAndTime, and that is what would
        // be sent if NewTime is left unset.
        newTime = new DateAndTime();
    }
    public SetRtcTime_Request(DateAndTime newTime) {
        this.newTime = newTime;
    }

    [Description(null)]
    public DateAndTime NewTime {
        get { return newTime; }
        set { newTime = value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 39; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "SetRtcTime"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            // The payload is only the DateAndTime, read back by the matching UnPack<DateAndTime>
            // in ParseBinaryStream.
            newTime.ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // Parsed reaches OK only after the DateAndTime has been unpacked.
            Globals.UnPack<DateAndTime>(reader, out newTime);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region SetRtcTime_Response
[Response]
public class SetRtcTime_Response : DeviceResponse<SetRtcTime_Response>{

    public const Byte Id = 39;

    /// <summary>
    /// Empty reply; both stream methods only handle Parsed.
    /// </summary>
    public SetRtcTime_Response() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 39; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "SetRtcTime"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetSyncTimeStatus_Request
[Description("Get status for X35 sync time")]
[Request]
public class GetSyncTimeStatus_Request : DeviceRequest<GetSyncTimeStatus_Request>{

    public const Byte Id = 40;

    /// <summary>
    /// No fields; the status arrives as five values in GetSyncTimeStatus_Response.
    /// </summary>
    public GetSyncTimeStatus_Request() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 40; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetSyncTimeStatus"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetSyncTimeStatus_Response
/// <summary>
/// Response for function 40 holding five values that must stay in one fixed order in the stream.
/// </summary>
[Description("Get status for X35 sync time")]
[Response]
public class GetSyncTimeStatus_Response : DeviceResponse<GetSyncTimeStatus_Response>{

    public const Byte Id = 40;

    /// <summary>
    /// syncTimeMode, globalTimeSyncCount, latestSyncType, oseRtcSet, pllLocked is the order both
    /// stream methods use.
    /// </summary>
    TStringA syncTimeMode;
    TU32 globalTimeSyncCount;
    TStringA latestSyncType;
    TBool oseRtcSet;
    TBool pllLocked;
    /// <summary>
    /// Starts with fresh TStringA values, a count of 0 and both flags false, so every field has a
    /// value to write before any parse.
    /// </summary>
    public GetSyncTimeStatus_Response() {
        syncTimeMode = new TStringA();
        globalTimeSyncCount = new TU32(0);
        latestSyncType = new TStringA();
        oseRtcSet = new TBool(false);
        pllLocked = new TBool(false);
    }
    public GetSyncTimeStatus_Response(TStringA syncTimeMode, TU32 globalTimeSyncCount, TStringA latestSyncType, TBool oseRtcSet, TBool pllLocked) {
        this.syncTimeMode = syncTimeMode;
        this.globalTimeSyncCount = globalTimeSyncCount;
        this.latestSyncType = latestSyncType;
        this.oseRtcSet = oseRtcSet;
        this.pllLocked = pllLocked;
    }

    /// <summary>
    /// Both strings are passed through as received; nothing here checks them against the modes
    /// listed in the descriptions.
    /// </summary>
    [Description("Invalid, GPT, Waiting or Global (depending on LastSync).")]
    public TStringA SyncTimeMode {
        get { return syncTimeMode; }
        set { syncTimeMode = value; }
    }

    [Description("Number of global syncs done (time setup and triggered by external signal)")]
    public TU32 GlobalTimeSyncCount {
        get { return globalTimeSyncCount; }
        set { globalTimeSyncCount = value; }
    }

    [Description("Global (with external signal) or local (without external signal.")]
    public TStringA LatestSyncType {
        get { return latestSyncType; }
        set { latestSyncType = value; }
    }

    [Description("Has the RTC been set? (PMic RTC).")]
    public TBool OseRtcSet {
        get { return oseRtcSet; }
        set { oseRtcSet = value; }
    }

    [Description(null)]
    public TBool PllLocked {
        get { return pllLocked; }
        set { pllLocked = value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 40; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetSyncTimeStatus"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        // Each field is written through DeviceValueType in the declared order; ParseBinaryStream
        // must unpack the same five types in this exact order, since a TStringA read where a TU32
        // was written would misalign every later field.
        try {
            ((DeviceValueType)syncTimeMode).ToBinaryStream(writer);
            ((DeviceValueType)globalTimeSyncCount).ToBinaryStream(writer);
            ((DeviceValueType)latestSyncType).ToBinaryStream(writer);
            ((DeviceValueType)oseRtcSet).ToBinaryStream(writer);
            ((DeviceValueType)pllLocked).ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // Five unpacks in write order; if any throws, the fields unpacked before it keep their
            // new values while Parsed is set to FAILURE.
            Globals.UnPack<TStringA>(reader, out syncTimeMode);
            Globals.UnPack<TU32>(reader, out globalTimeSyncCount);
            Globals.UnPack<TStringA>(reader, out latestSyncType);
            Globals.UnPack<TBool>(reader, out oseRtcSet);
            Globals.UnPack<TBool>(reader, out pllLocked);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

}//namespace Brimeto.Sally.Mx35Test
