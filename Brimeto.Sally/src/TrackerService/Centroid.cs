/*
 * Holds one image centroid reported by the tracker: a pixel count, positions given in two
 * reference frames and two units, a luminance, and the Qdistance and Qradius values. It is a
 * DeviceValueType with data type id 8705 rather than a variable, so it carries only Type_Id and no
 * category or interface id. ToBinaryStream and ParseBinaryStream move the ten fields in one fixed
 * order, which defines the binary layout. Equality compares all ten fields, and every instance
 * hashes to the same code.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.TrackerService
{
    /// <summary>
    /// This class implements the Sally data type Centroid. 
    /// </summary>
    /// <remarks>
    /// <para><b>Assembly:</b> Sally_API  <br/><b>Namespace:</b> Brimeto.Sally.TrackerService</para>
    /// <para><b>Type Id:</b> CENTROID = 8705 [0x2201]</para>
    /// <para><b>Category:</b> Data Type</para>
    /// <para>Used by the following firmware services.</para>
    /// <list type="bullet">
    /// <item><description><see href="tc://Sally/Sally_RevG/TrackerGen2/Firmware/Tasks/ImageProcessor">ImageProcessor</see> </description></item>
    /// </list>
    /// </remarks>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Centroid : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id, so code can recognise this type without creating an instance.
        /// </summary>
        public const ushort TypeId = 8705;

        #region member variables
        /// <summary>
        /// The declaration order of these fields matches the order used by ToBinaryStream and
        /// ParseBinaryStream.
        /// </summary>
        private TU32 quantity;
        /// <summary>
        /// By their Description these are in 1/128 pixel, so a stored 320 means 320 / 128 = 2.5
        /// pixels from the upper left corner.
        /// </summary>
        private TS32 xrelativeUpperLeft;
        private TS32 yrelativeUpperLeft;
        /// <summary>
        /// The same 1/128 pixel unit, but measured from the center pixel named in the Description
        /// rather than from the corner.
        /// </summary>
        private TS32 xrelativeCenter;
        private TS32 yrelativeCenter;
        private TS32 qdistance;
        private TU32 luminance;
        private TU32 qradius;
        /// <summary>
        /// By their Description these are in 1/100 cc, so a stored 150 reads as 1.5 cc from the
        /// same center.
        /// </summary>
        private TS32 xrelativeCenterCc;
        private TS32 yrelativeCenterCc;
        #endregion

        #region constructors

		/// <summary>
		/// Default Constructor of Centroid
		/// </summary>
		public Centroid()
        {
			// Each field is built with its type's parameterless constructor.
			this.quantity = new TU32();
			this.xrelativeUpperLeft = new TS32();
			this.yrelativeUpperLeft = new TS32();
			this.xrelativeCenter = new TS32();
			this.yrelativeCenter = new TS32();
			this.qdistance = new TS32();
			this.luminance = new TU32();
			this.qradius = new TU32();
			this.xrelativeCenterCc = new TS32();
			this.yrelativeCenterCc = new TS32();

        }

		/// <summary>
		/// Constructor of Centroid
		/// </summary>
        public Centroid(
            TU32 quantity,
            TS32 xrelativeUpperLeft,
            TS32 yrelativeUpperLeft,
            TS32 xrelativeCenter,
            TS32 yrelativeCenter,
            TS32 qdistance,
            TU32 luminance,
            TU32 qradius,
            TS32 xrelativeCenterCc,
            TS32 yrelativeCenterCc
            )
        {
            // Stores all ten arguments as given, with no checks.
            this.quantity = quantity;
            this.xrelativeUpperLeft = xrelativeUpperLeft;
            this.yrelativeUpperLeft = yrelativeUpperLeft;
            this.xrelativeCenter = xrelativeCenter;
            this.yrelativeCenter = yrelativeCenter;
            this.qdistance = qdistance;
            this.luminance = luminance;
            this.qradius = qradius;
            this.xrelativeCenterCc = xrelativeCenterCc;
            this.yrelativeCenterCc = yrelativeCenterCc;
        }

        #endregion

        #region public properties

        [Description("Indicates how many pixel associated to it.")]
        public TU32 Quantity
        {
            get { return this.quantity; }
            set { this.quantity = value; }
        }

        /// <summary>
        /// The X and Y properties share the same Description text; only the property name tells the
        /// axis.
        /// </summary>
        [Description("[1/128 pixel] center relative to upper left corner or the camera.")]
        public TS32 XrelativeUpperLeft
        {
            get { return this.xrelativeUpperLeft; }
            set { this.xrelativeUpperLeft = value; }
        }

        [Description("[1/128 pixel] center relative to upper left corner or the camera.")]
        public TS32 YrelativeUpperLeft
        {
            get { return this.yrelativeUpperLeft; }
            set { this.yrelativeUpperLeft = value; }
        }

        [Description("[1/128 pixel] center relative to VAR_TRACKER_CENTER_PIXEL_X/_Y.")]
        public TS32 XrelativeCenter
        {
            get { return this.xrelativeCenter; }
            set { this.xrelativeCenter = value; }
        }

        [Description("[1/128 pixel] center relative to VAR_TRACKER_CENTER_PIXEL_X/_Y.")]
        public TS32 YrelativeCenter
        {
            get { return this.yrelativeCenter; }
            set { this.yrelativeCenter = value; }
        }

        /// <summary>
        /// Has no Description text, and neither does Qradius.
        /// </summary>
        [Description(null)]
        public TS32 Qdistance
        {
            get { return this.qdistance; }
            set { this.qdistance = value; }
        }

        [Description("Averaged brightn. of all associated pixel.")]
        public TU32 Luminance
        {
            get { return this.luminance; }
            set { this.luminance = value; }
        }

        [Description(null)]
        public TU32 Qradius
        {
            get { return this.qradius; }
            set { this.qradius = value; }
        }

        [Description("[1/100 cc] center relative to VAR_TRACKER_CENTER_PIXEL_X/_Y.")]
        public TS32 XrelativeCenterCc
        {
            get { return this.xrelativeCenterCc; }
            set { this.xrelativeCenterCc = value; }
        }

        [Description("[1/100 cc] center relative to VAR_TRACKER_CENTER_PIXEL_X/_Y.")]
        public TS32 YrelativeCenterCc
        {
            get { return this.yrelativeCenterCc; }
            set { this.yrelativeCenterCc = value; }
        }

        public override ushort Type_Id
        {
            // Returns the constant, so every instance reports id 8705.
            get { return Centroid.TypeId; }
        }


        #endregion

        #region public functions

        /// <summary>
        /// Every instance returns 0, so instances that Equals reports equal always share a hash
        /// code, even after a setter changes a field.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            Centroid value;

            if (null == obj)
                return false;
            // An object whose runtime type is not exactly Centroid, a subclass included, falls
            // back to the base Equals.
            if (obj.GetType() != typeof(Centroid))
                return base.Equals(obj);

            value = (Centroid)obj;
            // Fields are compared in declared order and the first mismatch returns false. For
            // example, centroids that differ only in yrelativeCenterCc pass nine checks and fail
            // at the last.
            if (!this.quantity.Equals(value.quantity))
                return false;
            if (!this.xrelativeUpperLeft.Equals(value.xrelativeUpperLeft))
                return false;
            if (!this.yrelativeUpperLeft.Equals(value.yrelativeUpperLeft))
                return false;
            if (!this.xrelativeCenter.Equals(value.xrelativeCenter))
                return false;
            if (!this.yrelativeCenter.Equals(value.yrelativeCenter))
                return false;
            if (!this.qdistance.Equals(value.qdistance))
                return false;
            if (!this.luminance.Equals(value.luminance))
                return false;
            if (!this.qradius.Equals(value.qradius))
                return false;
            if (!this.xrelativeCenterCc.Equals(value.xrelativeCenterCc))
                return false;
            if (!this.yrelativeCenterCc.Equals(value.yrelativeCenterCc))
                return false;
            return true;
        }

        public static bool operator ==(Centroid a, Centroid b)
        {
            // Casting to object keeps these checks from calling this operator again.
            if ((null == (object)a) && (null == (object)b))
                return true;
            if ((null == (object)a) && (null != (object)b))
                return false;
            // Here a is non-null; a null b makes Equals return false.
            return a.Equals(b);
        }

        public static bool operator !=(Centroid a, Centroid b)
        {
            // Defined through ==, so the two operators always agree.
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // Writes the ten fields in declared order; ParseBinaryStream reads them back in this
            // same sequence, so any change must be made in both places.
            try
            {
                ((DeviceValueType)this.quantity).ToBinaryStream(writer);
                ((DeviceValueType)this.xrelativeUpperLeft).ToBinaryStream(writer);
                ((DeviceValueType)this.yrelativeUpperLeft).ToBinaryStream(writer);
                ((DeviceValueType)this.xrelativeCenter).ToBinaryStream(writer);
                ((DeviceValueType)this.yrelativeCenter).ToBinaryStream(writer);
                ((DeviceValueType)this.qdistance).ToBinaryStream(writer);
                ((DeviceValueType)this.luminance).ToBinaryStream(writer);
                ((DeviceValueType)this.qradius).ToBinaryStream(writer);
                ((DeviceValueType)this.xrelativeCenterCc).ToBinaryStream(writer);
                ((DeviceValueType)this.yrelativeCenterCc).ToBinaryStream(writer);


            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack advances the reader past one field, so the order of these lines is
                // the layout of the data.
                Globals.UnPack(reader, out this.quantity);
                Globals.UnPack(reader, out this.xrelativeUpperLeft);
                Globals.UnPack(reader, out this.yrelativeUpperLeft);
                Globals.UnPack(reader, out this.xrelativeCenter);
                Globals.UnPack(reader, out this.yrelativeCenter);
                Globals.UnPack(reader, out this.qdistance);
                Globals.UnPack(reader, out this.luminance);
                Globals.UnPack(reader, out this.qradius);
                Globals.UnPack(reader, out this.xrelativeCenterCc);
                Globals.UnPack(reader, out this.yrelativeCenterCc);

                // Reached only after all ten reads succeed.
                this.Parsed = ParsedStatus.PARSED_OK;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values; Parsed records that the
                // data as a whole was bad.
                this.Parsed = ParsedStatus.PARSED_FAILED_BAD_DATA;
                throw;
            }
        }

        #endregion

    }
}
