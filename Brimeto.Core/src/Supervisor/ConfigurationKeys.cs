/*
 * Keeps an on/off flag and a list of key strings as device variable 65302, and serializes both
 * together. A new object starts disabled with an empty list. KeyArray exposes the list as a plain
 * TStringA[] through conversions that TArray provides. ToBinaryStream writes the flag and then the
 * list, and ParseBinaryStream reads them in that order and sets Parsed. Equals compares both
 * parts.
 */
namespace Brimeto.Core.Supervisor
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    
    
    [Variable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Configuration keys that are decoded to options")]
    public class ConfigurationKeys : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// Matches the literal in Variable_Id; keep the two equal.
        /// </summary>
        public const ushort VariableId = 65302;
        private TBool enabled;
        private TArray<TStringA> keyArray;
        
        public ConfigurationKeys()
        {
            // Defaults are a false flag and a list with no entries.
            this.enabled = new TBool(false);
            this.keyArray = new TArray<TStringA>();
        }
        
        public ConfigurationKeys(TBool enabled, TArray<TStringA> keyArray)
        {
            this.enabled = enabled;
            this.keyArray = keyArray;
        }
        
        [Description("For testing it can be good to disable")]
        public TBool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }
        
        [Description("Array with configuration keys that are decoded to options")]
        public TStringA[] KeyArray
        {
            get
            {
                // Both accessors convert between the stored TArray and a plain array using
                // TArray's conversion operators, so callers never see the stored field type.
                return ((TStringA[])(this.keyArray));
            }
            set
            {
                this.keyArray = ((TArray<TStringA>)(value));
            }
        }
        
        public override ushort Variable_Id
        {
            get
            {
                return 65302;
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
        /// A constant hash for every instance keeps equal objects hashing alike. Lookups in hashed
        /// collections then depend entirely on Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            ConfigurationKeys val;
            if ((obj == null))
            {
                return false;
            }
            if ((obj.GetType() == typeof(ConfigurationKeys)))
            {
                val = ((ConfigurationKeys)(obj));
                // Equals is called on the stored field itself, so TBool decides how two flags
                // compare and TArray decides how two key lists compare.
                if (!this.enabled.Equals(val.enabled))
                {
                    return false;
                }
                if (!this.keyArray.Equals(val.keyArray))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        
        public static bool operator ==(ConfigurationKeys a, ConfigurationKeys b)
        {
            // Null handling: two nulls are equal, and a null left side against a non-null right
            // side is unequal. All other cases go to Equals, which returns false for a null
            // argument.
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
        
        public static bool operator !=(ConfigurationKeys a, ConfigurationKeys b)
        {
            // Reuses == and inverts it.
            return (a == b == false);
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((Brimeto.Types.Devices.DeviceValueType)(this.enabled)).ToBinaryStream(writer);
                // The list writes itself through TArray's own ToBinaryStream rather than through a
                // cast to DeviceValueType, and it comes after the flag.
                this.keyArray.ToBinaryStream(writer);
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
                // The flag must be read before the list to match the write order.
                Globals.UnPack<TBool>(reader, out this.enabled);
                Globals.UnPack<TArray<TStringA>>(reader, out this.keyArray);
                // Set only after both reads succeed.
                this.Parsed = Brimeto.Types.ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Records the failure and then lets the same exception propagate.
                this.Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
