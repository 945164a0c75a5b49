/*
 * Holds two event messages, TestWeimContinouslyResult_Event and VerifyFpgaInt_Event, each a set of
 * typed device values that can be written to and read from a binary stream. In each class
 * ToBinaryStream writes the fields in declaration order, and ParseBinaryStream reads them back in
 * exactly that order and sets Parsed to Fine only after every read succeeds. Both classes report
 * interface 15 and differ only by Id, so the interface number and Id together tell them apart.
 */
namespace Brimeto.Sally.PcsTest
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System.Linq;

    #region TestWeimContinouslyResult

    /// <summary>
    /// Tagged DeviceEvent and derived from DeviceEventFromServer, with its own type as the type
    /// argument.
    /// </summary>
    [DeviceEvent]
    public class TestWeimContinouslyResult_Event : DeviceEventFromServer<TestWeimContinouslyResult_Event>
    {
        /// <summary>
        /// Message number within interface 15. Func_Id returns it, and VerifyFpgaInt_Event below
        /// uses 2, so the two events stay distinct.
        /// </summary>
        public const byte Id = 3;

        #region Private Variables

        /// <summary>
        /// The wire layout follows this order: a TU32 cycle count, a TBool, then three TU16 values.
        /// Both stream methods follow this order, so reordering the fields in only one of them
        /// misaligns every later value.
        /// </summary>
        private TU32 cycleCount;
        private TBool lastResult;
        private TU16 index;
        private TU16 weimData;
        private TU16 expectedData;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public TestWeimContinouslyResult_Event() :
            base()
        {
            // Each field gets a fresh instance of its own type, so ToBinaryStream can cast and
            // write every field on an object built with this constructor.
            this.cycleCount = new TU32();
            this.lastResult = new TBool();
            this.index = new TU16();
            this.weimData = new TU16();
            this.expectedData = new TU16();
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public TestWeimContinouslyResult_Event(TU32 cycleCount, TBool lastResult, TU16 index, TU16 weimData, TU16 expectedData) :
            base()
        {
            // Arguments are stored as given, without validation.
            this.cycleCount = cycleCount;
            this.lastResult = lastResult;
            this.index = index;
            this.weimData = weimData;
            this.expectedData = expectedData;
        }
        #endregion

        #region Properties

        [Description(null)]
        public TU32 CycleCount
        {
            get { return cycleCount; }
            set { cycleCount = value; }
        }
        [Description(null)]
        public TBool LastResult
        {
            get { return lastResult; }
            set { lastResult = value; }
        }
        [Description(null)]
        public TU16 Index
        {
            get { return index; }
            set { index = value; }
        }
        [Description(null)]
        public TU16 WeimData
        {
            get { return weimData; }
            set { weimData = value; }
        }
        [Description(null)]
        public TU16 ExpectedData
        {
            get { return expectedData; }
            set { expectedData = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Browsable(false) hides the identification properties from a property-grid display, while
        /// the payload properties above stay visible with their Description text.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "TestWeimContinouslyResult"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        /// <summary>
        /// Casting each field to DeviceValueType lets every type write itself through the same
        /// call. The catch rethrows unchanged, so any writer failure reaches the caller.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)cycleCount).ToBinaryStream(writer);
                ((DeviceValueType)lastResult).ToBinaryStream(writer);
                ((DeviceValueType)index).ToBinaryStream(writer);
                ((DeviceValueType)weimData).ToBinaryStream(writer);
                ((DeviceValueType)expectedData).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Because each UnPack writes straight into its field through the out parameter, a read
        /// that throws partway leaves the earlier fields already replaced.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU32>(reader, out cycleCount);
                Globals.UnPack<TBool>(reader, out lastResult);
                Globals.UnPack<TU16>(reader, out index);
                Globals.UnPack<TU16>(reader, out weimData);
                Globals.UnPack<TU16>(reader, out expectedData);
                // Set only after the last read, so Fine means all five values came from the
                // stream.
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                // Marks the object as failed before rethrowing, so a caller that catches the
                // exception can still see that parsing did not complete.
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

    #region VerifyFpgaInt

    /// <summary>
    /// Same structure as the cycle result event, but with two fields instead of five.
    /// </summary>
    [DeviceEvent]
    public class VerifyFpgaInt_Event : DeviceEventFromServer<VerifyFpgaInt_Event>
    {
        /// <summary>
        /// Id 2 on interface 15, next to 3 for TestWeimContinouslyResult_Event.
        /// </summary>
        public const byte Id = 2;

        #region Private Variables

        /// <summary>
        /// Written and read as timeStamps then diff. The property descriptions give both in FPGA
        /// timestamp units, with diff being the signed deviation from an expected value.
        /// </summary>
        private TU32 timeStamps;
        private TS32 diff;

        #endregion

        #region Constructors

        ///<summary>
        ///Default constructor. Member variables are initialized with invalid data.
        ///</summary>
        public VerifyFpgaInt_Event() :
            base()
        {
            this.timeStamps = new TU32();
            this.diff = new TS32();
        }

        ///<summary>
        ///Constructor which initializes the properties with the given arguments. 
        ///</summary>
        public VerifyFpgaInt_Event(TU32 timeStamps, TS32 diff) :
            base()
        {
            this.timeStamps = timeStamps;
            this.diff = diff;
        }
        #endregion

        #region Properties

        [Description("Time between two fpga interrupt in fpga timestamp.")]
        public TU32 TimeStamps
        {
            get { return timeStamps; }
            set { timeStamps = value; }
        }
        [Description("Diff from expected value in fpga-timesstamp. ")]
        public TS32 Diff
        {
            get { return diff; }
            set { diff = value; }
        }

        #endregion

        #region Overrides

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "VerifyFpgaInt"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 15; } }

        /// <summary>
        /// Writes the TU32 first, then the TS32, with no length or count prefix added here.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)timeStamps).ToBinaryStream(writer);
                ((DeviceValueType)diff).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order ToBinaryStream writes: TU32 first, then the signed TS32.
                // A stream written by one method is therefore read back field for field by the
                // other.
                Globals.UnPack<TU32>(reader, out timeStamps);
                Globals.UnPack<TS32>(reader, out diff);
                this.Parsed = ParsedStatus.Fine;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error_Fatal;
                throw;
            }
        }

        #endregion
    }

    #endregion

}
