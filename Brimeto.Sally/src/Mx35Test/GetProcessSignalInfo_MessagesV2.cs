/*
 * Defines the message pair for function 34 on interface 47: the request carries one TU32 process
 * id, and the response carries an array of TStringA entries. In both classes ParseBinaryStream
 * reads fields in the order ToBinaryStream writes them. It sets Parsed to OK only after every
 * field is read, and to FAILURE before rethrowing any exception.
 */
#pragma warning disable

using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.Mx35Test{
#region GetProcessSignalInfo_Request
[Request]
public class GetProcessSignalInfo_Request : DeviceRequest<GetProcessSignalInfo_Request>{

    /// <summary>
    /// Kept equal to the value Func_Id returns; the response class uses the same 34.
    /// </summary>
    public const Byte Id = 34;

    TU32 pid;
    /// <summary>
    /// Starts pid as a fresh TU32 so ToBinaryStream has a value to write even if Pid is never set.
    /// </summary>
    public GetProcessSignalInfo_Request() {
        pid = new TU32();
    }
    public GetProcessSignalInfo_Request(TU32 pid) {
        this.pid = pid;
    }

    [Description("The id number for process  to get signal owner information from.")]
    public TU32 Pid {
        get { return pid; }
        set { pid = value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 34; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetProcessSignalInfo"; }
    }

    [Browsable(false)]
    public override Byte Func_InterfaceId {
        get { return 47; }
    }

    [Browsable(false)]
    public override TU16 DefaultTimeOut {
        get { return 0; }
    }

        
    /// <summary>
    /// The payload is just pid; ParseBinaryStream must read the same single TU32 for a round trip
    /// to line up.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer) {
        try {
            ((DeviceValueType)pid).ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            // The out argument replaces pid with whatever UnPack produces; Parsed is only marked
            // OK once this returns.
            Globals.UnPack<TU32>(reader, out pid);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            // Marks the message as failed before the exception propagates, so Parsed reads FAILURE
            // even though the exception still reaches the caller.
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

#region GetProcessSignalInfo_Response
[Response]
public class GetProcessSignalInfo_Response : DeviceResponse<GetProcessSignalInfo_Response>{

    public const Byte Id = 34;

    TArray<TStringA> signalList;
    public GetProcessSignalInfo_Response() {
        signalList = new TArray<TStringA>();
    }
    public GetProcessSignalInfo_Response(TArray<TStringA> signalList) {
        this.signalList = signalList;
    }

    [Description("An array with strings where every string contains information about one signal own by the requested process.\nThe first string contains the name of the requested process.")]
    public TStringA[] SignalList {
        // Converts through explicit casts between TArray<TStringA> and TStringA[]; the setter
        // replaces signalList with the cast result of the given array.
        get { return (TStringA[])signalList; }
        set { signalList = (TArray<TStringA>)value; }
    }

    [DefaultValue(false)]
    public override Boolean IsInternal {
        get { return false; }
    }

    [Browsable(false)]
    public override Byte Func_Id {
        get { return 34; }
    }

    [Browsable(false)]
    public override String Func_Name {
        get { return "GetProcessSignalInfo"; }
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
            // The whole list is written by the array's own ToBinaryStream, matching the single
            // UnPack in ParseBinaryStream.
            signalList.ToBinaryStream(writer);
        } catch (Exception) {
            throw;
        }
    }
    public override void ParseBinaryStream(BinaryReader reader, Int32 count) {
        try {
            Globals.UnPack<TArray<TStringA>>(reader, out signalList);
            Parsed = ParsedStatus.OK;
        } catch (Exception) {
            Parsed = ParsedStatus.FAILURE;
            throw;
        }
    }
}
#endregion

}//namespace Brimeto.Sally.Mx35Test
