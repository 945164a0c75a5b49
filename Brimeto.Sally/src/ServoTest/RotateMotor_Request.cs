using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Request on interface 0x14, function 0x02, with an amplitude and a speed for each of the
	/// horizontal and vertical axes. RotateMotor_Response uses the same Id.
	/// </summary>
	[Request]
	public class RotateMotor_Request : DeviceRequest<RotateMotor_Request>
	{
		/// <summary> The Id of the request
		/// </summary>
		public const byte Id = 0x02;



		/// <summary>
		/// Amplitudes are unsigned while speeds are signed, so only the speeds can carry negative
		/// values.
		/// </summary>
		private TU32 horAmpl;
		private TS32 horSpeed;
		private TU32 vertAmpl;
		private TS32 vertSpeed;


		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="RotateMotor_Request"/> class. </summary>
		public RotateMotor_Request()
			: this(new TU32(), new TS32(), new TU32(), new TS32()) { }

		/// <summary> Initializes a new instance of the <see cref="RotateMotor_Request"/> class. </summary>
		/// <param name="horAmpl"> Value to assign to the HorAmpl property</param>
	    /// <param name="horSpeed"> Value to assign to the HorSpeed property</param>
	    /// <param name="vertAmpl"> Value to assign to the VertAmpl property</param>
	    /// <param name="vertSpeed"> Value to assign to the VertSpeed property</param>
		public RotateMotor_Request(	TU32 horAmpl, 	TS32 horSpeed, 	TU32 vertAmpl, 	TS32 vertSpeed) {
			this.horAmpl = horAmpl;
			this.horSpeed = horSpeed;
			this.vertAmpl = vertAmpl;
			this.vertSpeed = vertSpeed;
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

		#region PROPERTY HorSpeed

		[Description(null)] 
		public TS32 HorSpeed
		{
			get {
				return horSpeed;	}
			set	{
				this.horSpeed = value;}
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

		#region PROPERTY VertSpeed

		[Description(null)] 
		public TS32 VertSpeed
		{
			get {
				return vertSpeed;	}
			set	{
				this.vertSpeed = value;}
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
				// Must equal the Id constant and RotateMotor_Response's Func_Id.
				return 0x02;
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
				return "RotateMotor";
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
				// Wire order is horAmpl, horSpeed, vertAmpl, vertSpeed, with horizontal before
				// vertical and amplitude before speed. The parser relies on this order.
				horAmpl.ToBinaryStream(writer);
				horSpeed.ToBinaryStream(writer);
				vertAmpl.ToBinaryStream(writer);
				vertSpeed.ToBinaryStream(writer);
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
				// Reads in the same order ToBinaryStream writes. Swapping two lines would silently
				// assign an amplitude to a speed, or mix up the axes.
				Globals.UnPack(reader, out horAmpl);
				Globals.UnPack(reader, out horSpeed);
				Globals.UnPack(reader, out vertAmpl);
				Globals.UnPack(reader, out vertSpeed);
				// This is reached only after all four values were read. If a read throws, the
				// fields already read stay updated and Parsed becomes Failed.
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
