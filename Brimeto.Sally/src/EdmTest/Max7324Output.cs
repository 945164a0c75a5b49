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
    public class Max7324Output : DeviceValueType
    {
        /// <summary>
        /// The recommended Id value to be used for this type.
        /// </summary>
        public const ushort TypeId = 17702;

        // value fields private
        private Max7324OutputId id;
        private TStringA name;
        private IoPinLevel level;
        private IoPinStatus activation;

        /// <summary>
        /// Constructs an empty <see cref="Max7324Output"/>.
        /// </summary>
        public Max7324Output()
        {
            // The defaults are pin O0, low level and not active, with a fresh name. A new instance
            // can therefore be compared and serialized without meeting a null field.
            id = Max7324OutputId.O0;
            name = new TStringA();
            level = IoPinLevel.Low;
            activation = IoPinStatus.NotActive;
        }

        /// <summary>
        /// Constructs a <see cref="Max7324Output"/> with specified field values.
        /// </summary>
        public Max7324Output(Max7324OutputId id, TStringA name, IoPinLevel level, IoPinStatus activation)
        {
            // The arguments are stored as given, with no null check. A null name makes Equals and
            // ToBinaryStream throw NullReferenceException when they reach it.
            this.id = id;
            this.name = name;
            this.level = level;
            this.activation = activation;
        }

        /// <summary>
        /// <para>A code point to one of the IO pins in the chip Max7324.</para>
        /// <para>This pin and its level and status are to be written to the named pin register at next write request.</para>
        /// 
        /// </summary>
        [Description(null)]
        public Max7324OutputId Id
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
        /// Logic level of output pin.
        /// </summary>
        [Description("Logic level of output pin.")]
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
        /// Status of output pin. Active or Not Active.
        /// </summary>
        [Description("Status of output pin. Active or Not Active.")]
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
            else if (obj.GetType() == typeof(Max7324Output))
            {
                Max7324Output command = (Max7324Output)obj;

                // Four fields are compared. Unlike the input record, an output record has no
                // transition flag.
                if (!id.Equals(command.id)) return false;
                if (!name.Equals(command.name)) return false;
                if (!level.Equals(command.level)) return false;
                if (!activation.Equals(command.activation)) return false;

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
        public static bool operator ==(Max7324Output a, Max7324Output b)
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
        public static bool operator !=(Max7324Output a, Max7324Output b)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Serializes this <see cref="Max7324Output"/> struct to a binary stream.
        /// </summary>
        /// <param name="writer">
        /// A <see cref="BinaryWriter"/> to be used to write the serialized <see cref="Max7324Output"/> object to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order is pin id, name, level, then activation, with nothing after it.
                // It must match ParseBinaryStream exactly, because reordering one side alone
                // shifts every later field.
                CalrivoSerializeRoot.WriteEnum<Max7324OutputId>(id, writer);
                name.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<IoPinLevel>(level, writer);
                CalrivoSerializeRoot.WriteEnum<IoPinStatus>(activation, writer);
            }
            catch (Exception)
            {
                // The exception reaches the caller unchanged. Bytes written before the failure
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// Deserializes a binary stream into this <see cref="Max7324Output"/> struct.
        /// </summary>
        /// <param name="reader">
        /// A <see cref="BinaryReader"/> to be used to read the serialized <see cref="Max7324Output"/> object from.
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
                id = (Max7324OutputId)CalrivoSerializeRoot.ReadEnum<Max7324OutputId>(reader);
                Globals.UnPack(reader, out name);
                level = (IoPinLevel)CalrivoSerializeRoot.ReadEnum<IoPinLevel>(reader);
                activation = (IoPinStatus)CalrivoSerializeRoot.ReadEnum<IoPinStatus>(reader);
                // Success is set only after all four fields were read.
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
