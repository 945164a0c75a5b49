/*
 * Holds the two DAC voltages used in prism measure mode as settings variable 5387 and serializes
 * them in a fixed order, DAC1 then DAC2. ParseBinaryStream reads them in the same order, so
 * changing the order on one side only would swap the two values on the other. Equals compares both
 * values, and == delegates to it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Calibrated settings for various measure modes.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Calibrated settings for various measure modes.")]
    [Variable()]
    public class MeasureSettings : VariableType
    {
        //Variable Auto Generated from Blueprint - don't change
        //-----------------------------------------------------
        public const ushort VariableId = 5387;
        //-----------------------------------------------------

        private TD64 modePrismSlowDac1;
        private TD64 modePrismSlowDac2;

        public MeasureSettings()
        {
            // -3 is the lower end of the 0 to -3 V range named in the property descriptions, and
            // -2.25 for DAC2 lies inside that range.
            modePrismSlowDac1 = new TD64( -3 ); 
            modePrismSlowDac2 = new TD64( -2.25 ); 
        }

        public MeasureSettings( TD64 modePrismSlowDac1, TD64 modePrismSlowDac2 )
        {
            this.modePrismSlowDac1 = modePrismSlowDac1; 
            this.modePrismSlowDac2 = modePrismSlowDac2; 
        }

        /// <summary>
        /// The setter stores any value; the 0 to -3 V range is not checked in this class.
        /// </summary>
        [Description( "Value (0 to -3V) to use for slow dac1 in measure mode prism.")]
        public TD64 ModePrismSlowDac1 
        {
            get { return modePrismSlowDac1; }
            set { modePrismSlowDac1 = value; }
        }
        [Description( "Value (0 to -3V) to use for slow dac2 in measure mode prism.")]
        public TD64 ModePrismSlowDac2 
        {
            get { return modePrismSlowDac2; }
            set { modePrismSlowDac2 = value; }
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
        /// All instances share one hash code, which keeps it consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if(obj == null)
                return false;

            // An exact type match is required; anything else is handled by base.Equals.
            if(obj.GetType() == typeof(MeasureSettings))
            {
                MeasureSettings t = ( MeasureSettings)obj;
                // Returns false at the first value that differs.
                if( !modePrismSlowDac1.Equals( t.modePrismSlowDac1 ) )
                    return false;
                if( !modePrismSlowDac2.Equals( t.modePrismSlowDac2 ) )
                    return false;

                return true;
            }
            return base.Equals(obj);        
        }

        /// <summary>
        /// Both sides null gives true, and a null left side gives false. Otherwise the result comes
        /// from Equals.
        /// </summary>
        public static bool operator==(MeasureSettings a, MeasureSettings b)
        {
            if((object)a == null && (object)b == null)
                return true;

            if((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator!=(MeasureSettings a, MeasureSettings b)
        {
            return !(a==b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                modePrismSlowDac1.ToBinaryStream( writer ); 
                modePrismSlowDac2.ToBinaryStream( writer ); 
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// If DAC2 fails to read after DAC1 has succeeded, DAC1 already holds the new value while
        /// Parsed becomes NOK and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) 
        { 
            try 
            { 
                Globals.UnPack( reader, out modePrismSlowDac1 ); 
                Globals.UnPack( reader, out modePrismSlowDac2 ); 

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
