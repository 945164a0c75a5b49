/*
 * Holds one switch as settings variable 5384; by its description, true means Cg is calculated in
 * the CPU and overrides the value from the Fpga. Because the switch is the only serialized field,
 * the binary form is just the TBool. Equality and == depend on it alone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description( null )]
    [Variable()]
    public class SrxFpgaSettings : VariableType
    {
        //Variable Auto Generated from Blueprint - don't change
        //-----------------------------------------------------
        public const ushort VariableId = 5384;
        //-----------------------------------------------------

        private TBool cgSwOn;

        public SrxFpgaSettings()
        {
            // On by default, so a newly built instance selects the CPU calculation.
            cgSwOn = new TBool( true ); 
        }

        public SrxFpgaSettings( TBool cgSwOn )
        {
            this.cgSwOn = cgSwOn; 
        }

        [Description( "If true calculate Cg in CPU and override value from Fpga.")]
        public TBool CgSwOn 
        {
            get { return cgSwOn; }
            set { cgSwOn = value; }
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
        /// Every instance hashes to 0, so equal instances always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if(obj == null)
                return false;

            // Only an exact SrxFpgaSettings is compared by its flag; other types fall back to
            // base.Equals.
            if(obj.GetType() == typeof(SrxFpgaSettings))
            {
                SrxFpgaSettings t = ( SrxFpgaSettings)obj;
                if( !cgSwOn.Equals( t.cgSwOn ) )
                    return false;

                return true;
            }
            return base.Equals(obj);        
        }

        /// <summary>
        /// Null against null is equal and null against a non-null value is not. Otherwise the
        /// result comes from Equals.
        /// </summary>
        public static bool operator==(SrxFpgaSettings a, SrxFpgaSettings b)
        {
            if((object)a == null && (object)b == null)
                return true;

            if((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator!=(SrxFpgaSettings a, SrxFpgaSettings b)
        {
            return !(a==b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                cgSwOn.ToBinaryStream( writer ); 
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Parsed becomes OK only after the flag has been read. A failure sets NOK and rethrows the
        /// exception.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) 
        { 
            try 
            { 
                Globals.UnPack( reader, out cgSwOn ); 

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
