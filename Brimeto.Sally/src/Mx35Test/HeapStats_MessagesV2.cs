/*
 * Defines the message pair for function 7 on interface 47: an empty request, and a response
 * carrying two HeapStatsDesc values, the latest reading followed by the change since the previous
 * call. Both classes return a DefaultTimeOut of 1000. The response writes and reads its two fields
 * in the same fixed order.
 */
#pragma warning disable

using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.Mx35Test{
#region HeapStats_Request
[Description("Request statistics of Heap")]
[Request]
public class HeapStats_Request : DeviceRequest<HeapStats_Request>{

    public const Byte Id = 7;

    public HeapStats_Request() {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 7; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "HeapStats"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        // The response returns the same 1000, so the pair agrees on this value.
        get { return 1000; }
    }

        
    /// <summary>
    /// Writes no bytes: the request has no fields, so its payload is empty.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // Marks the message parsed without reading from reader, since there is nothing to
            // read.
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region HeapStats_Response
[Description("Request statistics of Heap")]
[Response]
public class HeapStats_Response : DeviceResponse<HeapStats_Response>{

    public const Byte Id = 7;

    HeapStatsDesc latest;
    HeapStatsDesc sinceLast;
    /// <summary>
    /// Gives both fields new HeapStatsDesc instances so a response built without arguments can be
    /// written straight away.
    /// </summary>
    public HeapStats_Response() {
        latest = new HeapStatsDesc();
        sinceLast = new HeapStatsDesc();
    }
    public HeapStats_Response(HeapStatsDesc latest, HeapStatsDesc sinceLast) {
        this.latest = latest;
        this.sinceLast = sinceLast;
    }

    [Description("Latest read of heap statistics.")]
    public HeapStatsDesc Latest {
        get { return latest; }
        set { latest = value; }
    }

    [Description("Diffrence in statistics since latest call with this request.")]
    public HeapStatsDesc SinceLast {
        get { return sinceLast; }
        set { sinceLast = value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 7; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "HeapStats"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 1000; }
    }

        
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            // latest must go before sinceLast; ParseBinaryStream unpacks them in that same order,
            // and swapping one side alone would give each field the other's bytes.
            latest.ToBinaryStream(writer);
            sinceLast.ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Globals.UnPack<HeapStatsDesc>(reader, out latest);
            // Parsed becomes OK only if both unpacks finish; a failure in either sets it to
            // FAILURE and rethrows.
            Globals.UnPack<HeapStatsDesc>(reader, out sinceLast);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

}//namespace Brimeto.Sally.Mx35Test
