/*
 * Groups three PcsTest values of different kinds, a TBool, a TU32 and a TS32, into one binary data
 * type. Constructors set all three. Equals compares them in order, and the two serializers move
 * them as vbool, vu32, vs32. Because the three wrapper types differ, the reader must unpack the
 * same type at each position as the writer. Parsed reports whether the last read succeeded.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.PcsTest //interface: PcsTest
{
    
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VarAreaTypes : DeviceValueType
    {
        /// <summary>
        /// The type Id.
        /// </summary>
        public const ushort TypeId = 29729;


        #region Fields/Properties:
        
        /// <summary>
        /// First on the wire and the first field Equals checks.
        /// </summary>
        Brimeto.Types.TBool vbool;
		[Description("")]
        public Brimeto.Types.TBool Vbool
        {
            get { return this.vbool; }
            set { this.vbool = value; }
        }

        /// <summary>
        /// Second on the wire. Reading it with any type other than TU32 would shift vs32.
        /// </summary>
        Brimeto.Types.TU32 vu32;
		[Description("")]
        public Brimeto.Types.TU32 Vu32
        {
            get { return this.vu32; }
            set { this.vu32 = value; }
        }

        /// <summary>
        /// Last on the wire.
        /// </summary>
        Brimeto.Types.TS32 vs32;
		[Description("")]
        public Brimeto.Types.TS32 Vs32
        {
            get { return this.vs32; }
            set { this.vs32 = value; }
        }

        #endregion
        #region Construction/Destruction:

        /// <summary>
        /// Each field starts from its own wrapper type's parameterless constructor.
        /// </summary>
        public VarAreaTypes()
            :base()

        {

            //Initialize with no parameters
			
            this.vbool = new Brimeto.Types.TBool();

            this.vu32 = new Brimeto.Types.TU32();

            this.vs32 = new Brimeto.Types.TS32();

        }
       
        /// <summary>
        /// Stores the three arguments directly, in wire order.
        /// </summary>
        public VarAreaTypes(Brimeto.Types.TBool vbool,Brimeto.Types.TU32 vu32,Brimeto.Types.TS32 vs32)
            :base()

        {

            //Initialize with all parameters
            
            this.vbool = vbool;
            this.vu32 = vu32;
            this.vs32 = vs32;
        }


        #endregion

		#region DeviceValueType members:

		/// <summary>
		/// Read-only property returning the TypeId.
		/// </summary>
		public override ushort Type_Id
		{
			get
			{
				// The class constant, identical for every instance.
				return TypeId;
			}
		}
		
		public override int GetHashCode()
        {
            // A fixed hash cannot disagree with Equals, whatever values the settable fields take.
            return 0;

        }

        public override bool Equals(object obj)
        {
            // Null is never equal. An exact VarAreaTypes is compared on vbool, vu32 and then vs32,
            // returning false at the first difference. Other types go to base.Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(VarAreaTypes))
            {
                VarAreaTypes type = (VarAreaTypes)obj;
                if (!(this.vbool.Equals(type.vbool)))
                    return false;
                if (!(this.vu32.Equals(type.vu32)))
                    return false;
                if (!(this.vs32.Equals(type.vs32)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(VarAreaTypes a, VarAreaTypes b)
        {
            // Both null are equal, and a null left side alone is not. Otherwise Equals decides,
            // returning false for a null right side.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            
            return a.Equals(b);
        }
        
        public static bool operator !=(VarAreaTypes a, VarAreaTypes b)
        {
            
            // Written in terms of ==, so both operators apply identical null rules.
            return !(a == b);
        }

        /// <summary>
        /// Writes vbool, vu32, vs32, and ParseBinaryStream must read them in that order. Exceptions
        /// are rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
				vbool.ToBinaryStream(writer);
				vu32.ToBinaryStream(writer);
				vs32.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Unpacks TBool, TU32 and TS32 in write order, and sets Done_OK only after the third read.
        /// Any exception sets Parsed to Error and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
				Brimeto.Types.Globals.UnPack<Brimeto.Types.TBool>(reader, out vbool);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU32>(reader, out vu32);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TS32>(reader, out vs32);
                Parsed = Brimeto.Types.ParsedStatus.Done_OK;
            }
            catch (Exception)
            {
                Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
		#endregion
    }
}

//------------------------------------------------------
//End of generated code
//------------------------------------------------------
