/*
 * Represents the TestSdram request, a command with no parameters. Nothing is written or read, and
 * the overrides give Id 24, the function name and interface 45, shared with TestSdram_Response.
 */
namespace Brimeto.Sally.TrackerService;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;


[Request]
public class TestSdram_Request : DeviceRequest<TestSdram_Request>
{
    /// <summary>
    /// Function number 24, the same as TestSdram_Response.Id.
    /// </summary>
    public const byte Id = 24;


    public TestSdram_Request()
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
        get { return "TestSdram"; }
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
    /// Consumes no bytes and ignores count, then marks the request Complete.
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
            // Recorded before rethrowing so the failure remains visible on the object.
            this.Parsed = ParsedStatus.Filed;
            throw;
        }
    }

}
