/*
 * Holds one heater temperature set point as settings variable 5388 and moves it to and from a
 * binary stream. Because this is the only field, the written form is exactly what TD64 writes.
 * Equality and the == operator depend on this value alone.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Settings for heater function at FAT-board.
    /// </summary>
    [Description("Settings for heater function at FAT-board.")]
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FatHeaterSettings : VariableType
    {
        //Variable Auto Generated from Blueprint - don't change
        //-----------------------------------------------------
        public const ushort VariableId = 5388;
        //-----------------------------------------------------

        private TD64 setPoint;

        public FatHeaterSettings()
        {
            // The default set point is -2. With the hysteresis given in the property description,
            // the heater would be enabled below 3 and disabled above 6.
            setPoint = new TD64( -2 ); 
        }

        public FatHeaterSettings( TD64 setPoint )
        {
            this.setPoint = setPoint; 
        }

        /// <summary>
        /// The setter stores any value; this class does not check a range.
        /// </summary>
        [Description( "Set point in degree Celcius for init of DAC. Also used with hysteresis to determine when to enable/disable the heater via expander, enable if T &lt; SetPoint + 5, disable if T &gt; SetPoint + 8.")]
        public TD64 SetPoint 
        {
            get { return setPoint; }
            set { setPoint = value; }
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
        /// The hash code is constant, so it stays consistent with Equals, since equal instances
        /// always get 0.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if(obj == null)
                return false;

            // Only an exact type match is compared field by field; other types go to base.Equals.
            if(obj.GetType() == typeof(FatHeaterSettings))
            {
                FatHeaterSettings t = ( FatHeaterSettings)obj;
                if( !setPoint.Equals( t.setPoint ) )
                    return false;

                return true;
            }
            return base.Equals(obj);        
        }

        /// <summary>
        /// Null on both sides is equal, and a null left side against a non-null right side is not.
        /// Otherwise Equals decides, returning false for a null right side.
        /// </summary>
        public static bool operator==(FatHeaterSettings a, FatHeaterSettings b)
        {
            if((object)a == null && (object)b == null)
                return true;

            if((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator!=(FatHeaterSettings a, FatHeaterSettings b)
        {
            return !(a==b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                setPoint.ToBinaryStream( writer ); 
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Parsed is set to OK only once the set point has been read. A read failure sets NOK and
        /// rethrows the exception to the caller.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) 
        { 
            try 
            { 
                Globals.UnPack( reader, out setPoint ); 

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
