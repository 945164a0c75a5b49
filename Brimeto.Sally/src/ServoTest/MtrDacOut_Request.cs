using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Request on interface 0x14, function 0x03, with amplitude, angle and peak values for the
	/// horizontal and vertical axes. MtrDacOut_Response uses the same Id.
	/// </summary>
	[Request]
	public class MtrDacOut_Request : DeviceRequest<MtrDacOut_Request>
	{
		/// <summary> The Id of the request
		/// </summary>
		public const byte Id = 0x03;



		/// <summary>
		/// All six values are unsigned, so none of them can carry a negative number.
		/// </summary>
		private TU32 horAmpl;
		private TU32 horAngle;
		private TU32 horPeak;
		private TU32 vertAmpl;
		private TU32 vertAngle;
		private TU32 vertPeak;


		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="MtrDacOut_Request"/> class. </summary>
		public MtrDacOut_Request()
			: this(new TU32(), new TU32(), new TU32(), new TU32(), new TU32(), new TU32()) { }

		/// <summary> Initializes a new instance of the <see cref="MtrDacOut_Request"/> class. </summary>
		/// <param name="horAmpl"> Value to assign to the HorAmpl property</param>
	    /// <param name="horAngle"> Value to assign to the HorAngle property</param>
	    /// <param name="horPeak"> Value to assign to the HorPeak property</param>
	    /// <param name="vertAmpl"> Value to assign to the VertAmpl property</param>
	    /// <param name="vertAngle"> Value to assign to the VertAngle property</param>
	    /// <param name="vertPeak"> Value to assign to the VertPeak property</param>
		public MtrDacOut_Request(	TU32 horAmpl, 	TU32 horAngle, 	TU32 horPeak, 	TU32 vertAmpl, 	TU32 vertAngle, 	TU32 vertPeak) {
			this.horAmpl = horAmpl;
			this.horAngle = horAngle;
			this.horPeak = horPeak;
			this.vertAmpl = vertAmpl;
			this.vertAngle = vertAngle;
			this.vertPeak = vertPeak;
		}
		#endregion

		#region PROPERTY HorAmpl

		[Description(null)] 
		public TU32 HorAmpl
		{
			get {
				return horAmpl;	}
			set	{
				this.horAmpl = value;}
		}
		#endregion

		#region PROPERTY HorAngle

		[Description(null)] 
		public TU32 HorAngle
		{
			get {
				return horAngle;	}
			set	{
				this.horAngle = value;}
		}
		#endregion

		#region PROPERTY HorPeak

		[Description(null)] 
		public TU32 HorPeak
		{
			get {
				return horPeak;	}
			set	{
				this.horPeak = value;}
		}
		#endregion

		#region PROPERTY VertAmpl

		[Description(null)] 
		public TU32 VertAmpl
		{
			get {
				return vertAmpl;	}
			set	{
				this.vertAmpl = value;}
		}
		#endregion

		#region PROPERTY VertAngle

		[Description(null)] 
		public TU32 VertAngle
		{
			get {
				return vertAngle;	}
			set	{
				this.vertAngle = value;}
		}
		#endregion

		#region PROPERTY VertPeak

		[Description(null)] 
		public TU32 VertPeak
		{
			get {
				return vertPeak;	}
			set	{
				this.vertPeak = value;}
		}
		#endregion

		#region CLASS PROPERTY IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region FUNCTION PROPERTY Func_Id

		/// <summary> The identifier of the function
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				// Must equal the Id constant and MtrDacOut_Response's Func_Id.
				return 0x03;
			}
		}

		#endregion

		#region FUNCTION PROPERTY Func_Name

		/// <summary> The name of the function
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "MtrDacOut";
			}
		}

		#endregion
		#region INTERFACE PROPERTY Iface_Id

		/// <summary> The identifier of the interface
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				return 0x14;
			}
		}

		#endregion

		/// <summary>
		///  The Default time out for waiting for a Response
		/// </summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get
			{
				// Zero, as for every message in this interface.
				return (TU16)0;
			}
		}

		#region SERIALIZER

		/// <summary>
		///  Serializes the object to binary format.
		/// </summary>
		/// <param name="writer"> An new instance of <see cref="BinaryWriter"/> </param>
		/// <exception cref="Exception"> If some other error occurs </exception>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire order is the three horizontal values (amplitude, angle, peak), then the
				// three vertical values in the same sequence. Since all six share one type, a
				// reordering would not fail to parse. It would only shift values between fields.
				horAmpl.ToBinaryStream(writer);
				horAngle.ToBinaryStream(writer);
				horPeak.ToBinaryStream(writer);
				vertAmpl.ToBinaryStream(writer);
				vertAngle.ToBinaryStream(writer);
				vertPeak.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#region DESERIALIZER

		/// <summary>
		///  Deserializes the object from binary format.
		/// </summary>
		/// <param name="reader"> An new instance of <see cref="BinaryReader"/> </param>
		/// <param name="count"> The number of bytes that are parsed.
		///  If signed and negative, then the size of the object is not know.
		///  If signed and positive, you can check the count against the value count to check the integrity of the binding/serializer.
		///  If unsigned, then the size of the object is not known. </param>
		/// <exception cref="Exception"> If some other error occurs </exception>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Must read in exactly the order ToBinaryStream writes. Identical field types mean
				// a mismatch goes unnoticed here.
				Globals.UnPack(reader, out horAmpl);
				Globals.UnPack(reader, out horAngle);
				Globals.UnPack(reader, out horPeak);
				Globals.UnPack(reader, out vertAmpl);
				Globals.UnPack(reader, out vertAngle);
				Globals.UnPack(reader, out vertPeak);
				// This is set only after all six values were read. On a failed read, earlier
				// fields keep their new values and Parsed becomes Failed.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

	}


}
