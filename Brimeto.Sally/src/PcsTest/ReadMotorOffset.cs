/*
 * Defines the ReadMotorOffset request and reply. The request carries one sample count, and the
 * reply carries six current offsets, one for each of phases R, S and T on the horizontal and
 * vertical axes. Both classes report Id 0x03, the name ReadMotorOffset and interface id 15, so
 * they share one identity. Each class writes its fields with ToBinaryStream and restores them with
 * ParseBinaryStream in the same field order, and parsing records success or failure in the
 * inherited Parsed status.
 */
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
    /// <summary>
    /// Function to Readout offset for the motor currents.
    /// </summary>
    [Request]
    [Description("Readout offset for the motor currents.")]
    public class ReadMotorOffset_Request : DeviceRequest<ReadMotorOffset_Request>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x03;
        #region Attributes

        /// <summary>
        /// The number of samples to average, which is also the whole request payload.
        /// </summary>
        private TU16 noSample;
        #endregion // Attributes
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadMotorOffset_Request()
        {
            // Starts the count as a default TU16, so the request can be written before NoSample is
            // assigned.
            noSample = new TU16();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadMotorOffset_Request(TU16 noSample)
        {

            // Stores the count exactly as passed.
            this.noSample = noSample;
        }

        #endregion // Constructors
        #region Request Specific Properties

        /// <summary>
        /// Number of sample in the mean value. Max 1000.
        /// </summary>
        [Description("Number of sample in the mean value. Max 1000.")]
        public TU16 NoSample
        {
            // The setter stores any TU16 unchanged; the limit of 1000 appears only in the
            // description text.
            get { return this.noSample; }
            set { this.noSample = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Always false for this request, matching the DefaultValue attribute.
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 0x03, the same Id the matching ReadMotorOffset_Response reports.
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ReadMotorOffset"; }
        }

        /// <summary>
        /// Interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 15; }
        }

        /// <summary>
        /// Default time out
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns zero, converted to TU16, as the default timeout.
            get { return 0x0000; }
        }

        #endregion // Request Specific Properties
        #region Methods

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            // The payload is just this one value, so its encoding is whatever TU16.ToBinaryStream
            // produces.
            noSample.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
            // Reads the count back, and marks the request Succeeded only if UnPack returns
            // normally.
            Brimeto.Types.Globals.UnPack(reader, out noSample);
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                // Records Exception before rethrowing, leaving noSample in whatever state UnPack
                // left it.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END ReadMotorOffset_Request Class

    /// <summary>
    /// Function to Readout offset for the motor currents.
    /// </summary>
    [Response]
    [Description("Readout offset for the motor currents.")]
    public class ReadMotorOffset_Response : DeviceResponse<ReadMotorOffset_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x03;
        #region Attributes

        /// <summary>
        /// Offsets run horizontal R, S, T, then vertical R, S, T. This is the wire layout, and it
        /// differs from the vertical-first, phase-grouped order in ReadMotorInfo_Response, so the
        /// two replies cannot share a parser.
        /// </summary>
        private TU16 currentOffsetHorR;
        private TU16 currentOffsetHorS;
        private TU16 currentOffsetHorT;
        private TU16 currentOffsetVertR;
        private TU16 currentOffsetVertS;
        private TU16 currentOffsetVertT;
        #endregion // Attributes
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadMotorOffset_Response()
        {
            // Default-constructs all six offsets, so a fresh reply can be written or inspected
            // before any parse.
            currentOffsetHorR = new TU16();
            currentOffsetHorS = new TU16();
            currentOffsetHorT = new TU16();
            currentOffsetVertR = new TU16();
            currentOffsetVertS = new TU16();
            currentOffsetVertT = new TU16();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadMotorOffset_Response(TU16 currentOffsetHorR, TU16 currentOffsetHorS, TU16 currentOffsetHorT, TU16 currentOffsetVertR, TU16 currentOffsetVertS, TU16 currentOffsetVertT)
        {

            // Arguments follow the field order, so a caller passing them by position must give the
            // three horizontal offsets before the three vertical ones.
            this.currentOffsetHorR = currentOffsetHorR;
            this.currentOffsetHorS = currentOffsetHorS;
            this.currentOffsetHorT = currentOffsetHorT;
            this.currentOffsetVertR = currentOffsetVertR;
            this.currentOffsetVertS = currentOffsetVertS;
            this.currentOffsetVertT = currentOffsetVertT;
        }

        #endregion // Constructors

        #region Response Specific Properties

        /// <summary>
        /// The offset properties have no descriptive text; each one reads and writes its field
        /// directly.
        /// </summary>
        [Description(null)]
        public TU16 CurrentOffsetHorR
        {
            get { return this.currentOffsetHorR; }
            set { this.currentOffsetHorR = value; }
        }

        [Description(null)]
        public TU16 CurrentOffsetHorS
        {
            get { return this.currentOffsetHorS; }
            set { this.currentOffsetHorS = value; }
        }

        [Description(null)]
        public TU16 CurrentOffsetHorT
        {
            get { return this.currentOffsetHorT; }
            set { this.currentOffsetHorT = value; }
        }

        [Description(null)]
        public TU16 CurrentOffsetVertR
        {
            get { return this.currentOffsetVertR; }
            set { this.currentOffsetVertR = value; }
        }

        [Description(null)]
        public TU16 CurrentOffsetVertS
        {
            get { return this.currentOffsetVertS; }
            set { this.currentOffsetVertS = value; }
        }

        [Description(null)]
        public TU16 CurrentOffsetVertT
        {
            get { return this.currentOffsetVertT; }
            set { this.currentOffsetVertT = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            // Always false, matching the DefaultValue attribute.
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns 0x03, the same Id the request uses.
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ReadMotorOffset"; }
        }

        /// <summary>
        /// Interface id
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 15; }
        }

        /// <summary>
        /// Default time out
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            // Returns zero, converted to TU16, as the default timeout.
            get { return 0x0000; }
        }

        #endregion // Response Specific Properties
        #region Methods

        /// <summary>
        /// Writes the six offsets in field order, horizontal R, S, T first, then vertical R, S, T;
        /// ParseBinaryStream depends on this exact sequence.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
            currentOffsetHorR.ToBinaryStream(writer);
            currentOffsetHorS.ToBinaryStream(writer);
            currentOffsetHorT.ToBinaryStream(writer);
            currentOffsetVertR.ToBinaryStream(writer);
            currentOffsetVertS.ToBinaryStream(writer);
            currentOffsetVertT.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // Rethrows unchanged, so any offsets already written stay in the stream.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
            // Reads the offsets back in the order they were written, each through an out argument
            // into its field.
            Brimeto.Types.Globals.UnPack(reader, out currentOffsetHorR);
            Brimeto.Types.Globals.UnPack(reader, out currentOffsetHorS);
            Brimeto.Types.Globals.UnPack(reader, out currentOffsetHorT);
            Brimeto.Types.Globals.UnPack(reader, out currentOffsetVertR);
            Brimeto.Types.Globals.UnPack(reader, out currentOffsetVertS);
            Brimeto.Types.Globals.UnPack(reader, out currentOffsetVertT);
                // Reached only after all six reads finish without an exception.
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                // Marks the reply as failed before rethrowing. Offsets read before the failure
                // keep their new values, and the later ones keep their old ones.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END ReadMotorOffset_Response Class

} // END Namespace Brimeto.Sally.PcsTest
