/*
 * Holds the twelve readings of a ReadMotorInfo reply and moves them to and from a binary stream.
 * The readings come in three groups, R, S and T, each with vertical and horizontal current and
 * voltage. ToBinaryStream writes the fields in a fixed sequence, and ParseBinaryStream reads them
 * back in that same sequence, so the two methods together define the payload layout and must
 * change in step. The overridden identity properties give the base DeviceResponse type the command
 * Id 0x01, the name ReadMotorInfo and interface id 15, and parsing records its outcome in the
 * inherited Parsed status.
 */
using System.ComponentModel;
using Brimeto.Sally;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
    /// <summary>
    /// Function to read motor diagnostic data.
    /// </summary>
    [Response]
    [Description("Gets motor data from weim.")]
    public class ReadMotorInfo_Response : DeviceResponse<ReadMotorInfo_Response>
    {
        /// <summary>
        /// Command Id
        /// </summary>
        public const byte Id = 0x01;
        #region Attributes

        /// <summary>
        /// The fields form three groups of four, one each for R, S and T. Each group runs current
        /// vertical, current horizontal, voltage vertical, voltage horizontal, and this is also the
        /// order both stream methods use.
        /// </summary>
        private TU16 currentVertR;
        private TU16 currentHorR;
        private TU16 voltageVertR;
        private TU16 voltageHorR;
        private TU16 currentVertS;
        private TU16 currentHorS;
        private TU16 voltageVertS;
        private TU16 voltageHorS;
        private TU16 currentVertT;
        private TU16 currentHorT;
        private TU16 voltageVertT;
        private TU16 voltageHorT;

        #endregion // Attributes
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadMotorInfo_Response()
        {
            // Gives every field a fresh default TU16, so an instance made for parsing or for a
            // test reply has a value in each slot before either stream method uses it.
            currentVertR = new TU16();
            currentHorR = new TU16();
            voltageVertR = new TU16();
            voltageHorR = new TU16();
            currentVertS = new TU16();
            currentHorS = new TU16();
            voltageVertS = new TU16();
            voltageHorS = new TU16();
            currentVertT = new TU16();
            currentHorT = new TU16();
            voltageVertT = new TU16();
            voltageHorT = new TU16();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadMotorInfo_Response(TU16 currentVertR, TU16 currentHorR, TU16 voltageVertR, TU16 voltageHorR, TU16 currentVertS, TU16 currentHorS, TU16 voltageVertS, TU16 voltageHorS, TU16 currentVertT, TU16 currentHorT, TU16 voltageVertT, TU16 voltageHorT)
        {

            // Stores the twelve arguments as given, with no range checks, following the same
            // grouping as the fields.
            this.currentVertR = currentVertR;
            this.currentHorR = currentHorR;
            this.voltageVertR = voltageVertR;
            this.voltageHorR = voltageHorR;
            this.currentVertS = currentVertS;
            this.currentHorS = currentHorS;
            this.voltageVertS = voltageVertS;
            this.voltageHorS = voltageHorS;
            this.currentVertT = currentVertT;
            this.currentHorT = currentHorT;
            this.voltageVertT = voltageVertT;
            this.voltageHorT = voltageHorT;
        }

        #endregion // Constructors

        #region Response Specific Properties

        /// <summary>
        /// Address 44 in weim.
        /// </summary>
        [Description("Address 44 in weim.")]
        public TU16 CurrentVertR
        {
            // The summary addresses 44, 48 and 52 step by four and sit on the first property of
            // each group, and each group holds four values.
            get { return this.currentVertR; }
            set { this.currentVertR = value; }
        }

        [Description(null)]
        public TU16 CurrentHorR
        {
            get { return this.currentHorR; }
            set { this.currentHorR = value; }
        }

        [Description(null)]
        public TU16 VoltageVertR
        {
            get { return this.voltageVertR; }
            set { this.voltageVertR = value; }
        }

        [Description(null)]
        public TU16 VoltageHorR
        {
            get { return this.voltageHorR; }
            set { this.voltageHorR = value; }
        }

        /// <summary>
        /// Address 48 in weim.
        /// </summary>
        [Description("Address 48 in weim.")]
        public TU16 CurrentVertS
        {
            get { return this.currentVertS; }
            set { this.currentVertS = value; }
        }

        [Description(null)]
        public TU16 CurrentHorS
        {
            get { return this.currentHorS; }
            set { this.currentHorS = value; }
        }

        [Description(null)]
        public TU16 VoltageVertS
        {
            get { return this.voltageVertS; }
            set { this.voltageVertS = value; }
        }

        [Description(null)]
        public TU16 VoltageHorS
        {
            get { return this.voltageHorS; }
            set { this.voltageHorS = value; }
        }

        /// <summary>
        /// Address 52 in weim.
        /// </summary>
        [Description("Address 52 in weim.")]
        public TU16 CurrentVertT
        {
            get { return this.currentVertT; }
            set { this.currentVertT = value; }
        }

        [Description(null)]
        public TU16 CurrentHorT
        {
            get { return this.currentHorT; }
            set { this.currentHorT = value; }
        }

        [Description(null)]
        public TU16 VoltageVertT
        {
            get { return this.voltageVertT; }
            set { this.voltageVertT = value; }
        }

        [Description(null)]
        public TU16 VoltageHorT
        {
            get { return this.voltageHorT; }
            set { this.voltageHorT = value; }
        }

        /// <summary>
        /// Fixed at false for every instance, matching its DefaultValue attribute.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Command Id
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            // Returns the shared constant 0x01, which identifies this reply to the base type
            // together with the name ReadMotorInfo and interface id 15.
            get { return Id; }
        }

        /// <summary>
        /// Command Name
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "ReadMotorInfo"; }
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
            // Returns zero, converted to TU16, as the default timeout for every instance.
            get { return 0x0000; }
        }

        #endregion // Response Specific Properties
        #region Methods

        /// <summary>
        /// Writes the twelve readings one group at a time, R, then S, then T. This method writes no
        /// length or field tags of its own, so ParseBinaryStream must read in exactly this order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The catch rethrows unchanged, so a writer failure reaches the caller with the bytes
            // for earlier fields already written.
            try
            {
            currentVertR.ToBinaryStream(writer);
            currentHorR.ToBinaryStream(writer);
            voltageVertR.ToBinaryStream(writer);
            voltageHorR.ToBinaryStream(writer);
            currentVertS.ToBinaryStream(writer);
            currentHorS.ToBinaryStream(writer);
            voltageVertS.ToBinaryStream(writer);
            voltageHorS.ToBinaryStream(writer);
            currentVertT.ToBinaryStream(writer);
            currentHorT.ToBinaryStream(writer);
            voltageVertT.ToBinaryStream(writer);
            voltageHorT.ToBinaryStream(writer);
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
            // Each UnPack fills its field through an out argument, in the order ToBinaryStream
            // wrote them. Swapping two lines here, for example voltageHorR and currentVertS, would
            // put values into the wrong fields without any error.
            Brimeto.Types.Globals.UnPack(reader, out currentVertR);
            Brimeto.Types.Globals.UnPack(reader, out currentHorR);
            Brimeto.Types.Globals.UnPack(reader, out voltageVertR);
            Brimeto.Types.Globals.UnPack(reader, out voltageHorR);
            Brimeto.Types.Globals.UnPack(reader, out currentVertS);
            Brimeto.Types.Globals.UnPack(reader, out currentHorS);
            Brimeto.Types.Globals.UnPack(reader, out voltageVertS);
            Brimeto.Types.Globals.UnPack(reader, out voltageHorS);
            Brimeto.Types.Globals.UnPack(reader, out currentVertT);
            Brimeto.Types.Globals.UnPack(reader, out currentHorT);
            Brimeto.Types.Globals.UnPack(reader, out voltageVertT);
            Brimeto.Types.Globals.UnPack(reader, out voltageHorT);
                // Set only after all twelve reads complete, so Succeeded means the whole payload
                // was read.
                Parsed = ParsedStatus.Succeeded;
            }
            catch (System.Exception)
            {
                // On a failure the status becomes Exception before the rethrow. Fields read before
                // the failing call already hold new values, and the fields after it keep their old
                // ones.
                Parsed = ParsedStatus.Exception;
                throw;
            }
        }

        #endregion // Methods

    } // END ReadMotorInfo_Response Class

} // END Namespace Brimeto.Sally.PcsTest
