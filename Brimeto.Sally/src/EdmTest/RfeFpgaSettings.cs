/*
 * Holds start-up configuration for two DACs as settings variable 5386: each DAC has a mode, a
 * value table, a table size and a fixed value, and there is one shared trigger delay.
 * ToBinaryStream writes DAC1's four fields, then DAC2's four, then the trigger offset.
 * ParseBinaryStream reads that identical sequence, so the two methods must change together. Equals
 * compares all nine fields, and == delegates to it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Values to send to Fpga automagically when entering Dynamic Power Mode.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Values to send to Fpga automagically when entering Dynamic Power Mode.")]
    [Variable()]
    public class RfeFpgaSettings : VariableType
    {
        //Variable Auto Generated from Blueprint - don't change
        //-----------------------------------------------------
        public const ushort VariableId = 5386;
        //-----------------------------------------------------

        private RfeFpgaDacMode modeDac1;
        /// <summary>
        /// Exposed through TableDac1 as TU16[], so both get and set need a conversion between
        /// TArray&lt;TU16&gt; and the plain array. The same applies to tableDac2.
        /// </summary>
        private TArray<TU16> tableDac1;
        /// <summary>
        /// Stored as its own field rather than taken from the table's length, so the size and the
        /// actual table can disagree; nothing in this class compares them.
        /// </summary>
        private TU16 tableSizeDac1;
        private TU16 fixedValueDac1;
        private RfeFpgaDacMode modeDac2;
        private TArray<TU16> tableDac2;
        private TU16 tableSizeDac2;
        private TU16 fixedValueDac2;
        private TU8 dacTriggOffset;

        public RfeFpgaSettings()
        {
            // Both DACs start in Fixed mode with empty tables and a table size of 360, the maximum
            // named in the description. DAC1's fixed value of 1023 is the top of the 10-bit range,
            // and DAC2's is 750.
            modeDac1 = RfeFpgaDacMode.Fixed;
            tableDac1 = new TArray<TU16>();  
            tableSizeDac1 = new TU16( 360 ); 
            fixedValueDac1 = new TU16( 1023 );
            modeDac2 = RfeFpgaDacMode.Fixed;
            tableDac2 = new TArray<TU16>();  
            tableSizeDac2 = new TU16( 360 ); 
            fixedValueDac2 = new TU16( 750 );
            // By the description, 21 steps of 10 ns give a 210 ns trigger delay, inside the stated
            // 0 to 400 ns range.
            dacTriggOffset = new TU8( 21 ); 
        }

        /// <summary>
        /// Takes all nine values in wire order and stores them as given, without range or size
        /// checks.
        /// </summary>
        public RfeFpgaSettings( RfeFpgaDacMode modeDac1, TArray<TU16> tableDac1, TU16 tableSizeDac1, TU16 fixedValueDac1, RfeFpgaDacMode modeDac2, TArray<TU16> tableDac2, TU16 tableSizeDac2, TU16 fixedValueDac2, TU8 dacTriggOffset )
        {
            this.modeDac1 = modeDac1;
            this.tableDac1 = tableDac1;  
            this.tableSizeDac1 = tableSizeDac1; 
            this.fixedValueDac1 = fixedValueDac1;
            this.modeDac2 = modeDac2;
            this.tableDac2 = tableDac2;  
            this.tableSizeDac2 = tableSizeDac2; 
            this.fixedValueDac2 = fixedValueDac2;
            this.dacTriggOffset = dacTriggOffset; 
        }

        /// <summary>
        /// Any RfeFpgaDacMode value can be set; the Ac and Fixed limit in the description is not
        /// enforced here.
        /// </summary>
        [Description( "Startup mode for Dac, supports only Ac and Fixed.")]
        public RfeFpgaDacMode ModeDac1 
        {
            get { return modeDac1; }
            set { modeDac1 = value; }
        }
        [Description( "Table used at startup when ModeDac == Ac.")]
        public TU16[] TableDac1 
        {
            get { return tableDac1; }
            set { tableDac1 = value; }
        }
        /// <summary>
        /// The setter accepts any TU16; the maximum of 360 is not checked in this class.
        /// </summary>
        [Description( "Table size for Dac, max 360 allowed.")]
        public TU16 TableSizeDac1 
        {
            get { return tableSizeDac1; }
            set { tableSizeDac1 = value; }
        }
        [Description( "10-bits (0-1023) fixed value used at startup when ModeDac == Fixed.")]
        public TU16 FixedValueDac1 
        {
            get { return fixedValueDac1; }
            set { fixedValueDac1 = value; }
        }
        [Description( "Startup mode for Dac, supports only Ac and Fixed.")]
        public RfeFpgaDacMode ModeDac2 
        {
            get { return modeDac2; }
            set { modeDac2 = value; }
        }
        [Description( "Table used at startup when ModeDac == Ac.")]
        public TU16[] TableDac2 
        {
            get { return tableDac2; }
            set { tableDac2 = value; }
        }
        [Description( "Table size for Dac, max 360 allowed.")]
        public TU16 TableSizeDac2 
        {
            get { return tableSizeDac2; }
            set { tableSizeDac2 = value; }
        }
        [Description( "10-bits (0-1023) fixed value used at startup when ModeDac == Fixed.")]
        public TU16 FixedValueDac2 
        {
            get { return fixedValueDac2; }
            set { fixedValueDac2 = value; }
        }
        [Description( "Adds delay on DAC trig signal, every step by 1 increments delay with 10 ns, range 0-40 (0-400ns).")]
        public TU8 DacTriggOffset 
        {
            get { return dacTriggOffset; }
            set { dacTriggOffset = value; }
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
        /// A constant hash keeps it consistent with Equals for every pair of equal instances.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if(obj == null)
                return false;

            // Only an exact RfeFpgaSettings is compared field by field; other types go to
            // base.Equals.
            if(obj.GetType() == typeof(RfeFpgaSettings))
            {
                RfeFpgaSettings t = ( RfeFpgaSettings)obj;
                // Fields are compared in declaration order, and the first mismatch returns false.
                // The tables are compared by TArray's own Equals.
                if( !modeDac1.Equals( t.modeDac1 ) )
                    return false;
                if( !tableDac1.Equals( t.tableDac1 ) )
                    return false;
                if( !tableSizeDac1.Equals( t.tableSizeDac1 ) )
                    return false;
                if( !fixedValueDac1.Equals( t.fixedValueDac1 ) )
                    return false;
                if( !modeDac2.Equals( t.modeDac2 ) )
                    return false;
                if( !tableDac2.Equals( t.tableDac2 ) )
                    return false;
                if( !tableSizeDac2.Equals( t.tableSizeDac2 ) )
                    return false;
                if( !fixedValueDac2.Equals( t.fixedValueDac2 ) )
                    return false;
                if( !dacTriggOffset.Equals( t.dacTriggOffset ) )
                    return false;

                return true;
            }
            return base.Equals(obj);        
        }

        /// <summary>
        /// Two nulls are equal and a null left side is unequal to a non-null right side. Otherwise
        /// Equals decides, returning false for a null right side.
        /// </summary>
        public static bool operator==(RfeFpgaSettings a, RfeFpgaSettings b)
        {
            if((object)a == null && (object)b == null)
                return true;

            if((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator!=(RfeFpgaSettings a, RfeFpgaSettings b)
        {
            return !(a==b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Modes are written with the shared enum helper, while each of the other fields
                // writes itself through its own ToBinaryStream.
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(modeDac1, writer);
                tableDac1.ToBinaryStream( writer ); 
                tableSizeDac1.ToBinaryStream( writer ); 
                fixedValueDac1.ToBinaryStream( writer ); 
                CalrivoSerializeRoot.WriteEnum<RfeFpgaDacMode>(modeDac2, writer);
                tableDac2.ToBinaryStream( writer ); 
                tableSizeDac2.ToBinaryStream( writer ); 
                fixedValueDac2.ToBinaryStream( writer ); 
                dacTriggOffset.ToBinaryStream( writer ); 
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Reads exactly the write sequence, with ReadEnum for the modes and Globals.UnPack for the
        /// rest. If any step throws, the fields read so far already hold new values, Parsed becomes
        /// NOK and the exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) 
        { 
            try 
            { 
                modeDac1 = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
                Globals.UnPack( reader, out tableDac1 ); 
                Globals.UnPack( reader, out tableSizeDac1 ); 
                Globals.UnPack( reader, out fixedValueDac1 ); 
                modeDac2 = (RfeFpgaDacMode)CalrivoSerializeRoot.ReadEnum<RfeFpgaDacMode>(reader);
                Globals.UnPack( reader, out tableDac2 ); 
                Globals.UnPack( reader, out tableSizeDac2 ); 
                Globals.UnPack( reader, out fixedValueDac2 ); 
                Globals.UnPack( reader, out dacTriggOffset ); 


                // Reached only after all nine fields have been read.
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
