//*---------------------------------------------------------------------------------------
//*
//* File:			FocusAbsComplete_Event.cs
//*
//* Description:    Event sent when focus absolute has finnished, will return focus value (expressed in stepper pos)
//*	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus
{
	/// <summary>Event sent when focus absolute has finnished, will return focus value (expressed in stepper pos)
	/// </summary>
	[DeviceEvent]

	public class FocusAbsComplete_Event : DeviceEventFromServer<FocusAbsComplete_Event>
	{
		#region Declarations

		/// <summary>Function Id of FocusAbsComplete</summary>
		public const byte Id = 1;

		private TD64 position;

		private TBool result;

		#endregion

		#region Construction

		/// <summary>Default constructor for FocusAbsComplete_Event</summary>
		public FocusAbsComplete_Event()
		{
			this.position = new TD64();
			this.result = new TBool();
		}

		/// <summary>Constructor - for FocusAbsComplete_Event</summary>
		public FocusAbsComplete_Event(TD64 position, TBool result)
		{
			this.position = position;
			this.result = result;
		}

		#endregion

		#region Properties

		/// <summary>Current focus distance expressed in stepper pos.</summary>
		[Description("Current focus distance expressed in stepper pos.")]
		public TD64 Position
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>True if positioning was successful</summary>
		[Description("True if positioning was successful")]
		public TBool Result
		{
			get { return result; }
			set { result = value; }
		}

		/// <summary>Function number of FocusAbsComplete</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Number 1 on interface 22 is also used by FocusAbs_Request. This class differs by its
			// DeviceEvent attribute and its DeviceEventFromServer base.
			get { return 1; }
		}

		/// <summary>Set to true if this is an internal call</summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>Function name</summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "FocusAbsComplete"; }
		}

		/// <summary>Function ID of ServoFocus</summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 22; }
		}

		#endregion

		#region Methods

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Position is a TD64 here, not the TU32 step count of the stepper events. Wire
				// order is position, then result.
				position.ToBinaryStream(writer);
				result.ToBinaryStream(writer);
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
				// Reads follow the write order, so position must consume exactly eight-byte-wide
				// TD64 data before result is read.
				Globals.UnPack<TD64>(reader, out position);
				Globals.UnPack<TBool>(reader, out result);
			
				// Reached only when both fields parsed. If result fails, position keeps the value
				// just read and Parsed becomes NOK.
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
