/*
 * Describes one I/O pin: an EdmIoPinId, four TStringA text fields (internal name, GPIO, CPU pad
 * and schematic signal), and three enum states for direction, active status and level. Enums go
 * through CalrivoSerializeRoot.WriteEnum and ReadEnum, while the strings use their own
 * ToBinaryStream and Globals.UnPack. Both methods walk the fields in the same order: id, the four
 * strings, then direction, active and level. Parsing sets Parsed to Success once all eight fields
 * are read, or to Failure on any exception, which is rethrown. Equals compares all eight fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Sally.Mx35Test;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmTest
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Data]
    public class IoPin : DeviceValueType
    {
        public const UInt16 TypeId = 5383;
        /// <summary>
        /// The enum fields hold plain values rather than wrapper objects. They need no construction
        /// and are serialized through the enum helpers instead of ToBinaryStream.
        /// </summary>
        private EdmIoPinId id;
        private TStringA name;
        private TStringA gpio;
        private TStringA pad;
        private TStringA signal;
        private IoPinDirection direction;
        private IoPinStatus active;
        private IoPinLevel level;

        /// <summary>
        /// The default state is pin None, Input, NotActive and Low, with a new TStringA for each
        /// text field.
        /// </summary>
        public IoPin()
        {
            id = EdmIoPinId.None;
            name = new TStringA();
            gpio = new TStringA();
            pad = new TStringA();
            signal = new TStringA();
            direction = IoPinDirection.Input;
            active = IoPinStatus.NotActive;
            level = IoPinLevel.Low;
            
        }

        /// <summary>
        /// Takes all eight values in serialization order. Nothing is validated, so an enum value
        /// outside its declared members is stored as given.
        /// </summary>
        public IoPin(EdmIoPinId id, TStringA name, TStringA gpio, TStringA pad, TStringA signal, IoPinDirection direction, IoPinStatus active, IoPinLevel level)
        {
            this.id = id;
            this.name = name;
            this.gpio = gpio;
            this.pad = pad;
            this.signal = signal;
            this.direction = direction;
            this.active = active;
            this.level = level;
            
        }

        [Description("")]
        public EdmIoPinId Id
        {
            get { return id; }
            set { id = value; }
        }

        [Description("Internal name.")]
        public TStringA Name
        {
            get { return name; }
            set { name = value; }
        }

        [Description("I/O pin")]
        public TStringA Gpio
        {
            get { return gpio; }
            set { gpio = value; }
        }

        [Description("CPU pad name.")]
        public TStringA Pad
        {
            get { return pad; }
            set { pad = value; }
        }

        [Description("Schematic name.")]
        public TStringA Signal
        {
            get { return signal; }
            set { signal = value; }
        }

        [Description("Input/Output")]
        public IoPinDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        [Description("Logical active level for pin (High/Low).")]
        public IoPinStatus Active
        {
            get { return active; }
            set { active = value; }
        }

        [Description("Level for pin.")]
        public IoPinLevel Level
        {
            get { return level; }
            set { level = value; }
        }

        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// A constant hash: it stays consistent with Equals however the eight settable fields
        /// change.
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

            // Only an exact IoPin is compared field by field. Anything else is left to
            // base.Equals.
            if (obj.GetType() == typeof(IoPin))
            {
                IoPin comparewith = (IoPin)obj;
                // The id is compared first, then the four strings, then the three enums. A
                // mismatch anywhere returns false.
                if (!this.id.Equals(comparewith.id))
                {
                    return false;
                }
                if (!this.name.Equals(comparewith.name))
                {
                    return false;
                }
                if (!this.gpio.Equals(comparewith.gpio))
                {
                    return false;
                }
                if (!this.pad.Equals(comparewith.pad))
                {
                    return false;
                }
                if (!this.signal.Equals(comparewith.signal))
                {
                    return false;
                }
                if (!this.direction.Equals(comparewith.direction))
                {
                    return false;
                }
                if (!this.active.Equals(comparewith.active))
                {
                    return false;
                }
                if (!this.level.Equals(comparewith.level))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(IoPin a, IoPin b)
        {
            // Both null gives true, exactly one null gives false, and otherwise Equals decides.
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

        public static bool operator !=(IoPin a, IoPin b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum helper takes the enum type as a generic argument. The matching ReadEnum
                // call in ParseBinaryStream must use the same type, in the same position.
                CalrivoSerializeRoot.WriteEnum<EdmIoPinId>(id, writer);
                // The strings follow the id, and each one is written by TStringA itself.
                name.ToBinaryStream(writer);
                gpio.ToBinaryStream(writer);
                pad.ToBinaryStream(writer);
                signal.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<IoPinDirection>(direction, writer);
                CalrivoSerializeRoot.WriteEnum<IoPinStatus>(active, writer);
                CalrivoSerializeRoot.WriteEnum<IoPinLevel>(level, writer);
                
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
                // ReadEnum's result is cast back to the enum type. Its generic argument must match
                // the one used by the corresponding WriteEnum call.
                id = (EdmIoPinId)CalrivoSerializeRoot.ReadEnum<EdmIoPinId>(reader);
                // The strings are read in the same order they were written: name, gpio, pad,
                // signal.
                Globals.UnPack(reader, out name);
                Globals.UnPack(reader, out gpio);
                Globals.UnPack(reader, out pad);
                Globals.UnPack(reader, out signal);
                direction = (IoPinDirection)CalrivoSerializeRoot.ReadEnum<IoPinDirection>(reader);
                active = (IoPinStatus)CalrivoSerializeRoot.ReadEnum<IoPinStatus>(reader);
                level = (IoPinLevel)CalrivoSerializeRoot.ReadEnum<IoPinLevel>(reader);
                
                Parsed = ParsedStatus.Success;
            }
            catch (Exception e)
            {
                // Parsed records the failure before the exception leaves, so the object's status
                // shows that the parse did not finish.
                Parsed = ParsedStatus.Failure;
                throw;
            }
        }
    }
}
