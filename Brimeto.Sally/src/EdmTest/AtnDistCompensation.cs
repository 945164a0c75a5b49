/*
 * Holds one device variable, id 0x150F, made of two groups of five values with the same shape, one
 * prefixed atn1 and one atn2, each with two TD64 values, two TU16 DAC limits and a TBool flag.
 * Values enter through the constructors, the property setters or ParseBinaryStream, and leave
 * through ToBinaryStream. Both binary methods handle the fields in one fixed order, the atn1 group
 * first, and that order is the byte layout. Equals compares the ten fields one by one, and the ==
 * and != operators build on it.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
	/// <summary/>
	[VariableAttribute]
	[System.ComponentModel.Description(null)]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class AtnDistCompensation : VariableType
	{
		/// <summary>
		/// Variable_Id returns this id; because it is a const, other code can use it without
		/// creating an instance.
		/// </summary>
		public const ushort VariableId = 0x150F;
		
		/// <summary>
		/// The atn1 fields and the atn2 fields below share one shape, and the binary methods handle
		/// them in the order declared here, so a new field must go into both methods at the same
		/// position.
		/// </summary>
		private TD64 atn1X1;
		
		private TD64 atn1X0;
		
		private TU16 atn1UpperDacLimit;
		
		private TU16 atn1LowerDacLimit;
		
		private TBool atn1CompActivation;
		
		private TD64 atn2X1;
		
		private TD64 atn2X0;
		
		private TU16 atn2UpperDacLimit;
		
		private TU16 atn2LowerDacLimit;
		
		private TBool atn2CompActivation;
		/// <summary/>
		public AtnDistCompensation()
		{
			// Each field gets a fresh instance because Equals and ToBinaryStream call into every
			// field and would fail on a null one.
			atn1X1 = new TD64();

			atn1X0 = new TD64();

			atn1UpperDacLimit = new TU16();

			atn1LowerDacLimit = new TU16();

			atn1CompActivation = new TBool();

			atn2X1 = new TD64();

			atn2X0 = new TD64();

			atn2UpperDacLimit = new TU16();

			atn2LowerDacLimit = new TU16();

			atn2CompActivation = new TBool();

		}

		/// <summary/>
		public AtnDistCompensation(TD64 atn1X1, TD64 atn1X0, TU16 atn1UpperDacLimit, TU16 atn1LowerDacLimit, TBool atn1CompActivation, TD64 atn2X1, TD64 atn2X0, TU16 atn2UpperDacLimit, TU16 atn2LowerDacLimit, TBool atn2CompActivation)
		{
			// Arguments are stored as given, with no null or range checks, so every argument must
			// be non-null for Equals and ToBinaryStream to work.
			this.atn1X1 = atn1X1;

			this.atn1X0 = atn1X0;

			this.atn1UpperDacLimit = atn1UpperDacLimit;

			this.atn1LowerDacLimit = atn1LowerDacLimit;

			this.atn1CompActivation = atn1CompActivation;

			this.atn2X1 = atn2X1;

			this.atn2X0 = atn2X0;

			this.atn2UpperDacLimit = atn2UpperDacLimit;

			this.atn2LowerDacLimit = atn2LowerDacLimit;

			this.atn2CompActivation = atn2CompActivation;

		}
		
		[System.ComponentModel.Description(null)]
		public TD64 Atn1X1
		{
			get
			{
				return atn1X1;

			}

			set
			{
				atn1X1 = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TD64 Atn1X0
		{
			get
			{
				return atn1X0;

			}

			set
			{
				atn1X0 = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TU16 Atn1UpperDacLimit
		{
			get
			{
				return atn1UpperDacLimit;

			}

			set
			{
				// The setter takes any value; nothing here keeps the lower DAC limit below the
				// upper one.
				atn1UpperDacLimit = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TU16 Atn1LowerDacLimit
		{
			get
			{
				return atn1LowerDacLimit;

			}

			set
			{
				atn1LowerDacLimit = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TBool Atn1CompActivation
		{
			get
			{
				return atn1CompActivation;

			}

			set
			{
				atn1CompActivation = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TD64 Atn2X1
		{
			get
			{
				return atn2X1;

			}

			set
			{
				atn2X1 = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TD64 Atn2X0
		{
			get
			{
				return atn2X0;

			}

			set
			{
				atn2X0 = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TU16 Atn2UpperDacLimit
		{
			get
			{
				return atn2UpperDacLimit;

			}

			set
			{
				atn2UpperDacLimit = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TU16 Atn2LowerDacLimit
		{
			get
			{
				return atn2LowerDacLimit;

			}

			set
			{
				atn2LowerDacLimit = value;
			}
		}

		[System.ComponentModel.Description(null)]
		public TBool Atn2CompActivation
		{
			get
			{
				return atn2CompActivation;

			}

			set
			{
				atn2CompActivation = value;
			}
		}

		/// <summary>
		/// Lets code that holds only a VariableType reference learn which variable this is.
		/// </summary>
		public override ushort Variable_Id
		{
			get
			{
				return VariableId;

			}
		}

		/// <summary>
		/// Category and Func_InterfaceId are fixed for the class and do not depend on field values.
		/// </summary>
		public override ushort Category
		{
			get
			{
				return 1;				
			}
		}
		
		public override byte Func_InterfaceId
		{
			get
			{
				return 21;				
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0, so instances that Equals treats as equal always share a hash
		/// code, even after a setter changes a field.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			
			// This is an exact type test, so a subclass instance goes to base.Equals instead of
			// the field comparison.
			if (obj.GetType() == typeof(AtnDistCompensation))
			{
				AtnDistCompensation temp = (AtnDistCompensation)obj;

				// Fields are checked in declaration order, and the method returns false at the
				// first one that differs; each check uses the field's own Equals on this
				// instance's value.
				if (!this.atn1X1.Equals(temp.atn1X1))
					return false;

				if (!this.atn1X0.Equals(temp.atn1X0))
					return false;

				if (!this.atn1UpperDacLimit.Equals(temp.atn1UpperDacLimit))
					return false;

				if (!this.atn1LowerDacLimit.Equals(temp.atn1LowerDacLimit))
					return false;

				if (!this.atn1CompActivation.Equals(temp.atn1CompActivation))
					return false;

				if (!this.atn2X1.Equals(temp.atn2X1))
					return false;

				if (!this.atn2X0.Equals(temp.atn2X0))
					return false;

				if (!this.atn2UpperDacLimit.Equals(temp.atn2UpperDacLimit))
					return false;

				if (!this.atn2LowerDacLimit.Equals(temp.atn2LowerDacLimit))
					return false;

				if (!this.atn2CompActivation.Equals(temp.atn2CompActivation))
					return false;

				// This is reached only when all ten fields matched.
				return true;
			}
			else
				return base.Equals(obj);
		}

		public static bool operator==(AtnDistCompensation a, AtnDistCompensation b)
		{
			// The casts to object make these plain reference checks, so they do not call this
			// operator again. Two nulls are equal, and a null left side against a non-null right
			// side is not.
			if ((object)a == null && (object)b == null)
				return true;
			
			if ((object)a == null)
				return false;
			
			// A non-null a with a null b still gets here, and the null check in Equals returns
			// false.
			return a.Equals(b);
		}
		
		public static bool operator!=(AtnDistCompensation a, AtnDistCompensation b)
		{
			// Defining != as the negation of == keeps the two operators in agreement, null
			// operands included.
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				// The write order must match ParseBinaryStream exactly: a reader that took the
				// values in a different order would put each one into the wrong field.
				this.atn1X1.ToBinaryStream(writer);

				this.atn1X0.ToBinaryStream(writer);

				this.atn1UpperDacLimit.ToBinaryStream(writer);

				this.atn1LowerDacLimit.ToBinaryStream(writer);

				this.atn1CompActivation.ToBinaryStream(writer);

				this.atn2X1.ToBinaryStream(writer);

				this.atn2X0.ToBinaryStream(writer);

				this.atn2UpperDacLimit.ToBinaryStream(writer);

				this.atn2LowerDacLimit.ToBinaryStream(writer);

				this.atn2CompActivation.ToBinaryStream(writer);

			}
			catch (Exception)
			{
				// The bare throw rethrows the same exception with its stack trace; bytes already
				// written are not undone.
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{

				// Reads in exactly the order ToBinaryStream writes, and each out argument replaces
				// the field.
				Globals.UnPack(reader, out atn1X1);

				Globals.UnPack(reader, out atn1X0);
			
				Globals.UnPack(reader, out atn1UpperDacLimit);
			
				Globals.UnPack(reader, out atn1LowerDacLimit);
			
				Globals.UnPack(reader, out atn1CompActivation);
			
				Globals.UnPack(reader, out atn2X1);
			
				Globals.UnPack(reader, out atn2X0);
			
				Globals.UnPack(reader, out atn2UpperDacLimit);
			
				Globals.UnPack(reader, out atn2LowerDacLimit);
			
				Globals.UnPack(reader, out atn2CompActivation);
			
				// Set only after all ten reads succeed, so Ok means the whole record was unpacked.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Fields unpacked before the failing read keep their new values, so after an Error
				// the object can hold a mix of old and new data.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
	}
}
