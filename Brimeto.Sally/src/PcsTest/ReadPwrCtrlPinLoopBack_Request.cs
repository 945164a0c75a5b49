//*---------------------------------------------------------------------------------------
//*
//* File:			ReadPwrCtrlPinLoopBack_Request.cs
//*
//* Description:    Read Pwr Ctrl pin loopback value to check if pin low or high
//	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>Read Pwr Ctrl pin loopback value to check if pin low or high
	/// </summary>
	[Request]

	public class ReadPwrCtrlPinLoopBack_Request : DeviceRequest<ReadPwrCtrlPinLoopBack_Request>
	{
		#region Declarations

		/// <summary>Function Id of ReadPwrCtrlPinLoopBack</summary>
		public const byte Id = 5;

		private PwrCtrlPin pin;

		#endregion

		#region Construction

		/// <summary>Default constructor for ReadPwrCtrlPinLoopBack_Request</summary>
		public ReadPwrCtrlPinLoopBack_Request()
		{
			// Without an argument the request asks about the Reset_Bar pin.
			this.pin = PwrCtrlPin.Reset_Bar;
		}

		/// <summary>Constructor - for ReadPwrCtrlPinLoopBack_Request</summary>
		public ReadPwrCtrlPinLoopBack_Request(PwrCtrlPin pin)
		{
			this.pin = pin;
		}

		#endregion

		#region Properties

		[Description("")]
		public PwrCtrlPin Pin
		{
			get { return pin; }
			set { pin = value; }
		}

		/// <summary>Set to true if this is an internal call</summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>Function number of ReadPwrCtrlPinLoopBack</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Must equal the Id constant. The request and its response both use function number 5,
			// which is how a reply is matched to this request.
			get { return 5; }
		}

		/// <summary>Function name</summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadPwrCtrlPinLoopBack"; }
		}

		/// <summary>Function ID of PcsTest</summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			// Interface number 15 is shared by every PcsTest message. Together with Func_Id it
			// selects the firmware function.
			get { return 15; }
		}

		/// <summary>Default timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		#endregion

		#region Methods

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The pin is the whole payload. This must write exactly what ReadEnum reads back
				// in ParseBinaryStream.
				CalrivoSerializeRoot.WriteEnum<PwrCtrlPin>(pin, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Read from BinaryReader and parse object</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				pin = (PwrCtrlPin)CalrivoSerializeRoot.ReadEnum<PwrCtrlPin>(reader);

				// Set only once the pin has been read. On failure Parsed becomes NOK and the same
				// exception is rethrown to the caller.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.NOK;

				throw;
			}
		}

	

		#endregion
	}

}
