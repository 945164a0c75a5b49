/*
 * Holds one record of ten device values: three TS32 voltages followed by a TD64 voltage, three
 * TS32 currents followed by a TD64 current, then TD64 angle and control values. The properties
 * expose each field for editing, for example in a property grid, since the class uses
 * ExpandableObjectConverter. ToBinaryStream and ParseBinaryStream share one field order, and that
 * order is the record's byte layout: adding, removing or moving a field must be done identically
 * in both. Equals compares all ten fields, and ParseBinaryStream records its outcome in the
 * inherited Parsed flag.
 */
namespace Brimeto.Sally.ServoTest
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [DataAttribute]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MotorAdcData : DeviceValueType
    {
        /// <summary>
        /// Returned by the Type_Id override. It differs from the TypeId constants of the other
        /// ServoTest records, so a DeviceValueType reference can be identified without a type test.
        /// </summary>
        public const UInt16 TypeId = 0x1403;
        private TS32 _VoltageR;
        private TS32 _VoltageS;
        private TS32 _VoltageT;
        /// <summary>
        /// The layout switches field types here: three TS32 values, then one TD64. The current
        /// group repeats this pattern, and the record ends with two TD64 fields.
        /// </summary>
        private TD64 _Voltage;
        private TS32 _CurrentR;
        private TS32 _CurrentS;
        private TS32 _CurrentT;
        private TD64 _Current;
        private TD64 _Angle;
        private TD64 _Ctrl;

        /// <summary>
        /// Gives every field its own new object, so Equals and ToBinaryStream, which call members
        /// on each field, can run on an instance that was never parsed.
        /// </summary>
        public MotorAdcData()
        {
            _VoltageR = new TS32();
            _VoltageS = new TS32();
            _VoltageT = new TS32();
            _Voltage = new TD64();
            _CurrentR = new TS32();
            _CurrentS = new TS32();
            _CurrentT = new TS32();
            _Current = new TD64();
            _Angle = new TD64();
            _Ctrl = new TD64();
        }

        public MotorAdcData(TS32 voltageR, TS32 voltageS, TS32 voltageT, TD64 voltage, TS32 currentR, TS32 currentS, TS32 currentT, TD64 current, TD64 angle, TD64 ctrl)
        {
            _VoltageR = voltageR;
            _VoltageS = voltageS;
            _VoltageT = voltageT;
            _Voltage = voltage;
            _CurrentR = currentR;
            _CurrentS = currentS;
            _CurrentT = currentT;
            _Current = current;
            _Angle = angle;
            _Ctrl = ctrl;
        }

        [Description("")]
        public TS32 VoltageR
        {
            get
            {
                return _VoltageR;
            }
            set
            {
                _VoltageR = value;
            }
        }
        [Description("")]
        public TS32 VoltageS
        {
            get
            {
                return _VoltageS;
            }
            set
            {
                _VoltageS = value;
            }
        }
        [Description("")]
        public TS32 VoltageT
        {
            get
            {
                return _VoltageT;
            }
            set
            {
                _VoltageT = value;
            }
        }
        [Description("")]
        public TD64 Voltage
        {
            get
            {
                return _Voltage;
            }
            set
            {
                _Voltage = value;
            }
        }
        [Description("")]
        public TS32 CurrentR
        {
            get
            {
                return _CurrentR;
            }
            set
            {
                _CurrentR = value;
            }
        }
        [Description("")]
        public TS32 CurrentS
        {
            get
            {
                return _CurrentS;
            }
            set
            {
                _CurrentS = value;
            }
        }
        [Description("")]
        public TS32 CurrentT
        {
            get
            {
                return _CurrentT;
            }
            set
            {
                _CurrentT = value;
            }
        }
        [Description("")]
        public TD64 Current
        {
            get
            {
                return _Current;
            }
            set
            {
                _Current = value;
            }
        }
        [Description("")]
        public TD64 Angle
        {
            get
            {
                return _Angle;
            }
            set
            {
                _Angle = value;
            }
        }
        [Description("")]
        public TD64 Ctrl
        {
            get
            {
                return _Ctrl;
            }
            set
            {
                _Ctrl = value;
            }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// A constant hash matches Equals for any field values, because instances that compare
        /// equal hash alike. It also means every MotorAdcData lands in the same bucket of a
        /// hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Field comparison happens only when obj's runtime type is exactly MotorAdcData; otherwise
        /// base.Equals decides. The ten fields are compared in stream order, and the first one that
        /// differs returns false.
        /// </summary>
        public override bool Equals(object obj)
        {

            if (null == obj)
                return false;

            if (obj.GetType() == typeof(MotorAdcData))
            {
                MotorAdcData a = (MotorAdcData)obj;

                if (!this._VoltageR.Equals(a._VoltageR))
                    return false;

                if (!this._VoltageS.Equals(a._VoltageS))
                    return false;

                if (!this._VoltageT.Equals(a._VoltageT))
                    return false;

                if (!this._Voltage.Equals(a._Voltage))
                    return false;

                if (!this._CurrentR.Equals(a._CurrentR))
                    return false;

                if (!this._CurrentS.Equals(a._CurrentS))
                    return false;

                if (!this._CurrentT.Equals(a._CurrentT))
                    return false;

                if (!this._Current.Equals(a._Current))
                    return false;

                if (!this._Angle.Equals(a._Angle))
                    return false;

                if (!this._Ctrl.Equals(a._Ctrl))
                    return false;

                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Comparing through object avoids recursion into this operator. Both null is equal; a null
        /// left operand is unequal. A null right operand is passed to Equals, which returns false
        /// for it.
        /// </summary>
        public static bool operator ==(MotorAdcData a, MotorAdcData b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;

            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(MotorAdcData a, MotorAdcData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes VoltageR, VoltageS, VoltageT, Voltage, CurrentR, CurrentS, CurrentT, Current,
        /// Angle, Ctrl in that order. If a field's writer throws, the exception propagates as is,
        /// and the fields written before it stay in the stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _VoltageR.ToBinaryStream(writer);
                _VoltageS.ToBinaryStream(writer);
                _VoltageT.ToBinaryStream(writer);
                _Voltage.ToBinaryStream(writer);
                _CurrentR.ToBinaryStream(writer);
                _CurrentS.ToBinaryStream(writer);
                _CurrentT.ToBinaryStream(writer);
                _Current.ToBinaryStream(writer);
                _Angle.ToBinaryStream(writer);
                _Ctrl.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the ten fields in exactly the order ToBinaryStream writes them. Each UnPack call
        /// continues from where the previous one left the reader.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, System.Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out _VoltageR);
                Globals.UnPack(reader, out _VoltageS);
                Globals.UnPack(reader, out _VoltageT);
                Globals.UnPack(reader, out _Voltage);
                Globals.UnPack(reader, out _CurrentR);
                Globals.UnPack(reader, out _CurrentS);
                Globals.UnPack(reader, out _CurrentT);
                Globals.UnPack(reader, out _Current);
                Globals.UnPack(reader, out _Angle);
                Globals.UnPack(reader, out _Ctrl);

                // Reached only when all ten fields were unpacked without an exception.
                Parsed = ParsedStatus.OK;
            }
            catch (Exception)
            {
                // The Error status is set before the exception is passed on, so a caller that
                // catches it can still inspect Parsed. Fields read before the failure keep their
                // newly unpacked values.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

    }
}
