/*
 * Holds a clock's frequency and display name, with value equality over both fields and a binary
 * form for exchange with a device. ToBinaryStream writes frequency then name, and
 * ParseBinaryStream reads them back in that same order. The two methods must be changed together,
 * or the name would be read from bytes that belong to the frequency.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;


using Brimeto.Sally.Mx35Test;
namespace Brimeto.Sally.Mx35Test
{
    /// <summary>
    /// Clock information.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
    public class Clock : DeviceValueType
    {
        /// <summary>
        /// Fixed identifier that Type_Id reports for every Clock, whatever its field values.
        /// </summary>
        public const UInt16 TypeId = 12805;
        
        TU32 frequency;
        TStringA name;
        
        /// <summary>
        /// Starts both fields as new default objects, so Equals and the serializers have a field
        /// object to call. The other constructor stores its arguments as given, with no null check.
        /// </summary>
        public Clock()
        {
            this.frequency = new TU32();
            this.name = new TStringA();
        }

        public Clock(TU32 frequency, TStringA name)
        {
            this.frequency = frequency;
            this.name = name;
        }

        /// <summary>
        /// Frequency in Hz
        /// </summary>
        [Description("Frequency in Hz")]
        public TU32 Frequency
        {
          get { return frequency; }
          set { this.frequency = value; }
        }   
        
        /// <summary>
        /// Display name of clock
        /// </summary>
        [Description("Display name of clock")]
        public TStringA Name
        {
          get { return name; }
          set { this.name = value; }
        }   
        
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Memberfunctions

        
        /// <summary>
        /// Returns 0 for every instance, so any two Clocks that compare equal also share a hash
        /// code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares the fields only when obj is exactly a Clock; an instance of a derived type goes
        /// to the base class comparison instead. The check stops at the first field that differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (obj.GetType() == typeof(Clock))
                {
                    Clock data = (Clock)obj;
                    if (!frequency.Equals(data.frequency))
                        return false;
                    if (!name.Equals(data.name))
                        return false;
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
        }


		/// <summary>
		/// The casts to System.Object make the null tests compare references instead of calling
		/// this operator again. Two nulls are equal, and one null against an instance is not.
		/// </summary>
		public static bool operator ==(Clock a, Clock b)
		{
			if ((System.Object)a == null || (System.Object)b == null)
			{
				return (System.Object)a == (System.Object)b;
			}
			return a.Equals(b);
		}

		public static bool operator !=(Clock a, Clock b)
		{
			return !(a == b);
		}
        
      public override void ToBinaryStream(BinaryWriter writer)
      {
        try
        {
           frequency.ToBinaryStream(writer);  
           name.ToBinaryStream(writer);  
        }
        catch (System.Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Reads frequency then name, the order ToBinaryStream writes them, and only then marks the
      /// object Parsed. On any exception it records ParseError and rethrows, and a field read
      /// before the failure keeps its new value.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
        try
        {
        Globals.UnPack(reader, out frequency);
        Globals.UnPack(reader, out name);
          Parsed = ParsedStatus.Parsed;
        }
        catch (System.Exception)
        {
          Parsed = ParsedStatus.ParseError;
          throw;
        }
      }
     
		#endregion
	}
}
