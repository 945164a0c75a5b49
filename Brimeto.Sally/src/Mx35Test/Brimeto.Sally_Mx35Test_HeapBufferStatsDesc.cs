/*
 * Holds statistics for one size of heap buffer: the buffer size plus counts of used and free
 * buffers. The counts are TS32 while the size is TU32. Equality compares all three fields.
 * ToBinaryStream writes size, used, free, and ParseBinaryStream reads them in that same order, so
 * the two must stay in step.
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
    /// Statistics for a type of heap buffer
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Data]
    public class HeapBufferStatsDesc : DeviceValueType
    {
        /// <summary>
        /// Fixed identifier that Type_Id reports for every HeapBufferStatsDesc.
        /// </summary>
        public const UInt16 TypeId = 12033;
        
        TU32 size;
        TS32 used;
        TS32 free;
        
        public HeapBufferStatsDesc()
        {
            this.size = new TU32();
            this.used = new TS32();
            this.free = new TS32();
        }

        /// <summary>
        /// Stores the arguments as given, with no check that the counts are non-negative or that
        /// the objects are non-null.
        /// </summary>
        public HeapBufferStatsDesc(TU32 size, TS32 used, TS32 free)
        {
            this.size = size;
            this.used = used;
            this.free = free;
        }

        /// <summary>
        /// Size of buffer in bytes
        /// </summary>
        [Description("Size of buffer in bytes")]
        public TU32 Size
        {
          get { return size; }
          set { this.size = value; }
        }   
        
        /// <summary>
        /// Number of used buffers with this size
        /// </summary>
        [Description("Number of used buffers with this size")]
        public TS32 Used
        {
          get { return used; }
          set { this.used = value; }
        }   
        
        /// <summary>
        /// Number of free buffers with this size
        /// </summary>
        [Description("Number of free buffers with this size")]
        public TS32 Free
        {
          get { return free; }
          set { this.free = value; }
        }   
        
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        #region Memberfunctions

        
        /// <summary>
        /// Returns 0 for every instance, so any two equal statistics objects share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares fields only when obj is exactly this type; a derived type goes to base.Equals.
        /// Two entries with the same size but different used counts fail at the second check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                if (obj.GetType() == typeof(HeapBufferStatsDesc))
                {
                    HeapBufferStatsDesc data = (HeapBufferStatsDesc)obj;
                    if (!size.Equals(data.size))
                        return false;
                    if (!used.Equals(data.used))
                        return false;
                    if (!free.Equals(data.free))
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
		/// The casts to System.Object keep the null tests from calling this operator again. Both
		/// null gives true, and one null gives false.
		/// </summary>
		public static bool operator ==(HeapBufferStatsDesc a, HeapBufferStatsDesc b)
		{
			if ((System.Object)a == null || (System.Object)b == null)
			{
				return (System.Object)a == (System.Object)b;
			}
			return a.Equals(b);
		}

		public static bool operator !=(HeapBufferStatsDesc a, HeapBufferStatsDesc b)
		{
			return !(a == b);
		}
        
      /// <summary>
      /// Writes size, used, free, the layout ParseBinaryStream expects. An exception is rethrown
      /// unchanged after any earlier fields are already written.
      /// </summary>
      public override void ToBinaryStream(BinaryWriter writer)
      {
        try
        {
           size.ToBinaryStream(writer);  
           used.ToBinaryStream(writer);  
           free.ToBinaryStream(writer);  
        }
        catch (System.Exception)
        {
          throw;
        }
      }

      /// <summary>
      /// Reads size, used, free in their written order, then marks the object Parsed. On any
      /// exception it records ParseError and rethrows, and the fields already read keep their new
      /// values.
      /// </summary>
      public override void ParseBinaryStream(BinaryReader reader, int count)
      {
        try
        {
        Globals.UnPack(reader, out size);
        Globals.UnPack(reader, out used);
        Globals.UnPack(reader, out free);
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
