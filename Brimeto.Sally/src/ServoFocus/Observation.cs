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
	public class Observation : DeviceValueType
	{
		#region Declarations

		/// <summary>Type Id of Observation</summary>
		public const UInt16 TypeId = 5633;

		#region Fields

		private TU16 stepPosition;

		private TD64 objectDist;

		#endregion

		#endregion

		#region Construction

		/// <summary>Default constructor for Observation</summary>
		public Observation()
		{
			stepPosition = new TU16();
		
			objectDist = new TD64();
		}

		/// <summary>Constructor for Observation</summary>
		public Observation(TU16 stepPosition, TD64 objectDist)
		{
			this.stepPosition = stepPosition;

			this.objectDist = objectDist;
		}
		#endregion

		#region Properties

		/// <summary>Motor position is step at focus</summary>
		[Description("Motor position is step at focus")]
		public TU16 StepPosition
		{
			get { return stepPosition; }
			set { stepPosition = value; }
		}

		/// <summary>Distance to object in meters</summary>
		[Description("Distance to object in meters")]
		public TD64 ObjectDist
		{
			get { return objectDist; }
			set { objectDist = value; }
		}

		/// <summary>Type Id of Observation</summary>
		public override UInt16 Type_Id
		{
			// Must equal the TypeId constant 5633.
			get { return 5633; }
		}

		#endregion

		#region Methods

		/// <summary>To be overloaded (allowed by compiler) for internal functions equal test</summary>
		public override int GetHashCode()
		{
			// A constant hash keeps equal instances hashing alike however the mutable fields
			// change. As a result every instance lands in the same bucket.
			return 0;
		}

		/// <summary>Internal test for equality</summary>
		public override bool Equals(object obj)
		{
			// This calls the static two-argument object.Equals, not this method, so a null obj
			// returns false without recursion.
			if (Equals(obj, null))
				return false;
		
			// Only an exact type match is compared field by field. A derived type falls through to
			// base.Equals.
			if (obj.GetType() == typeof(Observation))
			{
				Observation lObs = (Observation)obj;
		
				if (!stepPosition.Equals(lObs.stepPosition))
					return false;
		
				if (!objectDist.Equals(lObs.objectDist))
					return false;
		
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		/// <summary>Equality operator for two instances</summary>
		public static bool operator ==(Observation a, Observation b) 
		{ 
			// Equals(a, null) avoids calling this operator recursively. Two nulls are equal, and a
			// null left side is unequal to any instance.
			if (Equals(a, null) && Equals(b, null))
				return true;

			if (Equals(a, null))
				return false;

			// A null b reaches Equals here, which returns false.
			return a.Equals(b);
		}

		/// <summary>Non equality operator for two instances</summary>
		public static bool operator !=(Observation a, Observation b) { return !(a == b); }

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Step position comes before distance. The parse below must keep this order.
				stepPosition.ToBinaryStream(writer);
				objectDist.ToBinaryStream(writer);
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
				Globals.UnPack<TU16>(reader, out stepPosition);
				Globals.UnPack<TD64>(reader, out objectDist);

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
