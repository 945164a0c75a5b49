using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Event from the server on interface 0x14, function 0x02. Its only payload is a flag reporting
	/// whether oscillation was detected.
	/// </summary>
	[DeviceEvent]
	public class OscilationDetect_Event : DeviceEventFromServer<OscilationDetect_Event>
	{
		/// <summary> The Id of the event
		/// </summary>
		public const byte Id = 0x02;



		private TBool detect;


		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="OscilationDetect_Event"/> class. </summary>
		public OscilationDetect_Event()
			: this(new TBool()) { }

		/// <summary> Initializes a new instance of the <see cref="OscilationDetect_Event"/> class. </summary>
		/// <param name="detect"> Value to assign to the Detect property</param>
		public OscilationDetect_Event(	TBool detect) {
			this.detect = detect;
		}
		#endregion

		#region PROPERTY Detect

		[Description(null)] 
		public TBool Detect
		{
			get {
				return detect;	}
			set	{
				this.detect = value;}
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
				// Must equal the Id constant above.
				return 0x02;
			}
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

		#region FUNCTION PROPERTY Func_Name

		/// <summary> The name of the function
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "OscilationDetect";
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
				// This is the same interface id as the other messages in this namespace.
				return 0x14;
			}
		}

		#endregion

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
				// The body is this single flag. ParseBinaryStream must read exactly one value of
				// the same type.
				detect.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out detect);
				// This is set only after the flag was read. On any exception from UnPack, Parsed
				// is set to Failed and the exception propagates.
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
