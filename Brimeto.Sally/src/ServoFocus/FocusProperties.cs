//
// Warning! Generated from Doxygen sources; 
//  tool : DataType_Generator from Tools project.
//

using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus
{
	/// <summary>Structure showing Description</summary>
	[Data]

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FocusProperties : DeviceValueType
	{
		#region Declarations

		/// <summary>Type Id of FocusProperties</summary>
		public const UInt16 TypeId = 5634;

		#region Fields

		private TBool valid;

		private TD64 focalDistance;

		private TS16 focalPosition;

		#endregion

		#endregion

		#region Construction

		/// <summary>Default constructor for FocusProperties</summary>
		public FocusProperties()
		{
			valid = new TBool();
		
			focalDistance = new TD64();
		
			focalPosition = new TS16();
		}

		/// <summary>Constructor for FocusProperties</summary>
		public FocusProperties(TBool valid, TD64 focalDistance, TS16 focalPosition)
		{
			this.valid = valid;

			this.focalDistance = focalDistance;

			this.focalPosition = focalPosition;
		}
		#endregion

		#region Properties

		/// <summary>May be valid only for camera with focusing capabilities (telecam)</summary>
		[Description("May be valid only for camera with focusing capabilities (telecam)")]
		public TBool Valid
		{
			get { return valid; }
			set { valid = value; }
		}

		/// <summary>Current focus distance expressed in meters</summary>
		[Description("Current focus distance expressed in meters")]
		public TD64 FocalDistance
		{
			get { return focalDistance; }
			set { focalDistance = value; }
		}

		/// <summary>Current stepperposition for servofocus </summary>
		[Description("Current stepperposition for servofocus ")]
		public TS16 FocalPosition
		{
			get { return focalPosition; }
			set { focalPosition = value; }
		}

		/// <summary>Type Id of FocusProperties</summary>
		public override UInt16 Type_Id
		{
			// Must equal the TypeId constant 5634.
			get { return 5634; }
		}

		#endregion

		#region Methods

		/// <summary>To be overloaded (allowed by compiler) for internal functions equal test</summary>
		public override int GetHashCode()
		{
			// A constant hash keeps the rule that equal instances share a hash, whatever the
			// mutable fields hold.
			return 0;
		}

		/// <summary>Internal test for equality</summary>
		public override bool Equals(object obj)
		{
			// This is the static two-argument overload, not recursion, so a null obj yields false.
			if (Equals(obj, null))
				return false;
		
			// An exact type test. A derived type falls back to base.Equals rather than a field
			// comparison.
			if (obj.GetType() == typeof(FocusProperties))
			{
				FocusProperties lFocusProp = (FocusProperties)obj;
		
				// All three fields must match. The first mismatch returns false.
				if (!valid.Equals(lFocusProp.valid))
					return false;
		
				if (!focalDistance.Equals(lFocusProp.focalDistance))
					return false;
		
				if (!focalPosition.Equals(lFocusProp.focalPosition))
					return false;
		
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		/// <summary>Equality operator for two instances</summary>
		public static bool operator ==(FocusProperties a, FocusProperties b) 
		{ 
			// Equals(a, null) keeps this operator from calling itself. Two nulls compare equal.
			if (Equals(a, null) && Equals(b, null))
				return true;

			if (Equals(a, null))
				return false;

			return a.Equals(b);
		}

		/// <summary>Non equality operator for two instances</summary>
		public static bool operator !=(FocusProperties a, FocusProperties b) { return !(a == b); }

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire order is valid, focalDistance, focalPosition. focalPosition is a TS16,
				// whereas Observation.StepPosition is a TU16, so the two position fields do not
				// share a wire form.
				valid.ToBinaryStream(writer);
				focalDistance.ToBinaryStream(writer);
				focalPosition.ToBinaryStream(writer);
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
				Globals.UnPack<TBool>(reader, out valid);
				Globals.UnPack<TD64>(reader, out focalDistance);
				Globals.UnPack<TS16>(reader, out focalPosition);

				// Set only after all three fields were read. On failure, the fields read so far
				// keep their new values and Parsed is NOK.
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
