/*
 * Bundles two LED pattern lists as device variable 65300: patterns keyed to radios, and a sequence
 * used while switching radio. Both lists start empty, and the properties expose them as plain
 * arrays through TArray conversions. ToBinaryStream writes radioLedPatterns before
 * switchingRadioPattern, and ParseBinaryStream reads them in that order. The class writes no count
 * or separator of its own between the two lists. Equality requires both lists to match.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Specification of how controller should blink based on active radio.")]
    public class LedControllerDataRadio : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Same value as the literal in Variable_Id; change both together.
        /// </summary>
        public const ushort VariableId = 65300;
        private TArray<RadioLedPattern> radioLedPatterns;
        private TArray<LedCycleDuty> switchingRadioPattern;
        
        public LedControllerDataRadio()
        {
            // Defaults to two empty lists.
            this.radioLedPatterns = new TArray<RadioLedPattern>();
            this.switchingRadioPattern = new TArray<LedCycleDuty>();
        }
        
        public LedControllerDataRadio(TArray<RadioLedPattern> radioLedPatterns, TArray<LedCycleDuty> switchingRadioPattern)
        {
            this.radioLedPatterns = radioLedPatterns;
            this.switchingRadioPattern = switchingRadioPattern;
        }
        
        [Description("List of patterns for different radios.")]
        public RadioLedPattern[] RadioLedPatterns
        {
            get
            {
                // Converts through TArray's conversion operators. The setter converts the other
                // way before storing.
                return ((RadioLedPattern[])(this.radioLedPatterns));
            }
            set
            {
                this.radioLedPatterns = ((TArray<RadioLedPattern>)(value));
            }
        }
        
        [Description("Pattern shown while switching to a new radio.")]
        public LedCycleDuty[] SwitchingRadioPattern
        {
            get
            {
                return ((LedCycleDuty[])(this.switchingRadioPattern));
            }
            set
            {
                this.switchingRadioPattern = ((TArray<LedCycleDuty>)(value));
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65300;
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
        /// Returns one value for every instance. This is consistent with Equals, because equal
        /// objects get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            LedControllerDataRadio val;
            if ((obj == null))
            {
                return false;
            }
            // Only the exact type gets the list comparison. Anything else is handed to
            // base.Equals.
            if ((obj.GetType() == typeof(LedControllerDataRadio)))
            {
                val = ((LedControllerDataRadio)(obj));
                // TArray's Equals decides what makes two lists equal.
                if (!this.radioLedPatterns.Equals(val.radioLedPatterns))
                {
                    return false;
                }
                if (!this.switchingRadioPattern.Equals(val.switchingRadioPattern))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(LedControllerDataRadio a, LedControllerDataRadio b)
        {
            // Both null gives true, and a null left operand with a non-null right one gives false.
            // Otherwise Equals decides and rejects a null b.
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
        
        public static bool operator !=(LedControllerDataRadio a, LedControllerDataRadio b)
        {
            // Inverse of ==.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The radio patterns are written first. Parsing expects them before the switching
                // pattern.
                this.radioLedPatterns.ToBinaryStream(writer);
                this.switchingRadioPattern.ToBinaryStream(writer);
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
                // Reads the radio pattern list first, as written.
                Globals.UnPack<TArray<RadioLedPattern>>(reader, out this.radioLedPatterns);
                Globals.UnPack<TArray<LedCycleDuty>>(reader, out this.switchingRadioPattern);
                // Reached only when both lists have been unpacked.
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // The failure is recorded, then the original exception is rethrown.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
