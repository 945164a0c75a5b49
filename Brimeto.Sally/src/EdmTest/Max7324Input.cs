namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Sally.EdmTest;
    using Brimeto.Sally.Mx35Test;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// Require that the type attribute is <see cref="Data"/>.
    /// </summary>
    [Data]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class Max7324Input : DeviceValueType
    {
        /// <summary>
        /// The recommended Id value to be used for this type.
        /// </summary>
        public const ushort TypeId = 60207;

        // value fields private
        private Max7324InputId id;
        private TStringA name;
        private IoPinLevel level;
        private IoPinStatus activation;
        private TBool transition;

        /// <summary>
        /// Constructs an empty <see cref="Max7324Input"/>.
        /// </summary>
        public Max7324Input()
        {
            // The defaults are pin I0, low level and not active, with a fresh name and transition
            // flag. A new instance can therefore be compared and serialized without meeting a null
            // field.
            id = Max7324InputId.I0;
            name = new TStringA();
            level = IoPinLevel.Low;
            activation = IoPinStatus.NotActive;
            transition = new TBool();
        }

        /// <summary>
        /// Constructs a <see cref="Max7324Input"/> with specified field values.
        /// </summary>
        public Max7324Input(Max7324InputId id, TStringA name, IoPinLevel level, IoPinStatus activation, TBool transition)
        {
            // The arguments are stored as given, with no null check. A null name or transition
            // makes Equals and ToBinaryStream throw NullReferenceException when they reach that
            // field.
            this.id = id;
            this.name = name;
            this.level = level;
            this.activation = activation;
            this.transition = transition;
        }

        /// <summary>
        /// <para>A code point to one of the IO pins in the chip Max7324.</para>
        /// <para>This pin and its level and status are to be written to the named pin register at next write request.</para>
        /// </summary>
        [Description(null)]
        public Max7324InputId Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        /// <summary>
        /// An signal name assosiated with the pin.
        /// </summary>
        [Description("An signal name assosiated with the pin.")]
        public TStringA Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Logical level for input pin.
        /// </summary>
        [Description("Logical level for input pin.")]
        public IoPinLevel Level
        {
            get
            {
                return level;
            }

            set
            {
                level = value;
            }
        }
        /// <summary>
        /// Status of input pin. Active or Not Active.
        /// </summary>
        [Description("Status of input pin. Active or Not Active.")]
        public IoPinStatus Activation
        {
            get
            {
                return activation;
            }

            set
            {
                activation = value;
            }
        }
        /// <summary>
        /// "True" if the input pin have had any transition
        /// (change of state) since last read of MAX7324 circuite.
        /// </summary>
        [Description("\"True\" if the input pin have had any transition\n(change of state) since last read of MAX7324 circuite.")]
        public TBool Transition
        {
            get
            {
                return transition;
            }

            set
            {
                transition = value;
            }
        }

        /// <summary>
        /// Get the type Id for this struct.
        /// </summary>
        /// <value>
        /// The recommended Id value to be used for this type.
        /// </value>
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }
        }

        /// <summary>
        /// Overloaded method inherited from System.Object.
        /// Returns the HashCode for this struct.
        /// </summary>
        /// <returns>
        /// A hashcode for this struct.
        /// </returns>
        public override int GetHashCode()
        {
            // Every instance returns the same hash. Objects that Equals reports equal therefore
            // always hash alike, and changing a field while the object sits in a hashed collection
            // cannot move it to another bucket.
            return 0;
        }

        /// <summary>
        /// Overloaded method inherited from System.Object.
        /// Compares the specified objects contents with this struct.
        /// </summary>
        /// <param name="obj">
        /// The value to be compared with this struct. 
        /// </param>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        ///     <description><b>True</b> - if this struct and the specified object are of the same type and have equal contents.</description>
        /// </item>
        /// <item>
        /// 	<description><b>False</b> - otherwise.</description>
        /// </item>
        /// </list>
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if (obj.GetType() == typeof(Max7324Input))
            {
                Max7324Input command = (Max7324Input)obj;

                // Level and activation are separate fields, so two records for the same pin at the
                // same level still differ when only their activation differs. The transition flag
                // is compared too.
                if (!id.Equals(command.id)) return false;
                if (!name.Equals(command.name)) return false;
                if (!level.Equals(command.level)) return false;
                if (!activation.Equals(command.activation)) return false;
                if (!transition.Equals(command.transition)) return false;

                return true;
            }
            else
            {
                // Only the exact type is compared field by field. A subclass instance or any other
                // type goes to the base comparison instead.
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Operator method overload. Handles the operator == when working with this struct as one operand.
        /// </summary>
        /// <param name="a">
        /// The struct on the left side of the operator == .
        /// </param>
        /// <param name="b">
        /// The struct on the right side of the operator == .
        /// </param>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        ///     <description><b>True</b> - if the contents of the struct a and b are equal.</description>
        /// </item>
        /// <item>
        /// 	<description><b>False</b> - otherwise.</description>
        /// </item>
        /// </list>
        /// </returns>
        public static bool operator ==(Max7324Input a, Max7324Input b)
        {
            // If both are null, or both are same instance, return true.
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            // If one is null, but not both, return false.
            if ((object)a == null)
            {
                return false;
            }

            // When b is null and a is not, this reaches Equals(null), which returns false.
            return a.Equals(b);
        }

        /// <summary>
        /// Operator method overload. Handles the operator != when working with this struct as one operand.
        /// </summary>
        /// <param name="a">
        /// The struct on the left side of the operator != .
        /// </param>
        /// <param name="b">
        /// The struct on the right side of the operator != .
        /// </param>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        ///     <description><b>True</b> - if the contents of the struct a and b are <u>not</u> equal.</description>
        /// </item>
        /// <item>
        /// 	<description><b>False</b> - otherwise.</description>
        /// </item>
        /// </list>
        /// </returns>
        public static bool operator !=(Max7324Input a, Max7324Input b)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Serializes this <see cref="Max7324Input"/> struct to a binary stream.
        /// </summary>
        /// <param name="writer">
        /// A <see cref="BinaryWriter"/> to be used to write the serialized <see cref="Max7324Input"/> object to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order is pin id, name, level, activation, then transition. It must
                // match ParseBinaryStream exactly, because reordering one side alone shifts every
                // later field. The three enums go through WriteEnum, while the name and the flag
                // write themselves.
                CalrivoSerializeRoot.WriteEnum<Max7324InputId>(id, writer);
                name.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<IoPinLevel>(level, writer);
                CalrivoSerializeRoot.WriteEnum<IoPinStatus>(activation, writer);
                transition.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The exception reaches the caller unchanged. Bytes written before the failure
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// Deserializes a binary stream into this <see cref="Max7324Input"/> struct.
        /// </summary>
        /// <param name="reader">
        /// A <see cref="BinaryReader"/> to be used to read the serialized <see cref="Max7324Input"/> object from.
        /// </param>
        /// <param name="count">
        /// Not used.
        /// </param>
        /// <exception cref="Brimeto.Types.DataFormatException">
        /// <para>If the serialized struct begins with wrong Type Id.</para>
        /// <para>Can also be thrown if serialized struct contains corrupt fields.</para>
        /// </exception>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No type Id is read here, so the reader must already stand at the pin id enum.
                // Each step overwrites its field as soon as it is read.
                id = (Max7324InputId)CalrivoSerializeRoot.ReadEnum<Max7324InputId>(reader);
                Globals.UnPack(reader, out name);
                level = (IoPinLevel)CalrivoSerializeRoot.ReadEnum<IoPinLevel>(reader);
                activation = (IoPinStatus)CalrivoSerializeRoot.ReadEnum<IoPinStatus>(reader);
                Globals.UnPack(reader, out transition);
                // Success is set only after all five fields were read.
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, so after Failed the
                // instance may hold a mix of new and old values.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
