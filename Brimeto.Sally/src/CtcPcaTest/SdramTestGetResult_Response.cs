using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CtcPcaTest
{
	/// <summary>
	/// Returns the result of the previous test.
	/// </summary>
	[Brimeto.Types.ResponseAttribute]
	[System.ComponentModel.Description("Returns the result of the previous test.")]
	public class SdramTestGetResult_Response : DeviceResponse<SdramTestGetResult_Response>
	{
		/// <summary>
		/// The unique ID for this SdramTestGetResult_Response function.
		/// </summary>
		public const byte Id = 1;

		/// <summary>
		/// Defaults to NoTest, so a response that was never filled in or parsed reports that no
		/// test type is set.
		/// </summary>
		SdramTest testType = SdramTest.NoTest;
		TU32 address = new TU32();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
		public SdramTestGetResult_Response() : base() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="testType">Specifies the type of test that has been executing.</param>
		/// <param name="address">The last tested address.</param>
		public SdramTestGetResult_Response(SdramTest testType, TU32 address)
		{
			this.testType = testType;
			this.address = address;
		}

		/// <summary>
		/// Specifies the type of test that has been executing.
		/// </summary>
		[System.ComponentModel.Description("Specifies the type of test that has been executing")]
		public SdramTest TestType
		{
			get { return testType; }
			set { testType = value; }
		}

		/// <summary>
		/// The last tested address.
		/// </summary>
		[System.ComponentModel.Description("The last tested address.")]
		public TU32 Address
		{
			get { return address; }
			set { address = value; }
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
		public override byte Func_Id { get { return 1; } }

		/// <summary>
		/// The name of the function.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SdramTestGetResult"; } }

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
				// The wire layout is the test type enum followed by the last tested address.
				// ParseBinaryStream reads them in the same order.
				CalrivoSerializeRoot.WriteEnum<SdramTest>(testType, writer);
				address.ToBinaryStream(writer);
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
				// The test type is assigned before the address is read, so if reading the address
				// throws, TestType already holds the new value while Address keeps the old one.
				testType = (SdramTest)CalrivoSerializeRoot.ReadEnum<SdramTest>(reader);
				Globals.UnPack(reader, out address);
				// Success is set only after both fields have been read.
				this.Parsed = ParsedStatus.Success;
			}
			catch (Exception)
			{
				// Rethrown after marking failure, so the caller gets both the exception and the
				// Fail status.
				this.Parsed = ParsedStatus.Fail;
				throw;
			}
		}
	}
}
