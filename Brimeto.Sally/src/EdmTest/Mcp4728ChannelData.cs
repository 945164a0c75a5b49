namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Sally.EdmTest;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// Require that the type attribute is <see cref="Data"/>.
    /// </summary>
    [Data]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class Mcp4728ChannelData : DeviceValueType
    {
        /// <summary>
        /// The recommended Id value to be used for this type.
        /// </summary>
        public const ushort TypeId = 20799;

        // value fields private
        private Mcp4728Channel channel;
        /// <summary>
        /// The channel is not compared or serialized through this declaration order. The order that
        /// matters is the one in ToBinaryStream and ParseBinaryStream.
        /// </summary>
        private TStringA channelName;
        private TU16 value;
        private TU16 storedValue;
        

        /// <summary>
        /// Constructs an empty <see cref="Mcp4728ChannelData"/>.
        /// </summary>
        public Mcp4728ChannelData()
        {
            // Every reference field starts as a fresh object, so a default instance can be
            // compared and serialized without meeting a null field. The channel defaults to
            // channel A.
            channel = Mcp4728Channel.ChannelA;
            channelName = new TStringA();
            value = new TU16();
            storedValue = new TU16();
            
        }

        /// <summary>
        /// Constructs a <see cref="Mcp4728ChannelData"/> with specified field values.
        /// </summary>
        public Mcp4728ChannelData(Mcp4728Channel channel, TStringA channelName, TU16 value, TU16 storedValue)
        {
            
            // The arguments are stored as given, with no null check. A null name, value or stored
            // value makes Equals and ToBinaryStream throw NullReferenceException when they reach
            // that field.
            this.channel = channel;
            this.channelName = channelName;
            this.value = value;
            this.storedValue = storedValue;
        }

        /// <summary>
        /// The DAC has only four channels. The enum type for the channel make sure just one avilible channel number is used.
        /// </summary>
        [Description("The DAC has only four channels.\nThe enum type for the channel make sure just one avilible channel number is used.")]
        public Mcp4728Channel Channel
        {
            get
            {
                return channel;
            }

            set
            {
                channel = value;
            }
        }
        /// <summary>
        /// A name assosiated with this channel of the DAC.
        /// Used for easier identification, instead of i.e. ChannelX.
        /// </summary>
        [Description("A name assosiated with this channel of the DAC.\nUsed for easier identification, instead of i.e. ChannelX.")]
        public TStringA ChannelName
        {
            get
            {
                return channelName;
            }

            set
            {
                channelName = value;
            }
        }
        /// <summary>
        /// The digital (12-bit) value generating a propotional analog output for this channel.
        /// </summary>
        [Description("The digital (12-bit) value generating a propotional analog output for this channel.")]
        public TU16 Value
        {
            get
            {
                return value;
            }

            set
            {
                // No range check is made here. The 12-bit limit in the description (0 to 4095) is
                // not enforced by this setter.
                this.value = value;
            }
        }
        /// <summary>
        /// A value stored in static EEProm of the DAC.
        /// This value is the start value used by the DAC at power up.
        /// </summary>
        [Description("A value stored in static EEProm of the DAC.\nThis value is the start value used by the DAC at power up.")]
        public TU16 StoredValue
        {
            get
            {
                return storedValue;
            }

            set
            {
                storedValue = value;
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
            else if (obj.GetType() == typeof(Mcp4728ChannelData))
            {
                Mcp4728ChannelData command = (Mcp4728ChannelData)obj;

                // Each Equals call is made on this instance's field, so only a null field on this
                // side throws. A null field on the other side is passed to that Equals as its
                // argument.
                if (!channel.Equals(command.channel)) return false;
                if (!channelName.Equals(command.channelName)) return false;
                if (!value.Equals(command.value)) return false;
                if (!storedValue.Equals(command.storedValue)) return false;
                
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
        public static bool operator ==(Mcp4728ChannelData a, Mcp4728ChannelData b)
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
        public static bool operator !=(Mcp4728ChannelData a, Mcp4728ChannelData b)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Serializes this <see cref="Mcp4728ChannelData"/> struct to a binary stream.
        /// </summary>
        /// <param name="writer">
        /// A <see cref="BinaryWriter"/> to be used to write the serialized <see cref="Mcp4728ChannelData"/> object to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
                // The write order is channel, name, value, then stored value. It must match the
                // read order in ParseBinaryStream, because reordering one side alone shifts every
                // later field. This method writes no type Id.
                CalrivoSerializeRoot.WriteEnum<Mcp4728Channel>(channel, writer);
                channelName.ToBinaryStream(writer);
                value.ToBinaryStream(writer);
                storedValue.ToBinaryStream(writer);
                
            }
            catch (Exception)
            {
                // The exception reaches the caller unchanged. Bytes written before the failure
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// Deserializes a binary stream into this <see cref="Mcp4728ChannelData"/> struct.
        /// </summary>
        /// <param name="reader">
        /// A <see cref="BinaryReader"/> to be used to read the serialized <see cref="Mcp4728ChannelData"/> object from.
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
                // No type Id is read here, so the reader must already stand at the channel enum.
                // Each step overwrites its field as soon as it is read.
                channel = (Mcp4728Channel)CalrivoSerializeRoot.ReadEnum<Mcp4728Channel>(reader);
                Globals.UnPack(reader, out channelName);
                Globals.UnPack(reader, out value);
                Globals.UnPack(reader, out storedValue);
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
