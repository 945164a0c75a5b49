/*
 * Holds one list of LedPatternPair entries as device variable 65305, and serializes it alone. The
 * list starts empty, and the Patterns property converts it to and from a plain array through
 * TArray's operators. ToBinaryStream lets the list write itself, ParseBinaryStream unpacks it and
 * sets Parsed, and equality compares the lists.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("List of LED patterns for different occasions.")]
    public class Var_LedPatterns : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Kept equal to the literal returned by Variable_Id.
        /// </summary>
        public const ushort VariableId = 65305;
        private TArray<LedPatternPair> patterns;
        
        public Var_LedPatterns()
        {
            // A new object has an empty pattern list.
            this.patterns = new TArray<LedPatternPair>();
        }
        
        public Var_LedPatterns(TArray<LedPatternPair> patterns)
        {
            this.patterns = patterns;
        }
        
        [Description("List of LED patterns for different occasions.")]
        public LedPatternPair[] Patterns
        {
            get
            {
                // Converts using TArray's conversion operators. The setter converts back before
                // storing.
                return ((LedPatternPair[])(this.patterns));
            }
            set
            {
                this.patterns = ((TArray<LedPatternPair>)(value));
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65305;
            }
        }
        
        public override System.UInt16 Category
        {
            get
            {
                return 2;
            }
        }
        
        public override byte Func_InterfaceId
        {
            get
            {
                return 255;
            }
        }
        
        /// <summary>
        /// Every instance shares one hash, so equal objects hash alike. Equals alone distinguishes
        /// them.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            Var_LedPatterns val;
            if ((obj == null))
            {
                return false;
            }
            // The list comparison applies only to exactly this type. Otherwise base.Equals
            // answers.
            if ((obj.GetType() == typeof(Var_LedPatterns)))
            {
                val = ((Var_LedPatterns)(obj));
                // TArray's Equals defines what makes two lists equal.
                if (!this.patterns.Equals(val.patterns))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(Var_LedPatterns a, Var_LedPatterns b)
        {
            // Both null gives true, and a null left operand with a non-null right operand gives
            // false. Otherwise Equals decides.
            if (((object.ReferenceEquals(a, null)) 
                        && (object.ReferenceEquals(b, null))))
            {
                return true;
            }
            if (object.ReferenceEquals(a, null))
            {
                return false;
            }
            return a.Equals(b);
        }
        
        public static bool operator !=(Var_LedPatterns a, Var_LedPatterns b)
        {
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The list is the only content, written by TArray's own ToBinaryStream.
                this.patterns.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Parsed becomes Ok only after the list has been read.
                Globals.UnPack<TArray<LedPatternPair>>(reader, out this.patterns);
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Records the failure and rethrows.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
