/*
 * Defines the message pair that starts a DDR memory test on the board: the request picks the test
 * suite, memory size, repeat count and whether the board resets itself afterwards, and the
 * response carries no data. Both classes report function id 22 and interface id 47. Serialization
 * and parsing walk the request fields in one fixed order, so the two methods must change together.
 * The description notes that the board stops answering after this response, which is why the reset
 * flag and the later result query matter.
 */
namespace Brimeto.Sally.Mx35Test
{
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

    /// <summary>
    /// Start DDR SDRAM Memory Test. NOTE: After the XNP response the CPU will no longer respond to USB/XNP traffic and a reset of the board is needed to recover. 
    /// </summary>
    [Description("Start DDR SDRAM Memory Test. NOTE: After the XNP response the CPU will no longer respond to USB/XNP traffic and a reset of the board is needed to recover. ")]
    [Request]
    public class DdrTestStart_Request : DeviceRequest<DdrTestStart_Request>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 22;
        DdrTestType testType;
        TU32 memorySize;
        TU32 iterations;
        TBool resetAfterTest;


        /// <summary>
        /// With these defaults, a request with no arguments runs the Small suite once, with memory
        /// size 0, and the board resets itself afterwards instead of waiting for a manual reset.
        /// Setting Iterations to 0 would instead repeat the test forever.
        /// </summary>
        public DdrTestStart_Request()
        {
            this.testType = DdrTestType.Small;
            this.memorySize = new TU32(0);
            this.iterations = new TU32(1);
            this.resetAfterTest = new TBool(true);
        }

        /// <summary>
        /// Stores the arguments as given; no range check is made on memory size or iterations here.
        /// </summary>
        public DdrTestStart_Request(DdrTestType testType, TU32 memorySize, TU32 iterations, TBool resetAfterTest)
        {
            this.testType = testType;
            this.memorySize = memorySize;
            this.iterations = iterations;
            this.resetAfterTest = resetAfterTest;
        }

        [Description("Test suite to execute.")]
        public DdrTestType TestType
        {
            get { return this.testType; }
            set { this.testType = value; }
        }

        [Description("Memory size to test in MB")]
        public TU32 MemorySize
        {
            get { return this.memorySize; }
            set { this.memorySize = value; }
        }

        [Description("How many times should the test be repeated. 0 means forever.")]
        public TU32 Iterations
        {
            get { return this.iterations; }
            set { this.iterations = value; }
        }

        [Description("If the board should perform an automatic reset after the test sequence is done. If this is set to False some one must reset the board to be able to use it again.")]
        public TBool ResetAfterTest
        {
            get { return this.resetAfterTest; }
            set { this.resetAfterTest = value; }
        }


        [DefaultValue(false)]
        public override bool IsInternal
        { 
            get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return 22; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DdrTestStart"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The wire order is test type, memory size, iterations, reset flag. For a default
                // request that is Small, 0, 1, true. ParseBinaryStream reads the same sequence, so
                // reordering one side alone breaks the other.
                CalrivoSerializeRoot.WriteEnum<DdrTestType>(this.testType, writer);
                this.memorySize.ToBinaryStream(writer);
                this.iterations.ToBinaryStream(writer);
                this.resetAfterTest.ToBinaryStream(writer);
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The enum comes first, read through the helper that matches WriteEnum on the
                // write side, followed by the three scalar fields in write order.
                this.testType = CalrivoSerializeRoot.ReadEnum<DdrTestType>(reader);
                Globals.UnPack(reader, out this.memorySize);
                Globals.UnPack(reader, out this.iterations);
                Globals.UnPack(reader, out this.resetAfterTest);

                // Parsed is set only after all four fields have been read.
                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                // Marks the failure before rethrowing. Fields read before the exception keep their
                // new values.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }

    /// <summary>
    /// Start DDR SDRAM Memory Test. NOTE: After the XNP response the CPU will no longer respond to USB/XNP traffic and a reset of the board is needed to recover. 
    /// </summary>
    [Description("Start DDR SDRAM Memory Test. NOTE: After the XNP response the CPU will no longer respond to USB/XNP traffic and a reset of the board is needed to recover. ")]
    [Response]
    public class DdrTestStart_Response : DeviceResponse<DdrTestStart_Response>
    {
        /// <summary>
        /// Must stay equal to the value returned by Func_Id.
        /// </summary>
        public const byte Id = 22;

        /// <summary>
        /// The response has no fields; receiving it is the whole acknowledgement.
        /// </summary>
        public DdrTestStart_Response()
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
            get { return 22; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "DdrTestStart"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get { return 47; }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get { return 0; }
        }

        #region Serialize

        /// <summary>
        /// Write the object to a binary stream
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // The body is empty, so nothing is written.
            try
            {
            }

            catch (Exception)
            {
                throw;
            }
        }
        #endregion // Serialize

        #region Parse

        /// <summary>
        /// Parses a binary stream.
        /// </summary>
        /// <remarks>Throws an exception on error</remarks>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Nothing is read, so an empty response always parses as Complete.
                Parsed = ParsedStatus.Complete;
            }

            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }


        #endregion // Parse

    }


}
