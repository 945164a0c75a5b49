/*
 * Pairs two TU16 values, position and intence, as a PcsTest data type that travels as binary. The
 * constructors fill both fields, and Equals compares them in turn. ToBinaryStream writes position
 * before intence, and ParseBinaryStream reads them in that same order. Swapping either order would
 * place each value in the other field without any error.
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
    public class PeakFromFpga : DeviceValueType
    {
        /// <summary>
        /// The type Id.
        /// </summary>
        public const ushort TypeId = 39375;


        #region Fields/Properties:
        
        /// <summary>
        /// First field on the wire. ParseBinaryStream assigns it through an out argument.
        /// </summary>
        Brimeto.Types.TU16 position;
		[Description("")]
        public Brimeto.Types.TU16 Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        /// <summary>
        /// Second field on the wire, written and read after position.
        /// </summary>
        Brimeto.Types.TU16 intence;
		[Description("")]
        public Brimeto.Types.TU16 Intence
        {
            get { return this.intence; }
            set { this.intence = value; }
        }

        #endregion
        #region Construction/Destruction:

        /// <summary>
        /// Both fields start as new default TU16 values, so a new instance can be serialized at
        /// once.
        /// </summary>
        public PeakFromFpga()
            :base()

        {

            //Initialize with no parameters
			
            this.position = new Brimeto.Types.TU16();

            this.intence = new Brimeto.Types.TU16();

        }
       
        /// <summary>
        /// Assigns both arguments as they are, in the same order as the wire layout.
        /// </summary>
        public PeakFromFpga(Brimeto.Types.TU16 position,Brimeto.Types.TU16 intence)
            :base()

        {

            //Initialize with all parameters
            
            this.position = position;
            this.intence = intence;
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
				// Returns the class constant, the same for every instance.
				return TypeId;
			}
		}
		
		public override int GetHashCode()
        {
            // A fixed hash stays consistent with Equals while the settable fields change.
            return 0;

        }

        public override bool Equals(object obj)
        {
            // Null is never equal. Only an exact PeakFromFpga is compared, first on position,
            // returning false as soon as that differs, and then on intence. Other types go to
            // base.Equals.
            if (obj == null)
                return false;
            if (obj.GetType() == typeof(PeakFromFpga))
            {
                PeakFromFpga type = (PeakFromFpga)obj;
                if (!(this.position.Equals(type.position)))
                    return false;
                if (!(this.intence.Equals(type.intence)))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(PeakFromFpga a, PeakFromFpga b)
        {
            // Two nulls are equal, and a null left side alone is not. Otherwise Equals is used,
            // which returns false when the right side is null.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            
            return a.Equals(b);
        }
        
        public static bool operator !=(PeakFromFpga a, PeakFromFpga b)
        {
            
            // Negating == keeps both operators under the same null rules.
            return !(a == b);
        }

        /// <summary>
        /// Order here sets the binary layout: position first, then intence. The catch only
        /// rethrows.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
				position.ToBinaryStream(writer);
				intence.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            } 
        }

        /// <summary>
        /// Unpacks position and then intence, matching the write order. Parsed is set to Done_OK
        /// only after both reads succeed. Any exception sets Error and is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
				Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out position);
                Brimeto.Types.Globals.UnPack<Brimeto.Types.TU16>(reader, out intence);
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
