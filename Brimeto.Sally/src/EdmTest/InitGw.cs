using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest {
	/// <summary>Make the GW find mechanical end positon and edges of grey scale.</summary>
	[Description("Make the GW find mechanical end positon and edges of grey scale.")]
	[Brimeto.Types.Request]
	public class InitGw_Request
		: Brimeto.Types.Devices.DeviceRequest<InitGw_Request> {

		/// <summary>
		/// Id of the function InitGw
		/// </summary>
		public const byte Id = 152;

		
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "InitGw"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			// The timeout is ten times that of the other commands here, which allows for the wedge
			// to run to its mechanical end stop and find the scale edges.
			get { return 10; }
		}

		public InitGw_Request () {}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			// Initialisation takes no arguments, so the request has no body.
			try {
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try {			
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
	
	/// <summary>Make the GW find mechanical end positon and edges of grey scale.</summary>
	[Description("Make the GW find mechanical end positon and edges of grey scale.")]
	[Brimeto.Types.Response]
	public class InitGw_Response
		: Brimeto.Types.Devices.DeviceResponse<InitGw_Response> {

		/// <summary>
		/// Id of the function InitGw
		/// </summary>
		public const byte Id = 152;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }

		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }

		[Browsable(false)]
		public override string Func_Name { get { return "InitGw"; } }

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get { return 21; }
		}
		
		[Browsable(false)]
		public override Brimeto.Types.TU16 DefaultTimeOut {
			// The reply timeout is kept equal to the request's 10 so that the wait is not cut
			// short.
			get { return 10; }
		}

		public InitGw_Response () {
		}

	#region PARSE METHODS.
		/// <summary>
		/// Convert this object to a binary data stream.
		/// </summary>
		/// <param name="writer"> <see cref="BinaryWriter"/></param>
		public override void ToBinaryStream(BinaryWriter writer) {

			try {
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Parse the binary data stream into this objects properties.
		/// </summary>
		/// <param name="reader"> <see cref="BinaryReader"/> </param>
		/// <param name="count">
		/// The length of the Stream.
		/// </param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// The reply has no body, so success is shown only by its arrival within the timeout.
			try {			
				Parsed = Brimeto.Types.ParsedStatus.Complete;
			} catch(Exception) {
				Parsed = Brimeto.Types.ParsedStatus.BufferInComplete;
				throw;
			}
		}
	#endregion
	}
}
