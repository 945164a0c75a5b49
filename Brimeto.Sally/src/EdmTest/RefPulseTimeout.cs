/*
 * Holds one timeout, counted in samples, as settings variable 5390 and serializes it as a single
 * TU32. Equality and == depend only on that count.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    [Description( null )]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RefPulseTimeout : VariableType
    {
        //Variable Auto Generated from Blueprint - don't change
        //-----------------------------------------------------
        public const ushort VariableId = 5390;
        //-----------------------------------------------------

        private TU32 timeout;

        public RefPulseTimeout()
        {
            // The default timeout is 300 samples, the unit given in the property description.
            timeout = new TU32( 300 ); 
        }

        public RefPulseTimeout( TU32 timeout )
        {
            this.timeout = timeout; 
        }

        [Description( "In the unit \"number of samples\" the timeout for Dafne to stop looking for reference pulse.")]
        public TU32 Timeout 
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public override ushort Variable_Id
        {
            get { return (ushort) VariableId; }
        }

        public override ushort Category
        {
            get { return 1; }
        }

        public override byte Func_InterfaceId
        {
            get { return 21; }
        }

        /// <summary>
        /// The constant hash keeps equal instances in the same bucket, consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if(obj == null)
                return false;

            // Only an exact RefPulseTimeout is compared by value; other types fall back to
            // base.Equals.
            if(obj.GetType() == typeof(RefPulseTimeout))
            {
                RefPulseTimeout t = ( RefPulseTimeout)obj;
                if( !timeout.Equals( t.timeout ) )
                    return false;

                return true;
            }
            return base.Equals(obj);        
        }

        /// <summary>
        /// Two nulls compare equal and a null left side compares unequal. In every other case
        /// Equals decides.
        /// </summary>
        public static bool operator==(RefPulseTimeout a, RefPulseTimeout b)
        {
            if((object)a == null && (object)b == null)
                return true;

            if((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator!=(RefPulseTimeout a, RefPulseTimeout b)
        {
            return !(a==b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                timeout.ToBinaryStream( writer ); 
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Parsed turns OK only after the timeout has been unpacked. Any exception sets NOK and is
        /// rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) 
        { 
            try 
            { 
                Globals.UnPack( reader, out timeout ); 

                Parsed = Types.ParsedStatus.OK; 
            } 
            catch (Exception) 
            { 
                Parsed = Types.ParsedStatus.NOK; 
                throw; 
            } 
        } 
    }
}
