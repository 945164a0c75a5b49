/*
 * Defines three data types exchanged with the instrument: AngleParam, which holds positioning
 * parameters, and ServoData and ServoDataArray, which are a record of four values and a list of
 * such records. Each type keeps a numeric type id that Type_Id repeats as a literal, and each
 * compares its fields one by one in Equals. Each serializes its fields in declaration order, and
 * ParseBinaryStream reads them back in the same order. Parsing sets Parsed True after the last
 * field, or sets it False and rethrows when a read throws.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Attributes;
using System.IO;
using System.ComponentModel;
namespace Brimeto.Sally.Pcs
{
	[DataAttribute]
	[TypeConverterAttribute(typeof (ExpandableObjectConverter))]
	public class AngleParam : DeviceValueType
	{
		/// <summary>
		/// Type_Id returns this same number as a literal, so a change here must be repeated there.
		/// </summary>
		public const ushort TypeId = 19778;
		private TBool valid;
		private TD64 angle;
		private TD64 speed;
		private TD64 acceleration;
		private PositionDirection direction;
		private TU32 numberOfTurns;
		private TD64 accuracy;
		
		/// <summary>
		/// Defaults are fresh value wrappers for every field and Nearest for the direction, so
		/// ToBinaryStream never meets a null field on a new instance.
		/// </summary>
		public AngleParam()
		{
			this.valid = new TBool();
			this.angle = new TD64();
			this.speed = new TD64();
			this.acceleration = new TD64();
			this.direction = PositionDirection.Nearest;
			this.numberOfTurns = new TU32();
			this.accuracy = new TD64();
		}
		
		public AngleParam(TBool valid, TD64 angle, TD64 speed, TD64 acceleration, PositionDirection direction, TU32 numberOfTurns, TD64 accuracy)
		{
			this.valid = valid;
			this.angle = angle;
			this.speed = speed;
			this.acceleration = acceleration;
			this.direction = direction;
			this.numberOfTurns = numberOfTurns;
			this.accuracy = accuracy;
		}
		
	[DescriptionAttribute("If true, the values in Angle Param are used and the positioning is executed. If false the values are not used and no positioning takes place.")]
		public TBool Valid
		{
			get
			{
				return this.valid;
			}
			set
			{
				this.valid = value;
			}
		}
		
	[DescriptionAttribute("The desired angle in rad to position to.")]
		public TD64 Angle
		{
			get
			{
				return this.angle;
			}
			set
			{
				this.angle = value;
			}
		}
		
	[DescriptionAttribute("Specifies the maximum speed in rad/s to use during the movement.")]
		public TD64 Speed
		{
			get
			{
				return this.speed;
			}
			set
			{
				this.speed = value;
			}
		}
		
	[DescriptionAttribute("The acceleration in rad/s^2 used to reach the specified speed.")]
		public TD64 Acceleration
		{
			get
			{
				return this.acceleration;
			}
			set
			{
				this.acceleration = value;
			}
		}
		
	[DescriptionAttribute("Controls the direction of the movement.")]
		public PositionDirection Direction
		{
			get
			{
				return this.direction;
			}
			set
			{
				this.direction = value;
			}
		}
		
	[DescriptionAttribute("When moving to the desired angle, the instrument can make aditional turns.")]
		public TU32 NumberOfTurns
		{
			get
			{
				return this.numberOfTurns;
			}
			set
			{
				this.numberOfTurns = value;
			}
		}
		
	[DescriptionAttribute("Specifies the accuracy of the positioning in rad. Value 0.0 disables the accuracy check.")]
		public TD64 Accuracy
		{
			get
			{
				return this.accuracy;
			}
			set
			{
				this.accuracy = value;
			}
		}
		
		public override ushort Type_Id
		{
			get
			{
				return 19778;
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0, which keeps hashing consistent with Equals, because any two
		/// equal instances share a hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		/// <summary>
		/// Only an object whose runtime type is exactly AngleParam gets the field comparison. The
		/// fields are checked in declaration order, and the method returns false at the first
		/// mismatch. Any other type, including a subclass, falls through to base.Equals. For
		/// example, two instances that differ only in Accuracy, 0.0 against 0.001, pass the first
		/// six checks and fail at the last.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Brimeto.Sally.Pcs.AngleParam))
			{
				Brimeto.Sally.Pcs.AngleParam comp = (Brimeto.Sally.Pcs.AngleParam) obj;
				if (!this.valid.Equals(comp.valid))
					return false;
				if (!this.angle.Equals(comp.angle))
					return false;
				if (!this.speed.Equals(comp.speed))
					return false;
				if (!this.acceleration.Equals(comp.acceleration))
					return false;
				if (!this.direction.Equals(comp.direction))
					return false;
				if (!this.numberOfTurns.Equals(comp.numberOfTurns))
					return false;
				if (!this.accuracy.Equals(comp.accuracy))
					return false;
				return true;
			}
			return base.Equals(obj);
		}
		
		/// <summary>
		/// Casting to object avoids calling this operator recursively. Two nulls give true, and a
		/// null a with a set b gives false. A set a with a null b reaches a.Equals(null), which
		/// returns false at its null check.
		/// </summary>
		public static bool operator ==(AngleParam a, AngleParam b )
		{
			if ( ( ( object ) a == null ) && ( ( object ) b == null ) )
				return true;
			if ( ( ( object ) a == null ) )
				return false;
			return a.Equals( b );
		}
		
		/// <summary>
		/// Defined as the negation of == so that the two operators cannot disagree.
		/// </summary>
		public static bool operator !=(AngleParam a, AngleParam b )
		{
			return !( a == b );
		}
		
		/// <summary>
		/// The wire order is valid, angle, speed, acceleration, direction enum, number of turns,
		/// then accuracy. ParseBinaryStream reads in that same order, so any reordering or added
		/// field must change both methods.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.valid.ToBinaryStream(writer);
				this.angle.ToBinaryStream(writer);
				this.speed.ToBinaryStream(writer);
				this.acceleration.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<PositionDirection>( this.direction, writer);
				this.numberOfTurns.ToBinaryStream(writer);
				this.accuracy.ToBinaryStream(writer);
			}
			catch ( Exception e )
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TBool>( reader, out this.valid );
				Globals.UnPack<TD64>( reader, out this.angle );
				Globals.UnPack<TD64>( reader, out this.speed );
				Globals.UnPack<TD64>( reader, out this.acceleration );
				// The direction sits between acceleration and number of turns in the stream. It is
				// read through ReadEnum rather than UnPack, to match WriteEnum on the write side.
				this.direction = ( Brimeto.Sally.Pcs.PositionDirection ) CalrivoSerializeRoot.ReadEnum<PositionDirection>(reader);
				Globals.UnPack<TU32>( reader, out this.numberOfTurns );
				Globals.UnPack<TD64>( reader, out this.accuracy );
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				// Any failed read leaves the object marked as unparsed and rethrows the exception
				// unchanged.
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
	/// <summary>
	/// Groups four unnamed values, three TD64 and one TU32, as one record. Its TypeId constant and
	/// its Type_Id literal must stay equal.
	/// </summary>
	[DataAttribute]
	[TypeConverterAttribute(typeof (ExpandableObjectConverter))]
	public class ServoData : DeviceValueType
	{
		public const ushort TypeId = 32857;
		private TD64 data1;
		private TD64 data2;
		private TD64 data3;
		private TU32 data4;
		
		public ServoData()
		{
			this.data1 = new TD64();
			this.data2 = new TD64();
			this.data3 = new TD64();
			this.data4 = new TU32();
		}
		
		public ServoData(TD64 data1, TD64 data2, TD64 data3, TU32 data4)
		{
			this.data1 = data1;
			this.data2 = data2;
			this.data3 = data3;
			this.data4 = data4;
		}
		
	[DescriptionAttribute("")]
		public TD64 Data1
		{
			get
			{
				return this.data1;
			}
			set
			{
				this.data1 = value;
			}
		}
		
	[DescriptionAttribute("")]
		public TD64 Data2
		{
			get
			{
				return this.data2;
			}
			set
			{
				this.data2 = value;
			}
		}
		
	[DescriptionAttribute("")]
		public TD64 Data3
		{
			get
			{
				return this.data3;
			}
			set
			{
				this.data3 = value;
			}
		}
		
	[DescriptionAttribute("")]
		public TU32 Data4
		{
			get
			{
				return this.data4;
			}
			set
			{
				this.data4 = value;
			}
		}
		
		public override ushort Type_Id
		{
			get
			{
				return 32857;
			}
		}
		
		public override int GetHashCode()
		{
			return 0;
		}
		
		/// <summary>
		/// Follows the same rule as AngleParam.Equals. An object of exactly the ServoData type has
		/// data1 to data4 compared in order, and any other type goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Brimeto.Sally.Pcs.ServoData))
			{
				Brimeto.Sally.Pcs.ServoData comp = (Brimeto.Sally.Pcs.ServoData) obj;
				if (!this.data1.Equals(comp.data1))
					return false;
				if (!this.data2.Equals(comp.data2))
					return false;
				if (!this.data3.Equals(comp.data3))
					return false;
				if (!this.data4.Equals(comp.data4))
					return false;
				return true;
			}
			return base.Equals(obj);
		}
		
		/// <summary>
		/// Same null handling as the AngleParam operator: two nulls are equal, and one null against
		/// a set value is not.
		/// </summary>
		public static bool operator ==(ServoData a, ServoData b )
		{
			if ( ( ( object ) a == null ) && ( ( object ) b == null ) )
				return true;
			if ( ( ( object ) a == null ) )
				return false;
			return a.Equals( b );
		}
		
		public static bool operator !=(ServoData a, ServoData b )
		{
			return !( a == b );
		}
		
		/// <summary>
		/// Writes data1 through data4 in order, and ParseBinaryStream relies on this order to
		/// assign each value to the right field.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.data1.ToBinaryStream(writer);
				this.data2.ToBinaryStream(writer);
				this.data3.ToBinaryStream(writer);
				this.data4.ToBinaryStream(writer);
			}
			catch ( Exception e )
			{
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TD64>( reader, out this.data1 );
				Globals.UnPack<TD64>( reader, out this.data2 );
				Globals.UnPack<TD64>( reader, out this.data3 );
				Globals.UnPack<TU32>( reader, out this.data4 );
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
	/// <summary>
	/// Wraps a TArray of ServoData records as one data type with its own type id, so that a list of
	/// samples can travel as a single value.
	/// </summary>
	[DataAttribute]
	[TypeConverterAttribute(typeof (ExpandableObjectConverter))]
	public class ServoDataArray : DeviceValueType
	{
		public const ushort TypeId = 65165;
		private TArray<ServoData> sample;
		
		public ServoDataArray()
		{
			this.sample = new TArray<ServoData>();
		}
		
		public ServoDataArray(TArray<ServoData> sample)
		{
			this.sample = sample;
		}
		
	[DescriptionAttribute("")]
		public ServoData[] Sample
		{
			get
			{
				return this.sample;
			}
			set
			{
				this.sample = value;
			}
		}
		
		public override ushort Type_Id
		{
			get
			{
				return 65165;
			}
		}
		
		public override int GetHashCode()
		{
			return 0;
		}
		
		/// <summary>
		/// Equality of two instances rests entirely on TArray's own Equals applied to their sample
		/// fields.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == typeof(Brimeto.Sally.Pcs.ServoDataArray))
			{
				Brimeto.Sally.Pcs.ServoDataArray comp = (Brimeto.Sally.Pcs.ServoDataArray) obj;
				if (!this.sample.Equals(comp.sample))
					return false;
				return true;
			}
			return base.Equals(obj);
		}
		
		public static bool operator ==(ServoDataArray a, ServoDataArray b )
		{
			if ( ( ( object ) a == null ) && ( ( object ) b == null ) )
				return true;
			if ( ( ( object ) a == null ) )
				return false;
			return a.Equals( b );
		}
		
		public static bool operator !=(ServoDataArray a, ServoDataArray b )
		{
			return !( a == b );
		}
		
		/// <summary>
		/// The sample array is the entire payload and serializes itself.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.sample.ToBinaryStream(writer);
			}
			catch ( Exception e )
			{
				throw;
			}
		}
		
		/// <summary>
		/// Reads the whole array in one UnPack call, and Parsed becomes True only if that call
		/// returns.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TArray<ServoData>>( reader, out this.sample );
				this.Parsed = ParsedStatus.True;
			}
			catch ( Exception e )
			{
				this.Parsed = ParsedStatus.False;
				throw;
			}
		}
	}
}
