/*
 * Holds an on/off switch and a list of correction coefficients as settings variable 5389, and
 * converts it to and from a binary stream. ToBinaryStream writes the flag and then the coefficient
 * array, and ParseBinaryStream reads them back in that same order, so the two methods must change
 * together field for field. Equality compares both fields, and the == operator routes through
 * Equals.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    /// <summary>
    /// Settings for CG correction.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable()]
    [Description("Settings for CG correction.")]
    public class CgCorrection : VariableType
    {
        //Variable Auto Generated from Blueprint - don't change
        //-----------------------------------------------------
        public const ushort VariableId = 5389;
        //-----------------------------------------------------

        private TBool cgCorrectionActive;
        /// <summary>
        /// The parameterless constructor starts this empty. The property exposes it as
        /// CgCorrectionCoeff[], so both get and set need a conversion between
        /// TArray&lt;CgCorrectionCoeff&gt; and the plain array.
        /// </summary>
        private TArray<CgCorrectionCoeff> cgCorrectionCoeffs;

        public CgCorrection()
        {
            cgCorrectionActive = new TBool( true ); 
            cgCorrectionCoeffs = new TArray<CgCorrectionCoeff>();  
        }

        /// <summary>
        /// Stores the given objects as they are. A null argument would make later Equals or
        /// ToBinaryStream calls throw when they dereference that field.
        /// </summary>
        public CgCorrection( TBool cgCorrectionActive, TArray<CgCorrectionCoeff> cgCorrectionCoeffs )
        {
            this.cgCorrectionActive = cgCorrectionActive; 
            this.cgCorrectionCoeffs = cgCorrectionCoeffs;  
        }

        [Description( "Set to true to activate CG correction.")]
        public TBool CgCorrectionActive 
        {
            get { return cgCorrectionActive; }
            set { cgCorrectionActive = value; }
        }
        [Description( "Corrections for samples 0-10 (0-2 not used)")]
        public CgCorrectionCoeff[] CgCorrectionCoeffs 
        {
            get { return cgCorrectionCoeffs; }
            set { cgCorrectionCoeffs = value; }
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
        /// Every instance returns the same value, so instances that Equals treats as equal always
        /// share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(System.Object obj)
        {
            if(obj == null)
                return false;

            // Only an exact CgCorrection matches here; a subclass instance or any other type falls
            // through to base.Equals.
            if(obj.GetType() == typeof(CgCorrection))
            {
                CgCorrection t = ( CgCorrection)obj;
                if( !cgCorrectionActive.Equals( t.cgCorrectionActive ) )
                    return false;
                if( !cgCorrectionCoeffs.Equals( t.cgCorrectionCoeffs ) )
                    return false;

                return true;
            }
            return base.Equals(obj);        
        }

        /// <summary>
        /// Two nulls are equal, and a null left side with a non-null right side is not. Otherwise
        /// Equals decides, and it returns false for a null right side.
        /// </summary>
        public static bool operator==(CgCorrection a, CgCorrection b)
        {
            if((object)a == null && (object)b == null)
                return true;

            if((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator!=(CgCorrection a, CgCorrection b)
        {
            return !(a==b);
        }

        /// <summary>
        /// Exceptions from either field reach the caller unchanged, and any bytes already written
        /// for the flag stay in the stream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                cgCorrectionActive.ToBinaryStream( writer ); 
                cgCorrectionCoeffs.ToBinaryStream( writer ); 
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Parsed becomes OK only after both fields are read. On failure it becomes NOK and the
        /// exception is rethrown, but a flag that was already unpacked keeps its new value.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count) 
        { 
            try 
            { 
                Globals.UnPack( reader, out cgCorrectionActive ); 
                Globals.UnPack( reader, out cgCorrectionCoeffs ); 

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
