using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Request on interface 0x14, function 0x05, carrying one flag for switching the servo on.
	/// ServoOn_Response uses the same Id.
	/// </summary>
	[Request]
	public class ServoOn_Request : DeviceRequest<ServoOn_Request>
	{
		/// <summary> The Id of the request
		/// </summary>
		public const byte Id = 0x05;



		private TBool on;


		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="ServoOn_Request"/> class. </summary>
		public ServoOn_Request()
			: this(new TBool()) { }

		/// <summary> Initializes a new instance of the <see cref="ServoOn_Request"/> class. </summary>
		/// <param name="on"> Value to assign to the On property</param>
		public ServoOn_Request(	TBool on) {
			this.on = on;
		}
		#endregion

		#region PROPERTY On

		[Description(null)] 
		public TBool On
		{
			get {
				return on;	}
			set	{
				this.on = value;}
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
				// Must equal the Id constant and ServoOn_Response's Func_Id.
				return 0x05;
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
				return "ServoOn";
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
				// The request body is just this flag.
				on.ToBinaryStream(writer);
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
				// Reads the single flag written by ToBinaryStream.
				Globals.UnPack(reader, out on);
				// This is set only after the flag was read. A failed read sets Failed and
				// rethrows.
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
