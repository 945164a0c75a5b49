/*
 * Defines the DiagnosticManager data types and the two bounce events on interface 26. BounceStat,
 * TestScope and TimeSyncTestResult are value types with type ids 0x1A01, 0x1A03 and 0x1A02. Each
 * writes its fields in declaration order, reads them back in that order, and compares by field
 * contents. BounceFailure_Event (id 1) interleaves two TU16 values with two enums, and
 * BounceComplete_Event (id 2) nests two BounceStat records ahead of its summary totals. In every
 * class, ParseBinaryStream sets Parsed to done on success, or to error before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable CheckNamespace
namespace Brimeto.Sally.DiagnosticManager
{
    #region STRUCTS
    #region Struct 'BounceStat'

    /// <summary>
    /// No documentation available.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class BounceStat : DeviceValueType
    {
        /// <summary>
        /// The type ids are not in file order: TestScope is 0x1A03 and TimeSyncTestResult is
        /// 0x1A02.
        /// </summary>
        public const ushort TypeId = 0x1A01;

        #region Construct and destruct

        /// <summary>
        /// Fresh TU32 and TU16 values mean a default instance serialises and compares without null
        /// fields.
        /// </summary>
        public BounceStat()
        {
            bounceTime = new TU32();
            packetSize = new TU16();
        }

        /// <summary>
        /// The values are stored without checks. A null argument makes ToBinaryStream and Equals
        /// throw when they reach that field.
        /// </summary>
        public BounceStat(TU32 bounceTime, TU16 packetSize)
        {
            this.bounceTime = bounceTime;
            this.packetSize = packetSize;
        }
        #endregion

        #region Properties

        [Description(null)]
        public TU32 BounceTime
        {
            get { return bounceTime; }
            set { bounceTime = value; }
        }

        [Description(null)]
        public TU16 PacketSize
        {
            get { return packetSize; }
            set { packetSize = value; }
        }

        #endregion DataFields

        #region Implementation of abstract members of class 'DeviceValueType'
        public override ushort Type_Id { get { return TypeId; } }
        #endregion

        #region Serialize and Parse methods
        /// <summary>
        /// Wire layout is bounceTime as a TU32 followed by packetSize as a TU16.
        /// BounceComplete_Event embeds this layout twice, so changing it changes that event too.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                bounceTime.ToBinaryStream(writer);
                packetSize.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in the same order ToBinaryStream writes, and count is not used. Each UnPack
        /// overload is chosen by the type of its out field.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out bounceTime);
                Globals.UnPack(reader, out packetSize);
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
        /// <summary>
        /// A constant hash keeps equal instances hashing equally, because Equals compares field
        /// values rather than references.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Fields are compared in order and the first mismatch returns false. For example, two
            // stats with the same bounceTime but packet sizes 64 and 128 fail at the packetSize
            // check. An object that is not exactly a BounceStat goes to the base Equals.
            if (obj.GetType() == typeof(BounceStat))
            {
                var temp = (BounceStat)obj;
                if (!bounceTime.Equals(temp.bounceTime))
                    return false;
                if (!packetSize.Equals(temp.packetSize))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(BounceStat a, BounceStat b)
        {
            // The casts to Object avoid recursing into this operator. Both null gives true and a
            // null a gives false. Otherwise Equals decides, and it returns false for a null b.
            if ((Object)a == null && (Object)b == null)
                return true;
            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(BounceStat a, BounceStat b)
        {
            return !(a == b);
        }

        #endregion

        #region Local Fields
        private TU32 bounceTime;
        private TU16 packetSize;
        #endregion
    }

    #endregion Struct 'BounceStat'

    #region Struct 'TestScope'

    /// <summary>
    /// No documentation available.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class TestScope : DeviceValueType
    {
        public const ushort TypeId = 0x1A03;

        #region Construct and destruct

        public TestScope()
        {
            // devicetype starts as a new TU8 and dotest is set explicitly to false.
            devicetype = new TU8();
            dotest = new TBool(false);
        }

        /// <summary>
        /// Stores both values unchecked, so nulls surface later in ToBinaryStream or Equals.
        /// </summary>
        public TestScope(TU8 devicetype, TBool dotest)
        {
            this.devicetype = devicetype;
            this.dotest = dotest;
        }
        #endregion

        #region Properties

        [Description(null)]
        public TU8 Devicetype
        {
            get { return devicetype; }
            set { devicetype = value; }
        }

        [Description(null)]
        public TBool Dotest
        {
            get { return dotest; }
            set { dotest = value; }
        }

        #endregion DataFields

        #region Implementation of abstract members of class 'DeviceValueType'
        public override ushort Type_Id { get { return TypeId; } }
        #endregion

        #region Serialize and Parse methods
        /// <summary>
        /// Layout is devicetype as a TU8, then dotest as a TBool.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                devicetype.ToBinaryStream(writer);
                dotest.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors the write order, and count is not used.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out devicetype);
                Globals.UnPack(reader, out dotest);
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
        /// <summary>
        /// A constant hash is consistent with the field-based Equals below.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Compares devicetype, then dotest, and returns false at the first difference. Other
            // types go to the base Equals.
            if (obj.GetType() == typeof(TestScope))
            {
                var temp = (TestScope)obj;
                if (!devicetype.Equals(temp.devicetype))
                    return false;
                if (!dotest.Equals(temp.dotest))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(TestScope a, TestScope b)
        {
            // The reference checks through Object avoid recursion. Null handling matches the other
            // operators in this file.
            if ((Object)a == null && (Object)b == null)
                return true;
            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(TestScope a, TestScope b)
        {
            return !(a == b);
        }

        #endregion

        #region Local Fields
        private TU8 devicetype;
        private TBool dotest;
        #endregion
    }

    #endregion Struct 'TestScope'

    #region Struct 'TimeSyncTestResult'

    /// <summary>
    /// No documentation available.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data]
    public class TimeSyncTestResult : DeviceValueType
    {
        public const ushort TypeId = 0x1A02;

        #region Construct and destruct

        public TimeSyncTestResult()
        {
            // Unlike dotest in TestScope, result uses the parameterless TBool constructor rather
            // than an explicit false.
            result = new TBool();
        }

        public TimeSyncTestResult(TBool result)
        {
            this.result = result;
        }
        #endregion

        #region Properties

        [Description(null)]
        public TBool Result
        {
            get { return result; }
            set { result = value; }
        }

        #endregion DataFields

        #region Implementation of abstract members of class 'DeviceValueType'
        public override ushort Type_Id { get { return TypeId; } }
        #endregion

        #region Serialize and Parse methods
        /// <summary>
        /// The payload is the single TBool result.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                result.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the one TBool, and count is not used.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out result);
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
        /// <summary>
        /// A constant hash keeps equal instances hashing equally.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // Equal only when the object is exactly this type and the result values match. Any
            // other type goes to the base Equals.
            if (obj.GetType() == typeof(TimeSyncTestResult))
            {
                var temp = (TimeSyncTestResult)obj;
                if (!result.Equals(temp.result))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(TimeSyncTestResult a, TimeSyncTestResult b)
        {
            // Both null gives true and a null a gives false. Otherwise the result comes from
            // Equals.
            if ((Object)a == null && (Object)b == null)
                return true;
            if ((Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(TimeSyncTestResult a, TimeSyncTestResult b)
        {
            return !(a == b);
        }

        #endregion

        #region Local Fields
        private TBool result;
        #endregion
    }

    #endregion Struct 'TimeSyncTestResult'
    #endregion
    #region EVENTS
    #region BounceFailure_Event
    /// <summary>
    /// No documentation available.
    /// </summary>
    [DeviceEvent]
    public class BounceFailure_Event : DeviceEventFromServer<BounceFailure_Event>
    {
        /// <summary>
        /// Decimal 1. BounceComplete_Event uses 2 on the same interface.
        /// </summary>
        public const byte Id = 001;

        #region Construct and Destruct

        /// <summary>
        /// Defaults are new TU16 values for the address and size, the timeout cause and the
        /// outbound direction.
        /// </summary>
        public BounceFailure_Event()
        {
            targetDeviceAddr = new TU16();
            cause = FailureCause.BOUNCE_FAIL_CAUSE_TIMEOUT;
            packetSize = new TU16();
            direction = FailureDirection.BOUNCE_FAIL_DIR_OUT;
        }

        /// <summary>
        /// All four values are stored as given. A null TU16 argument makes ToBinaryStream throw at
        /// that field.
        /// </summary>
        public BounceFailure_Event(TU16 targetDeviceAddr, FailureCause cause, TU16 packetSize, FailureDirection direction)
        {
            this.targetDeviceAddr = targetDeviceAddr;
            this.cause = cause;
            this.packetSize = packetSize;
            this.direction = direction;
        }

        #endregion

        #region Properties

        [Description(null)]
        public TU16 TargetDeviceAddr
        {
            get { return targetDeviceAddr; }
            set { targetDeviceAddr = value; }
        }

        [Description(null)]
        public FailureCause Cause
        {
            get { return cause; }
            set { cause = value; }
        }

        [Description(null)]
        public TU16 PacketSize
        {
            get { return packetSize; }
            set { packetSize = value; }
        }

        [Description(null)]
        public FailureDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "BounceFailure"; } }

        /// <summary>
        /// Interface 26 is shared with BounceComplete_Event. The two events differ only by their
        /// function id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// The enums go through CalrivoSerializeRoot, interleaved between the address and the size.
        /// ParseBinaryStream must follow exactly the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                targetDeviceAddr.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FailureCause>(cause, writer);
                packetSize.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FailureDirection>(direction, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads address, cause, size and direction in the same order ToBinaryStream writes them,
        /// and count is not used.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out targetDeviceAddr);
                // The enum read from the stream is cast back to FailureCause before being stored.
                cause = (FailureCause)CalrivoSerializeRoot.ReadEnum<FailureCause>(reader);
                Globals.UnPack(reader, out packetSize);
                direction = (FailureDirection)CalrivoSerializeRoot.ReadEnum<FailureDirection>(reader);
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion

        #region Local Fields
        private TU16 targetDeviceAddr;
        private FailureCause cause;
        private TU16 packetSize;
        private FailureDirection direction;
        #endregion
    }
    #endregion
    #region BounceComplete_Event
    /// <summary>
    /// No documentation available.
    /// </summary>
    [DeviceEvent]
    public class BounceComplete_Event : DeviceEventFromServer<BounceComplete_Event>
    {
        public const byte Id = 002;

        #region Construct and Destruct

        /// <summary>
        /// minimum and maximum start as default BounceStat instances, whose own constructor fills
        /// their fields. The five totals get fresh numeric values.
        /// </summary>
        public BounceComplete_Event()
        {
            minimum = new BounceStat();
            maximum = new BounceStat();
            bounceTimeAverage = new TD64();
            packetsInTotal = new TU32();
            packetSizeAverage = new TU16();
            bounceTimeTotal = new TD64();
            timeOutsTotal = new TU32();
        }

        /// <summary>
        /// Stores all seven values unchecked. A null BounceStat makes ToBinaryStream throw when it
        /// reaches that record.
        /// </summary>
        public BounceComplete_Event(BounceStat minimum, BounceStat maximum, TD64 bounceTimeAverage, TU32 packetsInTotal, TU16 packetSizeAverage, TD64 bounceTimeTotal, TU32 timeOutsTotal)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            this.bounceTimeAverage = bounceTimeAverage;
            this.packetsInTotal = packetsInTotal;
            this.packetSizeAverage = packetSizeAverage;
            this.bounceTimeTotal = bounceTimeTotal;
            this.timeOutsTotal = timeOutsTotal;
        }

        #endregion

        #region Properties

        [Description(null)]
        public BounceStat Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        [Description(null)]
        public BounceStat Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        [Description(null)]
        public TD64 BounceTimeAverage
        {
            get { return bounceTimeAverage; }
            set { bounceTimeAverage = value; }
        }

        [Description(null)]
        public TU32 PacketsInTotal
        {
            get { return packetsInTotal; }
            set { packetsInTotal = value; }
        }

        [Description(null)]
        public TU16 PacketSizeAverage
        {
            get { return packetSizeAverage; }
            set { packetSizeAverage = value; }
        }

        [Description(null)]
        public TD64 BounceTimeTotal
        {
            get { return bounceTimeTotal; }
            set { bounceTimeTotal = value; }
        }

        [Description(null)]
        public TU32 TimeOutsTotal
        {
            get { return timeOutsTotal; }
            set { timeOutsTotal = value; }
        }

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "BounceComplete"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Layout is minimum (bounceTime, packetSize), then maximum (the same two fields), then
        /// bounceTimeAverage as a TD64, packetsInTotal as a TU32, packetSizeAverage as a TU16,
        /// bounceTimeTotal as a TD64 and timeOutsTotal as a TU32. Each nested BounceStat writes its
        /// own two fields in turn.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                minimum.ToBinaryStream(writer);
                maximum.ToBinaryStream(writer);
                bounceTimeAverage.ToBinaryStream(writer);
                packetsInTotal.ToBinaryStream(writer);
                packetSizeAverage.ToBinaryStream(writer);
                bounceTimeTotal.ToBinaryStream(writer);
                timeOutsTotal.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the seven values in the same order they are written, and count is not used. If a
        /// later read throws, the earlier fields keep the values already read, and Parsed is set to
        /// error before rethrowing.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The two BounceStat records are filled through the UnPack overload for that type,
                // ahead of the scalar totals.
                Globals.UnPack(reader, out minimum);
                Globals.UnPack(reader, out maximum);
                Globals.UnPack(reader, out bounceTimeAverage);
                Globals.UnPack(reader, out packetsInTotal);
                Globals.UnPack(reader, out packetSizeAverage);
                Globals.UnPack(reader, out bounceTimeTotal);
                Globals.UnPack(reader, out timeOutsTotal);
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion

        #region Local Fields
        private BounceStat minimum;
        private BounceStat maximum;
        private TD64 bounceTimeAverage;
        private TU32 packetsInTotal;
        private TU16 packetSizeAverage;
        private TD64 bounceTimeTotal;
        private TU32 timeOutsTotal;
        #endregion
    }
    #endregion
    #endregion
}
