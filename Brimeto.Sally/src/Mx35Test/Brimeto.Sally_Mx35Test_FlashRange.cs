/*
 * Describes one range of flash memory: start and end addresses, a block count and a flag for
 * whether the range is in use. A new range starts with explicit zeros and false rather than bare
 * default objects. Equality compares all four fields. ToBinaryStream writes addressStart,
 * addressEnd, numberOfBlocks, used, and ParseBinaryStream reads them back in that same order.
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
    /// ExpandableObjectConverter lets a property grid show this object's properties as expandable
    /// child rows.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
    public class FlashRange : DeviceValueType
    {
        /// <summary>
        /// Fixed identifier that Type_Id reports for every FlashRange.
        /// </summary>
        public const UInt16 TypeId = 12804;
        
        TU32 addressStart;
        TU32 addressEnd;
        TU16 numberOfBlocks;
        TBool used;
        
        /// <summary>
        /// Sets each field to an explicit value, so an unfilled range reads as start 0, end 0, zero
        /// blocks and not in use.
        /// </summary>
        public FlashRange()
        {
            this.addressStart = new TU32(0x0U);
            this.addressEnd = new TU32(0x0U);
            this.numberOfBlocks = new TU16((ushort)0x0);
            this.used = new TBool(false);
        }

        /// <summary>
        /// Stores the arguments as given. Nothing checks that addressEnd is at or above
        /// addressStart, or that numberOfBlocks matches the span between them.
        /// </summary>
        public FlashRange(TU32 addressStart, TU32 addressEnd, TU16 numberOfBlocks, TBool used)
        {
            this.addressStart = addressStart;
            this.addressEnd = addressEnd;
            this.numberOfBlocks = numberOfBlocks;
            this.used = used;
        }

        /// <summary>
        /// Start address in flash for range.
        /// </summary>
        [Description("Start address in flash for range.")]
        public TU32 AddressStart
        {
          get { return addressStart; }
          set { this.addressStart = value; }
        }   
        
        /// <summary>
        /// End address in flash for range.
        /// </summary>
        [Description("End address in flash for range.")]
        public TU32 AddressEnd
        {
          get { return addressEnd; }
          set { this.addressEnd = value; }
        }   
        
        /// <summary>
        /// Number of blocks in flash for this range.
        /// </summary>
        [Description("Number of blocks in flash for this range.")]
        public TU16 NumberOfBlocks
        {
          get { return numberOfBlocks; }
          set { this.numberOfBlocks = value; }
        }   
        
        /// <summary>
        /// True indicates that this range in flash is in use (some data != 0xFF).
        /// </summary>
        [Description("True indicates that this range in flash is in use (some data != 0xFF).")]
        public TBool Used
        {
          get { return used; }
          set { this.used = value; }
        }   
        
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Memberfunctions

        
        /// <summary>
        /// Returns 0 for every instance, so equal ranges always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Fields are compared only when obj is exactly a FlashRange; any other type, derived ones
        /// included, is passed to base.Equals. The first differing field ends the check, so two
        /// ranges equal in all but used fail at the last test.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (obj.GetType() == typeof(FlashRange))
                {
                    FlashRange data = (FlashRange)obj;
                    if (!addressStart.Equals(data.addressStart))
                        return false;
                    if (!addressEnd.Equals(data.addressEnd))
                        return false;
                    if (!numberOfBlocks.Equals(data.numberOfBlocks))
                        return false;
                    if (!used.Equals(data.used))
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
		/// The casts to System.Object make the null checks compare references instead of calling
		/// this operator again. Both null is equal, and one null is not.
		/// </summary>
		public static bool operator ==(FlashRange a, FlashRange b)
		{
			if ((System.Object)a == null || (System.Object)b == null)
			{
				return (System.Object)a == (System.Object)b;
			}
			return a.Equals(b);
		}

		public static bool operator !=(FlashRange a, FlashRange b)
		{
			return !(a == b);
		}
        
      /// <summary>
      /// Writes the four fields in the order ParseBinaryStream reads them. An exception is rethrown
      /// unchanged, and the writer may already hold the earlier fields.
      /// </summary>
      public override void ToBinaryStream(BinaryWriter writer)
      {
        try
        {
           addressStart.ToBinaryStream(writer);  
           addressEnd.ToBinaryStream(writer);  
           numberOfBlocks.ToBinaryStream(writer);  
           used.ToBinaryStream(writer);  
        }
        catch (System.Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Reads the four fields in their written order, then marks the object Parsed. On failure it
      /// sets ParseError and rethrows, and fields read before the error keep their new values.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
        try
        {
        Globals.UnPack(reader, out addressStart);
        Globals.UnPack(reader, out addressEnd);
        Globals.UnPack(reader, out numberOfBlocks);
        Globals.UnPack(reader, out used);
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
