using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Starts a test.
	/// </summary>
	[Brimeto.Types.RequestAttribute]
    public class SdramTestStart_Request : DeviceRequest<SdramTestStart_Request>
    {
		/// <summary>
		/// The unique ID for this SdramTestStart_Request function.
		/// </summary>
        public const byte Id = 2;

        /// <summary>
        /// Defaults to NoTest, so a request sent without setting TestType carries NoTest.
        /// </summary>
        SdramTest testType = SdramTest.NoTest;

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
        public SdramTestStart_Request() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="testType">Specifies the type of test to run.</param>
        public SdramTestStart_Request(SdramTest testType)
            : base()
        {
            this.testType = testType;
        }

		/// <summary>
		/// Specifies the type of test to run.
		/// </summary>
        [System.ComponentModel.Description("Specifies the type of test to run.")]
        public SdramTest TestType
        {
            get { return testType; }
            set { testType = value; }
        }

		/// <summary>
		/// Indicates if this is an internal function (not available on the Binary Interface) or an external
		/// function (available on the Binary Interface).
		/// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

		/// <summary>
		/// The ID of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 2; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "SdramTestStart"; } }

		/// <summary>
		/// The unit's unique ID.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 40; } }

		/// <summary>
		/// The default timeout.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes this object out onto a stream.
        /// </summary>
        /// <param name="writer">The stream writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The only payload is the test type enum, written with the same CalrivoSerializeRoot
                // helper the GetResult response uses for its test type.
                CalrivoSerializeRoot.WriteEnum<SdramTest>(testType, writer);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Reads this object in from a stream.
        /// </summary>
        /// <param name="reader">The stream reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Mirrors ToBinaryStream by reading one enum value with the matching helper.
                testType = (SdramTest)CalrivoSerializeRoot.ReadEnum<SdramTest>(reader);
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // The status is marked Fail before rethrowing, so the object shows that the test
                // type was not read.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
