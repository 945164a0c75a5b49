/*
 * Defines the GetRunStatus request and response messages for function 10 on interface 17. The
 * request carries no payload, so its serializer writes nothing and its parser only marks itself
 * parsed. The response carries a RunStatus enum followed by a TBool heating flag. ToBinaryStream
 * and ParseBinaryStream handle those two values in the same order, so a written response can be
 * read back. Both parsers set Parsed to Failed and rethrow when reading throws.
 */
namespace Brimeto.Sally.Deflection
{
    using System;
    using System.ComponentModel;
    using Brimeto.Types.Devices;
    using Brimeto.Types;


    /// <summary>Returns the status (operating mode) of the run state.</summary>
    [RequestAttribute()]
    [Description("Returns the status (operating mode) of the run state.")]
    public class GetRunStatus_Request : DeviceRequest<GetRunStatus_Request>
    {
        /// <summary>
        /// Matches the value returned by Func_Id; the two are separate literals, so a change to one
        /// must be copied to the other.
        /// </summary>
        public const byte Id = 10;

        public GetRunStatus_Request(){}

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return 10; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetRunStatus"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        /// <summary>
        /// The request has no fields, so no bytes are written; the catch only rethrows and leaves
        /// the exception unchanged.
        /// </summary>
        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads nothing from reader and ignores count, so any body bytes that arrive with the
        /// request are left unconsumed here.
        /// </summary>
        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Recording Failed before rethrowing lets code that inspects Parsed after catching
                // the exception see that parsing did not finish.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    /// <summary>Returns the status (operating mode) of the run state.</summary>
    [ResponseAttribute()]
    [Description("Returns the status (operating mode) of the run state.")]
    public class GetRunStatus_Response : DeviceResponse<GetRunStatus_Response>
    {
        public const byte Id = 10;
        /// <summary>
        /// Starts as NotInRun in the parameterless constructor; the other constructor accepts any
        /// value.
        /// </summary>
        private RunStatus runStatus;
        private TBool heating;

        public GetRunStatus_Response()
        {
            this.runStatus = RunStatus.NotInRun;
            this.heating = new TBool();
        }

        public GetRunStatus_Response( RunStatus runStatus, TBool heating )
        {
            this.runStatus = runStatus;
            this.heating = heating;
        }

        /// <summary>Set the enum for specific settings.</summary>
        [Description("Set the enum for specific settings.")]
        public RunStatus RunStatus {
            get { return runStatus; }
            set { runStatus = value; }
        }

        /// <summary>Set to true if the deflection unit is in warmup prior to enter static.</summary>
        [Description("Set to true if the deflection unit is in warmup prior to enter static.")]
        public TBool Heating {
            get { return heating; }
            set { heating = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return 10; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GetRunStatus"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 17; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        /// <summary>
        /// The wire layout is the enum first, then the heating flag; ParseBinaryStream reads in
        /// this order, so reordering one side without the other misreads both fields.
        /// </summary>
        public override void ToBinaryStream( System.IO.BinaryWriter writer )
        {
            try
            {
                // runStatus is boxed to Enum for the writer, which is given RunStatus as its type
                // argument.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<RunStatus>( (Enum)runStatus, writer );
                heating.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
        {
            try
            {
                // ReadEnum's result is cast back to RunStatus; the enum must be the first value in
                // the stream.
                runStatus = (RunStatus)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<RunStatus>( reader );
                // Fills heating through the out parameter, replacing the instance built by the
                // constructor.
                Globals.UnPack( reader, out heating );
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // Failed is set before the rethrow; if the enum was already read, runStatus keeps
                // that new value.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
