#pragma warning disable 1591

namespace Brimeto.Core.Supervisor
{
	using System.ComponentModel;
	using System;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;

	/// <summary>
	/// Variable used to display instrument info in the UI
	/// </summary>
	[Variable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("")] 
	public class InstrumentDisplayData : VariableType
	{
		/// <summary>
		/// Fixed identifier the supervisor and device use to tell this record apart. Every record
		/// type in this namespace has its own value.
		/// </summary>
		public const ushort VariableId = 0xFF05;

		private TU32						instrumentSerialNumber;
		private TStringW					modelTypeName;
		private TU16						modelTypeNumber;

		/// <summary>
		/// Every field starts as an empty value, so Equals and ToBinaryStream work before anything
		/// has been parsed.
		/// </summary>
		public InstrumentDisplayData()
		{
			instrumentSerialNumber          = new TU32();
			modelTypeName                   = new TStringW();
			modelTypeNumber                 = new TU16();
		}

		/// <summary>
		/// Arguments are stored as given, with no null check. A null field makes Equals and
		/// ToBinaryStream throw NullReferenceException.
		/// </summary>
		public InstrumentDisplayData(
			TU32 instrumentSerialNumber, 
			TStringW modelTypeName, 
			TU16 modelTypeNumber)
		{
			this.instrumentSerialNumber		= instrumentSerialNumber;
			this.modelTypeName				= modelTypeName;
			this.modelTypeNumber			= modelTypeNumber;
		}


		/// <summary>
		/// Incremented serial number (five digits), not the InstrumentSerialNumber that contains both the model type number and the incremented serial number.
		/// </summary>
		[Description("Incremented serial number (five digits), not the InstrumentSerialNumber that contains both the model type number and the incremented serial number.")] 
		public TU32 InstrumentSerialNumber 
		{
			get{ return instrumentSerialNumber; }
			set{ instrumentSerialNumber = value;}
		}

		/// <summary>
		/// Model type name
		/// </summary>
		[Description("Model type name")] 
		public TStringW ModelTypeName 
		{
			get{ return modelTypeName; }
			set{ modelTypeName = value;}
		}

		/// <summary>
		/// Model type number
		/// </summary>
		[Description("Model type number")] 
		public TU16 ModelTypeNumber 
		{
			get{ return modelTypeNumber; }
			set{ modelTypeNumber = value;}
		}

		public override ushort Variable_Id 
		{
			get {	return VariableId;	}
		}

		public override ushort Category 
		{
			get {	return 2;}
		}

		public override byte Func_InterfaceId 
		{
			get {	return 255;}
		}

		/// <summary>
		/// We want to be able to trust there are no GetHashCode collisions for
		/// compound types.
		/// </summary>
		public override int GetHashCode()
		{
			// All instances return the same hash. Two instances that Equals calls equal therefore
			// always share a hash, even after a setter replaces a field.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{	
				return false;
			}
			// Only an exact type match is compared field by field. A derived type falls through to
			// the base comparison.
			if(obj.GetType() == typeof(InstrumentDisplayData))
			{
				InstrumentDisplayData variableObj = (InstrumentDisplayData)obj;
				if (!instrumentSerialNumber.Equals(variableObj.instrumentSerialNumber)) 
				{ 
					return false; 
				}
				if (!modelTypeName.Equals(variableObj.modelTypeName)) 
				{ 
					return false; 
				}
				if (!modelTypeNumber.Equals(variableObj.modelTypeNumber)) 
				{ 
					return false; 
				}
				return true;
			}
			else
			{
				return base.Equals (obj);
			}
		}

		public static bool operator ==(InstrumentDisplayData a, InstrumentDisplayData b)
		{
			// If both are null, return true.
			if (((object)a == null) && ((object)b == null))
			{
				return true;
			}

			// If only a is null, return false.
			if ((object)a == null)
			{
				return false;
			}

			// b may still be null here, and Equals returns false for it.
			return a.Equals(b);
		}

		public static bool operator !=(InstrumentDisplayData a, InstrumentDisplayData b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// The write order is the wire layout and must match the read order in
				// ParseBinaryStream.
				instrumentSerialNumber.ToBinaryStream(writer);
				modelTypeName.ToBinaryStream(writer);
				modelTypeNumber.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		    try 
		    {
				Globals.UnPack(reader, out instrumentSerialNumber);
				Globals.UnPack(reader, out modelTypeName);
				Globals.UnPack(reader, out modelTypeNumber);
		    
				// The record is marked parsed only after all three fields were read. Any failure
				// marks it not parsed and rethrows to the caller.
				Parsed = ParsedStatus.Parsed;
			} 
            catch(Exception) 
            {
				Parsed = ParsedStatus.NotParsed;
				throw ;
			}	
		}
	}
}

#pragma warning restore 1591
