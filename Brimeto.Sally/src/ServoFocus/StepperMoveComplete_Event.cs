//*---------------------------------------------------------------------------------------
//*
//* File:			StepperMoveComplete_Event.cs
//*
//* Description:    Sent when a stepper focus move has completed, returns signed steps position of stepper
//*	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus
{
	/// <summary>Sent when a stepper focus move has completed, returns signed steps position of stepper
	/// </summary>
	[DeviceEvent]

	public class StepperMoveComplete_Event : DeviceEventFromServer<StepperMoveComplete_Event>
	{
		#region Declarations

		/// <summary>Function Id of StepperMoveComplete</summary>
		public const byte Id = 2;

		private TU32 position;

		private TBool result;

		#endregion

		#region Construction

		/// <summary>Default constructor for StepperMoveComplete_Event</summary>
		public StepperMoveComplete_Event()
		{
			// Both fields start as fresh objects, so an unfilled event can still be serialized.
			this.position = new TU32();
			this.result = new TBool();
		}

		/// <summary>Constructor - for StepperMoveComplete_Event</summary>
		public StepperMoveComplete_Event(TU32 position, TBool result)
		{
			this.position = position;
			this.result = result;
		}

		#endregion

		#region Properties

		/// <summary>Current steppermotor position expressed in steps</summary>
		[Description("Current steppermotor position expressed in steps")]
		public TU32 Position
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>true if positioning was successful</summary>
		[Description("true if positioning was successful")]
		public TBool Result
		{
			get { return result; }
			set { result = value; }
		}

		/// <summary>Function number of StepperMoveComplete</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Function number 2 on interface 22, separate from StepperMoveComplete2_Event at 3.
			get { return 2; }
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
			get { return "StepperMoveComplete"; }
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
				// The position is written as a TU32 before the result flag. ParseBinaryStream must
				// keep this order.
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
				// Reads mirror the write order: TU32 position, then TBool result.
				Globals.UnPack<TU32>(reader, out position);
				Globals.UnPack<TBool>(reader, out result);
			
				// Parsed becomes OK only after both fields. A failure on result leaves position
				// updated and Parsed NOK.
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
