namespace Brimeto.Sally.EdmTest
{
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using System;
    using System.ComponentModel;
    using System.IO;

    /// <summary>
    /// Contains a notice about one raw pulse echo captured by the EDM.
    /// <para>
    /// A "Fall" pulse is the pulse followed by one "**Pulse.Raw.**"
    /// with same Chuck Count.
    /// <para>When a laser shoot is capturing pulses; one or two "**Pulse.Div**"
    /// preceds and following pulses. Till now only one, zero or one but
    /// maybe up to three.</para>
    /// <para>One "Busy" pulse, with 3 samples of noise level and Chunk Count = 4032,
    /// always start a new laser shoot capture.
    /// 
    /// One "Break" pulse, also with 3 samples of noise level and Chunk Count = 4079,
    /// always end a laser shoot capturing.</para>
    /// </para>
    /// </summary>
    [Data]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class RawPulseData : DeviceValueType
    {
        /// <summary>
        /// The recommended Id value to be used for this type.
        /// </summary>
        public const ushort TypeId = 59623;

        // value fields private
        private TU32 chunkAndSample;
        private TU32 centerOfGravity;
        private TU32 positionWidthSampleA0to9B0to5;
        private TU32 sampleB6to9C0to9D0to9E0to7;
        private TU32 sampleE8to9F0to9G0to9H0to9;
        private TU32 sampleI0to9J0to9DivRestL0to11;
        private TU32 divRestH12to21Flags;

        /// <summary>
        /// Constructs an empty <see cref="RawPulseData"/>.
        /// </summary>
        public RawPulseData()
        {
            // Every word starts as a fresh object, so a default instance can be compared and
            // serialized without meeting a null field.
            chunkAndSample = new TU32();
            centerOfGravity = new TU32();
            positionWidthSampleA0to9B0to5 = new TU32();
            sampleB6to9C0to9D0to9E0to7 = new TU32();
            sampleE8to9F0to9G0to9H0to9 = new TU32();
            sampleI0to9J0to9DivRestL0to11 = new TU32();
            divRestH12to21Flags = new TU32();
        }

        /// <summary>
        /// Constructs a <see cref="RawPulseData"/> with specified field values.
        /// </summary>
        public RawPulseData(TU32 chunkAndSample, TU32 centerOfGravity, TU32 positionWidthSampleA0to9B0to5, TU32 sampleB6to9C0to9D0to9E0to7, TU32 sampleE8to9F0to9G0to9H0to9, TU32 sampleI0to9J0to9DivRestL0to11, TU32 divRestH12to21Flags)
        {
            // The arguments are stored as given, with no null check. Any null word makes Equals
            // and ToBinaryStream throw NullReferenceException when they reach it.
            this.chunkAndSample = chunkAndSample;
            this.centerOfGravity = centerOfGravity;
            this.positionWidthSampleA0to9B0to5 = positionWidthSampleA0to9B0to5;
            this.sampleB6to9C0to9D0to9E0to7 = sampleB6to9C0to9D0to9E0to7;
            this.sampleE8to9F0to9G0to9H0to9 = sampleE8to9F0to9G0to9H0to9;
            this.sampleI0to9J0to9DivRestL0to11 = sampleI0to9J0to9DivRestL0to11;
            this.divRestH12to21Flags = divRestH12to21Flags;
        }

        /// <summary>
        /// Includes the 12-bit value "Chunk_Count" in lower 16-bit
        /// and the 10-bit value "Max_Sample" in upper 16-bit.
        /// </summary>
        [Description("Includes the 12-bit value \"Chunk_Count\" in lower 16-bit\nand the 10-bit value \"Max_Sample\" in upper 16-bit.")]
        public TU32 ChunkAndSample
        {
            // By the layout in the description, Chunk_Count 4032 with Max_Sample 512 packs as 512
            // × 65536 + 4032 = 33558464. This class keeps the word packed and never splits it.
            get
            {
                return chunkAndSample;
            }

            set
            {
                chunkAndSample = value;
            }
        }
        /// <summary>
        /// Includes the 22-bit value "Cg_Result", 
        /// Center of gravity.
        /// </summary>
        [Description("Includes the 22-bit value \"Cg_Result\",\nCenter of gravity.")]
        public TU32 CenterOfGravity
        {
            get
            {
                return centerOfGravity;
            }

            set
            {
                centerOfGravity = value;
            }
        }
        /// <summary>
        /// <para>Includes the 4-bit value "Position" in lowest byte (byte 0),
        /// the 4-bit value "Width" in next byte (byte 1).</para>
        /// <para>Includes the 10-bit A/D-data "sampla_a" in bits 16-25 and
        /// the 6 least significant bits of sample_b in bits 26-31.</para>
        /// 
        /// </summary>
        [Description("Includes the 4-bit value \"Position\" in lowest byte (byte 0),\nthe 4-bit value \"Width\" in next byte (byte 1).\nIncludes the 10-bit A/D-data \"sampla_a\" in bits 16-25 and\nthe 6 least significant bits of sample_b in bits 26-31.")]
        public TU32 PositionWidthSampleA0to9B0to5
        {
            // By the description, Position and Width each take a whole byte although they hold 4
            // bits. Sample data starts at bit 16 of this word.
            get
            {
                return positionWidthSampleA0to9B0to5;
            }

            set
            {
                positionWidthSampleA0to9B0to5 = value;
            }
        }
        /// <summary>
        /// Includes the 10-bit A/D samples from "Sample_b" bits 6-7,
        /// "Sample_c" bits 0-9, "Sample_d" bits 0-9,"Sample_e" bits 0-7,
        /// </summary>
        [Description("Includes the 10-bit A/D samples from \"Sample_b\" bits 6-7,\n\"Sample_c\" bits 0-9, \"Sample_d\" bits 0-9,\"Sample_e\" bits 0-7,")]
        public TU32 SampleB6to9C0to9D0to9E0to7
        {
            // Sample E is split between this word and SampleE8to9F0to9G0to9H0to9. For a sample of
            // 700, the low 8 bits (188) sit here and the top 2 bits (2) sit in the next word,
            // giving 2 × 256 + 188 = 700. Both words must come from the same record.
            get
            {
                return sampleB6to9C0to9D0to9E0to7;
            }

            set
            {
                sampleB6to9C0to9D0to9E0to7 = value;
            }
        }
        /// <summary>
        /// Includes the 10-bit A/D samples from "Sample_e" bits 8-9,
        /// "Sample_f" bits 0-9, "Sample_g" bits 0-9,"Sample_h" bits 0-9,
        /// </summary>
        [Description("Includes the 10-bit A/D samples from \"Sample_e\" bits 8-9,\n\"Sample_f\" bits 0-9, \"Sample_g\" bits 0-9,\"Sample_h\" bits 0-9,")]
        public TU32 SampleE8to9F0to9G0to9H0to9
        {
            get
            {
                return sampleE8to9F0to9G0to9H0to9;
            }

            set
            {
                sampleE8to9F0to9G0to9H0to9 = value;
            }
        }
        /// <summary>
        /// Includes the 10-bit A/D samples from "Sample_i" bits 0-9,
        /// "Sample_j" bits 0-9.
        /// The lowest 12-bits (0-11) of the 22-bit value "Div_Rest".
        /// </summary>
        [Description("Includes the 10-bit A/D samples from \"Sample_i\" bits 0-9,\n\"Sample_j\" bits 0-9.\nThe lowest 12-bits (0-11) of the 22-bit value \"Div_Rest\".")]
        public TU32 SampleI0to9J0to9DivRestL0to11
        {
            // Div_Rest is split between this word and DivRestH12to21Flags. For a Div_Rest of 5000,
            // the low 12 bits hold 904 here and the high part holds 1 there, giving 1 × 4096 + 904
            // = 5000. Both words must come from the same record.
            get
            {
                return sampleI0to9J0to9DivRestL0to11;
            }

            set
            {
                sampleI0to9J0to9DivRestL0to11 = value;
            }
        }
        /// <summary>
        /// <para>Includes the 10 highest bits (12-21) of the 22-bit value "Div_Rest".
        /// And 6  flag bits int the bit numbers 10-15 of this TU32 word.</para>
        /// <para>If this pulse describes the reference pulse the bits (16-25) includes a
        /// peak value for all samples during one laser shoot.</para>
        /// </summary>
        [Description("Includes the 10 highest bits (12-21) of the 22-bit value \"Div_Rest\".\nAnd 6  flag bits int the bit numbers 10-15 of this TU32 word.\nIf this pulse describes the reference pulse the bits (16-25) includes a\npeak value for all samples during one laser shoot.")]
        public TU32 DivRestH12to21Flags
        {
            // The meaning of bits 16-25 depends on whether this is the reference pulse. This class
            // keeps nothing that says which it is.
            get
            {
                return divRestH12to21Flags;
            }

            set
            {
                divRestH12to21Flags = value;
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
            // always hash alike, and changing a word while the object sits in a hashed collection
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
            else if (obj.GetType() == typeof(RawPulseData))
            {
                RawPulseData command = (RawPulseData)obj;

                // The comparison is on whole packed words, not on the values inside them. A
                // difference in any bit, flag bits included, makes the records unequal.
                if (!chunkAndSample.Equals(command.chunkAndSample)) return false;
                if (!centerOfGravity.Equals(command.centerOfGravity)) return false;
                if (!positionWidthSampleA0to9B0to5.Equals(command.positionWidthSampleA0to9B0to5)) return false;
                if (!sampleB6to9C0to9D0to9E0to7.Equals(command.sampleB6to9C0to9D0to9E0to7)) return false;
                if (!sampleE8to9F0to9G0to9H0to9.Equals(command.sampleE8to9F0to9G0to9H0to9)) return false;
                if (!sampleI0to9J0to9DivRestL0to11.Equals(command.sampleI0to9J0to9DivRestL0to11)) return false;
                if (!divRestH12to21Flags.Equals(command.divRestH12to21Flags)) return false;

                return true;
            }
            else
            {
                // Only the exact type is compared word by word. A subclass instance or any other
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
        public static bool operator ==(RawPulseData a, RawPulseData b)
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
        public static bool operator !=(RawPulseData a, RawPulseData b)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// Serializes this <see cref="RawPulseData"/> struct to a binary stream.
        /// </summary>
        /// <param name="writer">
        /// A <see cref="BinaryWriter"/> to be used to write the serialized <see cref="RawPulseData"/> object to.
        /// </param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The seven words are written in a fixed order that must match ParseBinaryStream.
                // Nothing in this method marks which word is which, so swapping two on one side
                // only goes unnoticed when reading.
                chunkAndSample.ToBinaryStream(writer);
                centerOfGravity.ToBinaryStream(writer);
                positionWidthSampleA0to9B0to5.ToBinaryStream(writer);
                sampleB6to9C0to9D0to9E0to7.ToBinaryStream(writer);
                sampleE8to9F0to9G0to9H0to9.ToBinaryStream(writer);
                sampleI0to9J0to9DivRestL0to11.ToBinaryStream(writer);
                divRestH12to21Flags.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // The exception reaches the caller unchanged. Words written before the failure
                // stay in the writer.
                throw;
            }
        }

        /// <summary>
        /// Deserializes a binary stream into this <see cref="RawPulseData"/> struct.
        /// </summary>
        /// <param name="reader">
        /// A <see cref="BinaryReader"/> to be used to read the serialized <see cref="RawPulseData"/> object from.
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
                // No type Id is read here, so the reader must already stand at the first word.
                // Each step overwrites its field as soon as it is read.
                Globals.UnPack(reader, out chunkAndSample);
                Globals.UnPack(reader, out centerOfGravity);
                Globals.UnPack(reader, out positionWidthSampleA0to9B0to5);
                Globals.UnPack(reader, out sampleB6to9C0to9D0to9E0to7);
                Globals.UnPack(reader, out sampleE8to9F0to9G0to9H0to9);
                Globals.UnPack(reader, out sampleI0to9J0to9DivRestL0to11);
                Globals.UnPack(reader, out divRestH12to21Flags);
                // Success is set only after all seven words were read.
                Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Words read before the failure keep their new values, so after Failed the
                // instance may hold words from two different pulses.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
