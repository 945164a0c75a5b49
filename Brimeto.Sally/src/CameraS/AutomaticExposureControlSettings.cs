/*
 * Holds the four luminance thresholds that bound automatic exposure control and moves them to and
 * from a binary stream. Two outer values mark where regulation starts, and two inner values bound
 * the target band that the luminance is steered into. An instance is built by either constructor
 * and edited through the properties. ToBinaryStream then writes it, or ParseBinaryStream fills it
 * in place, and both must handle the fields in the same order. Equality compares all four
 * thresholds, and the == operator routes through Equals after handling nulls.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel ;
using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Sally.CameraS
{
	#region Interface
	/// <summary>
	/// Describes upper and lower thresholds and values settings for Automatic Exposure Control
	/// </summary>

    [Data()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AutomaticExposureControlSettings : DeviceValueType
    {
        #region Parameterless constructor !!

        /// <summary>
        /// The defaults keep the band ordered from top to bottom: high outer 58, then high inner
        /// 56, then low inner 48, then low outer 46. That leaves an 8-step target region with a
        /// 2-step margin on each side.
        /// </summary>
        public AutomaticExposureControlSettings()
        {
            this.highThresholdOuterValue = new TU16((ushort)58);
            this.highThresholdInnerValue = new TU16((ushort)56);
            this.lowThresholdInnerValue = new TU16((ushort)48);
            this.lowThresholdOuterValue = new TU16((ushort)46);
        }

        #endregion

        #region Parameterized constructor. Initializes all values in the struct and class.

        /// <summary>
        /// Stores the four values as given, with no check that they keep the outer-above-inner
        /// order the defaults use.
        /// </summary>
        public AutomaticExposureControlSettings(	TU16 highThresholdOuterValue,
                             TU16 highThresholdInnerValue,
                             TU16 lowThresholdInnerValue,
                             TU16 lowThresholdOuterValue)
        {

            this.highThresholdOuterValue = highThresholdOuterValue;
            this.highThresholdInnerValue = highThresholdInnerValue;
            this.lowThresholdInnerValue = lowThresholdInnerValue;
            this.lowThresholdOuterValue = lowThresholdOuterValue;

        }

        #endregion

        #region Type Id !

        /// <summary>
        /// Returned by Type_Id. It differs from 6933 and 6935, the ids of the other value types
        /// here.
        /// </summary>
        public const ushort TypeId  = 6934;
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }

        }



        #endregion

        #region Properties 

        // HighThresholdOuterValue
        [Description("When the luminance exceeds this value the AEC starts to regulate it down towards the inner value")]
        public 
        TU16 HighThresholdOuterValue
        {
            get
            { 
                return this.highThresholdOuterValue;
            }    
            set
            {
                this.highThresholdOuterValue = value;
            }

        }

        // HighThresholdInnerValue
        [Description("Upper limit of the luminance target region")]
        public 
        TU16 HighThresholdInnerValue
        {
            get
            { 
                return this.highThresholdInnerValue;
            }    
            set
            {
                this.highThresholdInnerValue = value;
            }

        }

        // LowThresholdInnerValue
        [Description("Lower limit of the luminance target region")]
        public 
        TU16 LowThresholdInnerValue
        {
            get
            { 
                return this.lowThresholdInnerValue;
            }    
            set
            {
                this.lowThresholdInnerValue = value;
            }

        }

        // LowThresholdOuterValue
        [Description("When the luminance drops below this value the AEC starts to regulate it up towards the inner value")]
        public 
        TU16 LowThresholdOuterValue
        {
            get
            { 
                return this.lowThresholdOuterValue;
            }    
            set
            {
                this.lowThresholdOuterValue = value;
            }

        }


        #endregion //Properties //Properties //Properties

        #region Class members

		private
			TU16 highThresholdOuterValue;

		private
			TU16 highThresholdInnerValue;

		private
			TU16 lowThresholdInnerValue;

		private
			TU16 lowThresholdOuterValue;

	


        #endregion

		#region Standard

		/// <summary>
		/// Returns the same value for every instance, which stays consistent with the
		/// field-by-field Equals because any two equal objects hash alike.
		/// </summary>
		public override int GetHashCode()
        {
            return 0;
			
        }

		/// <summary>
		/// Only an object of exactly this type is compared field by field, and the first differing
		/// threshold returns false. A null gives false. Any other type, including a derived one,
		/// falls back to the base comparison.
		/// </summary>
		public override bool Equals(object obj)
        {
			if (obj == null)
			{
				return false;
			}
			
			if (obj.GetType() == typeof(AutomaticExposureControlSettings))
			{
				AutomaticExposureControlSettings other = (AutomaticExposureControlSettings)obj;
		            
		            
				if (!(this.highThresholdOuterValue.Equals(other.highThresholdOuterValue)))
				{
					return false;
				}
	
		            
				if (!(this.highThresholdInnerValue.Equals(other.highThresholdInnerValue)))
				{
					return false;
				}
	
		            
				if (!(this.lowThresholdInnerValue.Equals(other.lowThresholdInnerValue)))
				{
					return false;
				}
	
		            
				if (!(this.lowThresholdOuterValue.Equals(other.lowThresholdOuterValue)))
				{
					return false;
				}
	
		            return true;
				}
				else
				{
					return base.Equals(obj);
				}
        }

        /// <summary>
        /// The casts to object keep the null checks from recursing into this operator. Two nulls
        /// are equal and a null left side is unequal. A null right side reaches Equals, which
        /// returns false.
        /// </summary>
        public static bool operator ==(AutomaticExposureControlSettings a, AutomaticExposureControlSettings b)
        {
            if (((object)a) == null && ((object)b) == null)
            {
				return true;
			}
			else if (((object)a) == null)
			{
				return false;
			}

			return a.Equals(b);
        }

        public static bool operator !=(AutomaticExposureControlSettings a, AutomaticExposureControlSettings b)
        {
            return !(a == b);
        }




		/// <summary>
		/// Writes high outer, high inner, low inner, then low outer. ParseBinaryStream reads in
		/// this same order, so changing the order in one requires the same change in the other.
		/// </summary>
		public
		override
		void
		 ToBinaryStream(System.IO.BinaryWriter writer)
		{
			
			try
			{

				highThresholdOuterValue.ToBinaryStream(writer);
				highThresholdInnerValue.ToBinaryStream(writer);
				lowThresholdInnerValue.ToBinaryStream(writer);
				lowThresholdOuterValue.ToBinaryStream(writer);



				// Serialization completed
			}
			catch (Exception)
			{
				throw;
			}
                    
		}
        
        
		/// <summary>
		/// Fills the existing fields in place from the reader, in the order ToBinaryStream writes
		/// them.
		/// </summary>
		public
		override
		void
		 ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{

				Globals.UnPack(reader, out highThresholdOuterValue);
				Globals.UnPack(reader, out highThresholdInnerValue);
				Globals.UnPack(reader, out lowThresholdInnerValue);
				Globals.UnPack(reader, out lowThresholdOuterValue);

				// Reached only after all four values were read without an exception.
				this.Parsed = ParsedStatus.Ok;

			}
			catch (Exception)
			{
				// Marks the object as failed before rethrowing. Any thresholds read before the
				// failure keep their new values.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion // Standard

	}


	#endregion
}
