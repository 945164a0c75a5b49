/*
 * Holds one device variable, with id 0x1201, category 32 and interface 41, whose content is a
 * single array of TraceStoreStartSetting entries. Serialising and parsing hand the whole payload
 * to the array's own ToBinaryStream and to Globals.UnPack. Equality compares the arrays, and the
 * == and != operators deal with nulls before routing through Equals.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable CheckNamespace

namespace Brimeto.Sally.DeflectionService
{
    #region Class 'StoredTraceSettings'

    /// <summary>
    /// The stored channels and mask to use at startup.
    /// </summary>
    [Description("The stored channels and mask to use at startup.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable]
    public class StoredTraceSettings : VariableType
    {
        public const ushort VariableId = 0x1201;

        #region Construct and destruct

        public StoredTraceSettings()
        {
            // Starts with an empty array, so a default instance can be serialised and compared
            // without a null field.
            channelAndMask = new TArray<TraceStoreStartSetting>();
        }

        public StoredTraceSettings(TArray<TraceStoreStartSetting> channelAndMask)
        {
            // There is no null check here. A null array makes ToBinaryStream and Equals throw when
            // they call into it.
            this.channelAndMask = channelAndMask;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The stored channels and mask to use at startup.
        /// </summary>
        [Description("The stored channels and mask to use at startup.")]
        public TraceStoreStartSetting[] ChannelAndMask
        {
            // The field is a TArray while the property is a plain array. The getter and setter
            // therefore rely on implicit conversions between the two types.
            get { return channelAndMask; }
            set { channelAndMask = value; }
        }

        #endregion VariableFields

        #region Implementation of abstract members of class 'DeviceVariable'

        public override ushort Variable_Id { get { return VariableId; } }
        public override ushort Category { get { return 32; } }
        public override byte Func_InterfaceId { get { return 41; } }

        #endregion

        #region Serialize and Parse methods

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                channelAndMask.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // count is not used. The array's own parse decides how many entries to read.
                Globals.UnPack(reader, out channelAndMask);
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion

        #region Overrides for the operators

        public override int GetHashCode()
        {
            // A constant hash keeps the rule that equal instances hash equally, since Equals
            // compares field contents. The cost is that every instance shares one hash bucket.
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Only an object of exactly this type is compared by content. Any other type,
            // including a subclass, goes to the base class Equals.
            if (obj.GetType() == typeof(StoredTraceSettings))
            {
                var temp = (StoredTraceSettings)obj;
                if (!channelAndMask.Equals(temp.channelAndMask))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(StoredTraceSettings a, StoredTraceSettings b)
        {
            // The casts to Object make these plain reference checks instead of recursive calls
            // into this operator. Both null gives true, and a null a alone gives false. A non-null
            // a defers to Equals, which returns false for a null b.
            if ((Object)a == null && (Object)b == null)
                return true;
            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(StoredTraceSettings a, StoredTraceSettings b)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(a == b);
        }

        #endregion

        #region Local Fields

        private TArray<TraceStoreStartSetting> channelAndMask;
        #endregion
    }

    #endregion Class 'StoredTraceSettings'
}
