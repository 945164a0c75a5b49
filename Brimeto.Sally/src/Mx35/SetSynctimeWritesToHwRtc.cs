/*
 * Models one device variable, id 12801 in category 4 on interface 50, whose payload is a single
 * TBool that starts as true. Equality and the equality operators compare that TBool, and the
 * binary methods write it and read it back.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;
using Brimeto.Types;

namespace Brimeto.Sally.Mx35
{
	[Description(null)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	public class SetSynctimeWritesToHwRtc : VariableType
	{
		public const ushort VariableId = 12801;

		private TBool value;

		public SetSynctimeWritesToHwRtc()
		{
			value = new TBool(true);
		}

		public SetSynctimeWritesToHwRtc(TBool value)
		{
			 this.value = value; 	
		}

		[Description(null)]
		public TBool Value { get { return  value;} set { this.value = value ;} }

		public override ushort Variable_Id { get { return  12801;}}

		public override ushort Category { get { return  4;}}

		public override byte Func_InterfaceId { get { return  50;}}

		/// <summary>
		/// Returns 0 for every instance, so equal instances always hash alike, but all of them fall
		/// into the same hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;			
		}			
		/// <summary>
		/// Null gives false; an object of exactly this type compares by its TBool; anything else,
		/// subclasses included, falls back to base.Equals.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if(obj == null)
				return false;
			if (obj.GetType() == typeof(SetSynctimeWritesToHwRtc))
			{	
				SetSynctimeWritesToHwRtc xx = (SetSynctimeWritesToHwRtc)obj;
				if(!value.Equals(xx.value))
					return false;
				return true;
			}
			return base.Equals(obj);
		}			
		/// <summary>
		/// The casts to object keep the null checks from calling this operator again; both null
		/// gives true, a null a alone gives false, and otherwise Equals decides, which returns
		/// false for a null b.
		/// </summary>
		public static bool operator ==(SetSynctimeWritesToHwRtc a, SetSynctimeWritesToHwRtc b)
		{
			if((object)a == null && (object)b == null)
				return true;	
			if ((object)a == null)
				return false;
			return a.Equals(b);
		}			
		public static bool operator !=(SetSynctimeWritesToHwRtc a, SetSynctimeWritesToHwRtc b)
		{			
			return !(a == b);
		}
			
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{			
				value.ToBinaryStream(writer);			
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets Parsed to SUCCESS only after the TBool is read; any read error sets FAILED and
		/// rethrows.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
    		try
			{			
				reader.UnPack(out value);
				Parsed = ParsedStatus.SUCCESS;
			}
			catch(Exception)
			{		     
                Parsed = ParsedStatus.FAILED;
				throw;
			}
		}
	}
}
