//*---------------------------------------------------------------------------------------
//*
//* File:			StepperMoveComplete2_Event.cs
//*
//* Description:    Event sent when a stepper focus move has completed, returns signed steps position of stepper.
//                  Focus distance in meters is also sent here to save any request needed from host to get this data. 
//*	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus
{
	/// <summary>Event sent when a stepper focus move has completed, returns signed steps position of stepper.
	///Focus distance in meters is also sent here to save any request needed from host to get this data.
	/// </summary>
	[DeviceEvent]

	public class StepperMoveComplete2_Event : DeviceEventFromServer<StepperMoveComplete2_Event>
	{
		#region Declarations

		/// <summary>Function Id of StepperMoveComplete2</summary>
		public const byte Id = 3;

		private TU32 position;

		private TD64 focusDistance;

		private TBool result;

		#endregion

		#region Construction

		/// <summary>Default constructor for StepperMoveComplete2_Event</summary>
		public StepperMoveComplete2_Event()
		{
			this.position = new TU32();
			this.focusDistance = new TD64();
			this.result = new TBool();
		}

		/// <summary>Constructor - for StepperMoveComplete2_Event</summary>
		public StepperMoveComplete2_Event(TU32 position, TD64 focusDistance, TBool result)
		{
			this.position = position;
			this.focusDistance = focusDistance;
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

		/// <summary>Distance in meters for current focus position</summary>
		[Description("Distance in meters for current focus position")]
		public TD64 FocusDistance
		{
			get { return focusDistance; }
			set { focusDistance = value; }
		}

		/// <summary>true if positioning was successful</summary>
		[Description("true if positioning was successful")]
		public TBool Result
		{
			get { return result; }
			set { result = value; }
		}

		/// <summary>Function number of StepperMoveComplete2</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Function number 3. It carries the same position and result as function 2, plus the
			// focus distance.
			get { return 3; }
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
			get { return "StepperMoveComplete2"; }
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
				// The distance sits between position and result. This payload is therefore not the
				// function 2 layout with a field appended, and a function 2 reader cannot parse
				// it.
				position.ToBinaryStream(writer);
				focusDistance.ToBinaryStream(writer);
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
				// Order must match ToBinaryStream: TU32 position, TD64 distance, TBool result.
				Globals.UnPack<TU32>(reader, out position);
				Globals.UnPack<TD64>(reader, out focusDistance);
				Globals.UnPack<TBool>(reader, out result);
			
				// Set only after all three reads succeed. An earlier failure leaves the fields
				// already read updated and Parsed NOK.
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
