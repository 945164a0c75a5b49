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
[Response()]
[Description("This triggers a store of the values from the accelerometer")]
	public class SampleAccelerometer_Response : DeviceResponse<SampleAccelerometer_Response>
	{
		/// <summary>
		/// Identifier of SampleAccelerometer_Response
		/// </summary>
		public const byte Id = 14;
		/// <summary>
		/// The number of samples actually grabbed.
		/// </summary>
		private TU16 sampleCount;
		/// <summary>
		/// Samples from the X channel.
		/// </summary>
		private TArray<TU16> xSamples;
		/// <summary>
		/// Samples from the Y channel.
		/// </summary>
		private TArray<TU16> ySamples;

		/// <summary>
		/// Construct a instance with default.
		/// </summary>
public SampleAccelerometer_Response()
		{
			// Both sample arrays start as empty TArrays rather than null, so ToBinaryStream can
			// run on a default instance.
			sampleCount	= new TU16();
			xSamples = new TArray<TU16>();
			ySamples = new TArray<TU16>();
		}
		/// <summary>
		/// Construct a instance with parameters.
		/// </summary>
public SampleAccelerometer_Response(TU16 sampleCount,TArray<TU16> xSamples,TArray<TU16> ySamples)
		{
			// Nothing ties sampleCount to the array lengths, so a caller can build a reply whose
			// count disagrees with the arrays.
			this.sampleCount = sampleCount;
			this.xSamples = xSamples;
			this.ySamples = ySamples;
		}
		/// <summary>
		/// The number of samples actually grabbed.
		/// </summary>
[Description("The number of samples actually grabbed.")]
public TU16 SampleCount { get { return sampleCount; } set { sampleCount = value; } }		/// <summary>
		/// Samples from the X channel.
		/// </summary>
[Description("Samples from the X channel.")]
public TU16[] XSamples { get { return (TU16[])xSamples; } set { xSamples = (TArray<TU16>)value; } }		/// <summary>
		/// Samples from the Y channel.
		/// </summary>
[Description("Samples from the Y channel.")]
public TU16[] YSamples { get { return (TU16[])ySamples; } set { ySamples = (TArray<TU16>)value; } }		/// <summary>
		/// Indicates whether or not the function is internal or external.
		/// </summary>
[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }		/// <summary>
		/// Unique function identifier of SampleAccelerometer_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_Id { get { return 14; } }		/// <summary>
		/// Name of SampleAccelerometer_Response.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override string Func_Name { get { return "SampleAccelerometer"; } }		/// <summary>
		/// Identifier of interface that it belongs to.
		/// </summary>
[System.ComponentModel.Browsable(false)]
		public override byte Func_InterfaceId { get { return 41; } }
		/// <summary>
		/// Default timeout in milliseconds for response of SampleAccelerometer_Response.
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
				sampleCount.ToBinaryStream(writer);
				// The wire order is count, then the X array, then the Y array. Each array is
				// written by TArray's own serializer.
				xSamples.ToBinaryStream(writer);
				ySamples.ToBinaryStream(writer);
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
				// The fields are read in the same order they were written: count, X, then Y. The
				// arrays are decoded by UnPack, not sized from sampleCount.
				Globals.UnPack(reader, out sampleCount);				Globals.UnPack(reader, out xSamples);				Globals.UnPack(reader, out ySamples);				Parsed = ParsedStatus.OK;			}
			catch(System.Exception )
			{
				// A failure on the Y array can leave count and X already replaced, so only Parsed
				// tells whether the instance is whole.
				Parsed = ParsedStatus.Exception;
				throw;
			}
		}
	}
}
