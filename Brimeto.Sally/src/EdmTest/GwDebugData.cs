/*
 * Carries four signed 32-bit readings (position, wanted position, speed and circuit step register)
 * together with a TSyncTime stamp, and serializes them for the device value framework.
 * ToBinaryStream writes the five fields in declaration order, and ParseBinaryStream reads them
 * back in that order. Parsing then sets Parsed to Success, or sets it to Failure before rethrowing
 * any exception. Equals checks all five fields, and the == and != operators defer to it after
 * their null checks.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [Data]
    public class GwDebugData : DeviceValueType
    {
        public const UInt16 TypeId = 5382;
        private TS32 position;
        private TS32 wantedPosition;
        private TS32 speed;
        private TS32 circuitStepRegister;
        private TSyncTime timeStamp;

        /// <summary>
        /// Gives every field a new instance, so a default-built object can be compared or written
        /// without any field being null.
        /// </summary>
        public GwDebugData()
        {
            position = new TS32();
            wantedPosition = new TS32();
            speed = new TS32();
            circuitStepRegister = new TS32();
            timeStamp = new TSyncTime();
            
        }

        public GwDebugData(TS32 position, TS32 wantedPosition, TS32 speed, TS32 circuitStepRegister, TSyncTime timeStamp)
        {
            this.position = position;
            this.wantedPosition = wantedPosition;
            this.speed = speed;
            this.circuitStepRegister = circuitStepRegister;
            this.timeStamp = timeStamp;
            
        }

        [Description("")]
        public TS32 Position
        {
            get { return position; }
            set { position = value; }
        }

        [Description("")]
        public TS32 WantedPosition
        {
            get { return wantedPosition; }
            set { wantedPosition = value; }
        }

        [Description("")]
        public TS32 Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        [Description("")]
        public TS32 CircuitStepRegister
        {
            get { return circuitStepRegister; }
            set { circuitStepRegister = value; }
        }

        [Description("")]
        public TSyncTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Zero for every instance, which stays consistent with Equals no matter how the setters
        /// change the fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The type must match exactly. A subclass instance skips the field comparison and goes
            // to base.Equals.
            if (obj.GetType() == typeof(GwDebugData))
            {
                GwDebugData comparewith = (GwDebugData)obj;
                // Fields are compared in write order, and the first mismatch returns false. The
                // time stamp counts too, so two equal readings that carry different stamps are
                // unequal.
                if (!this.position.Equals(comparewith.position))
                {
                    return false;
                }
                if (!this.wantedPosition.Equals(comparewith.wantedPosition))
                {
                    return false;
                }
                if (!this.speed.Equals(comparewith.speed))
                {
                    return false;
                }
                if (!this.circuitStepRegister.Equals(comparewith.circuitStepRegister))
                {
                    return false;
                }
                if (!this.timeStamp.Equals(comparewith.timeStamp))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(GwDebugData a, GwDebugData b)
        {
            // (null, null) gives true, (null, x) gives false, and (x, null) reaches Equals, which
            // returns false.
            if (((object)a != null) || ((object)b != null))
            {
                if ((object)a == null)
                {
                    return false;
                }
                return a.Equals(b);
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(GwDebugData a, GwDebugData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The catch rethrows with the original stack trace. Bytes already written are left in the
        /// stream, so a failure can leave a partial record behind.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                position.ToBinaryStream(writer);
                wantedPosition.ToBinaryStream(writer);
                speed.ToBinaryStream(writer);
                circuitStepRegister.ToBinaryStream(writer);
                timeStamp.ToBinaryStream(writer);
                
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Mirrors the write order field for field. Reordering either method alone would
                // assign values to the wrong fields.
                Globals.UnPack(reader, out position);
                Globals.UnPack(reader, out wantedPosition);
                Globals.UnPack(reader, out speed);
                Globals.UnPack(reader, out circuitStepRegister);
                Globals.UnPack(reader, out timeStamp);
                
                // Reached only when all five reads return without an exception.
                Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // The failure is recorded before the rethrow, so a caller that catches the
                // exception can still read the status.
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
