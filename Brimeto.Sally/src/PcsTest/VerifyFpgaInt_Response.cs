//*---------------------------------------------------------------------------------------
//*
//* File:			VerifyFpgaInt_Response.cs
//*
//* Description:    
//	Verify that the the time between two intrerrupt from fpga is between the two limits.
//	If one of the limits reached, a event will be sent.
//*	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>Verify that the the time between two intrerrupt from fpga is between the two limits.
	///If one of the limits reached, a event will be sent.
	/// </summary>
	[Response]

	[Description("Verify that the the time between two intrerrupt from fpga is between the two limits.\nIf one of the limits reached, a event will be sent.")]
	public class VerifyFpgaInt_Response : DeviceResponse<VerifyFpgaInt_Response>
	{
		#region Declarations

		/// <summary>Function Id of VerifyFpgaInt</summary>
		public const byte Id = 7;

		#endregion

		#region Construction

		/// <summary>Default constructor for VerifyFpgaInt_Response</summary>
		public VerifyFpgaInt_Response()
		{
		}

		#endregion

		#region Properties

		/// <summary>Set to true if this is an internal call</summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>Function number of VerifyFpgaInt</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Uses the same function number 7 as the request, so this reply pairs with it.
			get { return 7; }
		}

		/// <summary>Function name</summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "VerifyFpgaInt"; }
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
			// The reply carries no fields, so nothing is written. Its arrival is the only
			// acknowledgement.
			try
			{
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
				// No bytes are read, so parsing always reports OK.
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
