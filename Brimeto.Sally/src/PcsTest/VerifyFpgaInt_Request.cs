//*---------------------------------------------------------------------------------------
//*
//* File:			VerifyFpgaInt_Request.cs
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
	[Request]

	[Description("Verify that the the time between two intrerrupt from fpga is between the two limits.\nIf one of the limits reached, a event will be sent.")]
	public class VerifyFpgaInt_Request : DeviceRequest<VerifyFpgaInt_Request>
	{
		#region Declarations

		/// <summary>Function Id of VerifyFpgaInt</summary>
		public const byte Id = 7;

		private TBool on;

		private TU16 posDiff;

		private TU16 expectedValue;

		private TU16 negDiff;

		#endregion

		#region Construction

		/// <summary>Default constructor for VerifyFpgaInt_Request</summary>
		public VerifyFpgaInt_Request()
		{
			this.on = new TBool();
			this.posDiff = new TU16(3);
			// Default window: expected 5000 with 3 allowed on either side, so intervals from 4997
			// to 5003 stay within limits.
			this.expectedValue = new TU16(5000);
			this.negDiff = new TU16(3);
		}

		/// <summary>Constructor - for VerifyFpgaInt_Request</summary>
		public VerifyFpgaInt_Request(TBool on, TU16 posDiff, TU16 expectedValue, TU16 negDiff)
		{
			this.on = on;
			// Arguments come in wire order (on, posDiff, expectedValue, negDiff), so the two diffs
			// are not next to each other.
			this.posDiff = posDiff;
			this.expectedValue = expectedValue;
			this.negDiff = negDiff;
		}

		#endregion

		#region Properties

		/// <summary>On/Off verify</summary>
		[Description("On/Off verify")]
		public TBool On
		{
			get { return on; }
			set { on = value; }
		}

		/// <summary>The upper max diff from expected value.</summary>
		[Description("The upper max diff from expected value.")]
		public TU16 PosDiff
		{
			get { return posDiff; }
			set { posDiff = value; }
		}

		/// <summary>Periods between fpga interrupt.</summary>
		[Description("Periods between fpga interrupt.")]
		public TU16 ExpectedValue
		{
			get { return expectedValue; }
			set { expectedValue = value; }
		}

		/// <summary>The lower max diff from expected value.</summary>
		[Description("The lower max diff from expected value.")]
		public TU16 NegDiff
		{
			get { return negDiff; }
			set { negDiff = value; }
		}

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
			// Function number 7 is shared with VerifyFpgaInt_Response.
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
			try
			{
				// Wire order is on, posDiff, expectedValue, negDiff. negDiff comes last even
				// though it pairs with posDiff. Reordering these lines changes the layout the
				// firmware parses.
				on.ToBinaryStream(writer);
				posDiff.ToBinaryStream(writer);
				expectedValue.ToBinaryStream(writer);
				negDiff.ToBinaryStream(writer);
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
				// Reads mirror the write order field for field. Each TU16 must consume exactly its
				// own bytes.
				Globals.UnPack<TBool>(reader, out on);
				Globals.UnPack<TU16>(reader, out posDiff);
				Globals.UnPack<TU16>(reader, out expectedValue);
				Globals.UnPack<TU16>(reader, out negDiff);
			
				// Parsed becomes OK only after all four fields are read. An earlier failure leaves
				// the fields already read updated and sets Parsed to NOK.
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
