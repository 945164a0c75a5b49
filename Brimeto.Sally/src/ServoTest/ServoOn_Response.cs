using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Response to ServoOn_Request with no fields and an empty body.
	/// </summary>
	[Response]
	public class ServoOn_Response : DeviceResponse<ServoOn_Response>
	{
		/// <summary> The Id of the response
		/// </summary>
		public const byte Id = 0x05;



		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="ServoOn_Response"/> class. </summary>
		public ServoOn_Response()
		{ }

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
				// Must equal the request's Func_Id, 0x05, and the Id constant above.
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
				// This is the same name as in ServoOn_Request.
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
			// Nothing is written because the response carries no payload.
			try
			{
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
				// No bytes are consumed, so this always reports Ok.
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
