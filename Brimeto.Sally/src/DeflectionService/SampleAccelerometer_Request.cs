using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.DeflectionService
{
	/// <summary>
	/// This triggers a store of the values from the accelerometer
	/// </summary>
[Request()]
[Description("This triggers a store of the values from the accelerometer")]
	public class SampleAccelerometer_Request : DeviceRequest<SampleAccelerometer_Request>
	{
		/// <summary>
		/// Identifier of SampleAccelerometer_Request
		/// </summary>
		public const byte Id = 14;
		/// <summary>
		/// The number of samples requested.
		/// </summary>
		private TU16 sampleCount;

		/// <summary>
		/// Construct a instance with default.
		/// </summary>
public SampleAccelerometer_Request()
		{
			// The default count is a fresh TU16. Any count sent here is limited to the 16-bit
			// range of TU16.
			sampleCount	= new TU16();
		}
		/// <summary>
		/// Construct a instance with parameters.
		/// </summary>
public SampleAccelerometer_Request(TU16 sampleCount)
		{
			// This is the number requested. The response's own SampleCount reports how many were
			// actually grabbed, which may differ.
			this.sampleCount = sampleCount;
		}
		/// <summary>
		/// The number of samples requested.
		/// </summary>
[Description("The number of samples requested.")]
public TU16 SampleCount { get { return sampleCount; } set { sampleCount = value; } }		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SampleAccelerometer_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 14; } }		/// <summary>
		/// Name of SampleAccelerometer_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SampleAccelerometer"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SampleAccelerometer_Request.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override TU16 DefaultTimeOut { get { return 0; } }		/// <summary>
		/// Serialize the object into a binary writer.
		/// </summary>
		/// <param name="writer">Buffer streaming.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The payload is only the TU16 count.
				sampleCount.ToBinaryStream(writer);
			}
			catch(System.Exception )
			{
				throw;
			}
		}		/// <summary>
		/// Parse a binary reader to the object.
		/// </summary>
		/// <param name="reader">Buffer streaming.</param>
		/// <param name="count">Buffer length.</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The count is read back with Globals.UnPack, mirroring the single write.
				Globals.UnPack(reader, out sampleCount);				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// Parsed is recorded as failed before the exception propagates.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
