//*---------------------------------------------------------------------------------------
//*
//* File:			ReadPwrCtrlPinLoopBack_Response.cs
//*
//* Description:    Read Pwr Ctrl pin loopback value to check if pin low or high
//*	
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
	[Response]

	public class ReadPwrCtrlPinLoopBack_Response : DeviceResponse<ReadPwrCtrlPinLoopBack_Response>
	{
		#region Declarations

		/// <summary>Function Id of ReadPwrCtrlPinLoopBack</summary>
		public const byte Id = 5;

		private TBool value;

		#endregion

		#region Construction

		/// <summary>Default constructor for ReadPwrCtrlPinLoopBack_Response</summary>
		public ReadPwrCtrlPinLoopBack_Response()
		{
			// Holds a fresh TBool until a reply is parsed, so ToBinaryStream always has an object
			// to write.
			this.value = new TBool();
		}

		/// <summary>Constructor - for ReadPwrCtrlPinLoopBack_Response</summary>
		public ReadPwrCtrlPinLoopBack_Response(TBool value)
		{
			this.value = value;
		}
		#endregion

		#region Properties

		[Description("")]
		public TBool Value
		{
			// In the getter, value names the field. In the setter it names the incoming argument,
			// which is why the field needs this.value there.
			get { return value; }
			set { this.value = value; }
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
			// Uses the same function number 5 as ReadPwrCtrlPinLoopBack_Request, so this reply
			// pairs with it.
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
				value.ToBinaryStream(writer);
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
				// The TBool is the only field. Its wire form must match what value.ToBinaryStream
				// writes.
				Globals.UnPack<TBool>(reader, out value);
			
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.NOK;

				// Parsed is already NOK before the rethrow, so a caller that catches the exception
				// can still check it.
				throw;
			}
		}

	

		#endregion
	}

}
