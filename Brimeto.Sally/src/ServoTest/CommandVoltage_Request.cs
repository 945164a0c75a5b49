using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Request on interface 0x14, function 0x04, with one command voltage per axis.
	/// CommandVoltage_Response uses the same Id.
	/// </summary>
	[Request]
	public class CommandVoltage_Request : DeviceRequest<CommandVoltage_Request>
	{
		/// <summary> The Id of the request
		/// </summary>
		public const byte Id = 0x04;



		/// <summary>
		/// Both voltages are signed, so negative values can be sent for either axis.
		/// </summary>
		private TS32 horVoltage;
		private TS32 vertVoltage;


		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="CommandVoltage_Request"/> class. </summary>
		public CommandVoltage_Request()
			: this(new TS32(), new TS32()) { }

		/// <summary> Initializes a new instance of the <see cref="CommandVoltage_Request"/> class. </summary>
		/// <param name="horVoltage"> Value to assign to the HorVoltage property</param>
	    /// <param name="vertVoltage"> Value to assign to the VertVoltage property</param>
		public CommandVoltage_Request(	TS32 horVoltage, 	TS32 vertVoltage) {
			this.horVoltage = horVoltage;
			this.vertVoltage = vertVoltage;
		}
		#endregion

		#region PROPERTY HorVoltage

		[Description(null)] 
		public TS32 HorVoltage
		{
			get {
				return horVoltage;	}
			set	{
				this.horVoltage = value;}
		}
		#endregion

		#region PROPERTY VertVoltage

		[Description(null)] 
		public TS32 VertVoltage
		{
			get {
				return vertVoltage;	}
			set	{
				this.vertVoltage = value;}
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
				// Must equal the Id constant and CommandVoltage_Response's Func_Id.
				return 0x04;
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
				return "CommandVoltage";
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
				// Wire order is horizontal voltage first, then vertical. Both have the same type,
				// so a swap would go undetected when parsing.
				horVoltage.ToBinaryStream(writer);
				vertVoltage.ToBinaryStream(writer);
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
				// Mirrors ToBinaryStream: horizontal, then vertical.
				Globals.UnPack(reader, out horVoltage);
				Globals.UnPack(reader, out vertVoltage);
				// This is set only after both values were read. On failure, Parsed becomes Failed
				// and the exception is rethrown.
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
