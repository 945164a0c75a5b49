/*
 * Bundles the metadata that goes with one camera image and moves it through a binary stream. It
 * holds the output size, a crop window on the sensor, nested camera, distance, focus and EDM
 * property objects, and an orientation flag. Scalar fields use the same primitives as the other
 * value types, each nested object serializes itself, and the orientation goes through the enum
 * helpers of CalrivoSerializeRoot. ToBinaryStream and ParseBinaryStream walk the eleven members in
 * one fixed order that both sides depend on. Two instances are equal only when every member,
 * including each nested object, reports equal.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel ;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.ServoFocus;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally.CameraS
{
	#region Interface
	/// <summary>
	/// A class containing all image related data.
	/// </summary>

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data()]
    public class ImgProperties2 : DeviceValueType
    {
        #region Parameterless constructor !!

        /// <summary>
        /// Gives every member a fresh default, so Equals and ToBinaryStream, which call into each
        /// nested object, can run on a newly built instance. The orientation starts as NotRotated.
        /// </summary>
        public ImgProperties2()
        {
            this.imageHeight = new TU16();
            this.imageWidth = new TU16();
            this.sourceColumn = new TS16();
            this.sourceRow = new TS16();
            this.sourceHeight = new TU16();
            this.sourceWidth = new TU16();
            this.cameraProperties = new Brimeto.Sally.CameraS.CameraProperties();
            this.distData = new Brimeto.Sally.InstrumentManager.DistData();
            this.focusProperties = new Brimeto.Sally.ServoFocus.FocusProperties() ;
            this.edmProperties = new Brimeto.Sally.CameraS.EdmProperties();
            this.imageOrientation = ImageOrientation.NotRotated;
        }

        #endregion

        #region Parameterized constructor. Initializes all values in the struct and class.

        /// <summary>
        /// Assigns each argument to its field without validation. The image size and the crop
        /// window are not checked against each other.
        /// </summary>
        public ImgProperties2(	TU16 imageHeight,
                             TU16 imageWidth,
                             TS16 sourceColumn,
                             TS16 sourceRow,
                             TU16 sourceHeight,
                             TU16 sourceWidth,
                             Brimeto.Sally.CameraS.CameraProperties cameraProperties,
                             Brimeto.Sally.InstrumentManager.DistData distData,
                             Brimeto.Sally.ServoFocus.FocusProperties focusProperties,
                             Brimeto.Sally.CameraS.EdmProperties edmProperties,
                             Brimeto.Sally.CameraS.ImageOrientation imageOrientation)
        {

            this.imageHeight = imageHeight;
            this.imageWidth = imageWidth;
            this.sourceColumn = sourceColumn;
            this.sourceRow = sourceRow;
            this.sourceHeight = sourceHeight;
            this.sourceWidth = sourceWidth;
            this.cameraProperties = cameraProperties;
            this.distData = distData;
            this.focusProperties = focusProperties;
            this.edmProperties = edmProperties;
            this.imageOrientation = imageOrientation;

        }

        #endregion

        #region Type Id !

        /// <summary>
        /// Returned by Type_Id for this type.
        /// </summary>
        public const ushort TypeId  = 6933;
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }

        }



        #endregion

        #region Properties 

        // ImageHeight
        [Description("The height of the image in pixels")]
        public 
        TU16 ImageHeight
        {
            get
            { 
                return this.imageHeight;
            }    
            set
            {
                this.imageHeight = value;
            }

        }

        // ImageWidth
        [Description("The width of the image in pixels")]
        public 
        TU16 ImageWidth
        {
            get
            { 
                return this.imageWidth;
            }    
            set
            {
                this.imageWidth = value;
            }

        }

        // SourceColumn
        [Description("The origin of the image in the camera sensor array")]
        public 
        TS16 SourceColumn
        {
            get
            { 
                return this.sourceColumn;
            }    
            set
            {
                this.sourceColumn = value;
            }

        }

        // SourceRow
        [Description("The origin of the image in the camera sensor array")]
        public 
        TS16 SourceRow
        {
            get
            { 
                return this.sourceRow;
            }    
            set
            {
                this.sourceRow = value;
            }

        }

        // SourceHeight
        [Description("Crop height in detector pixel")]
        public 
        TU16 SourceHeight
        {
            get
            { 
                return this.sourceHeight;
            }    
            set
            {
                this.sourceHeight = value;
            }

        }

        // SourceWidth
        [Description("Crop width in detector pixel")]
        public 
        TU16 SourceWidth
        {
            get
            { 
                return this.sourceWidth;
            }    
            set
            {
                this.sourceWidth = value;
            }

        }

        // CameraProperties
        [Description(null)]
        public 
            Brimeto.Sally.CameraS.CameraProperties CameraProperties
        {
            get
            { 
                return this.cameraProperties;
            }    
            set
            {
                this.cameraProperties = value;
            }

        }

        // DistData
        [Description("The distance that should be used for calculating cross hair position. Usually refered to as video distances")]
        public 
            Brimeto.Sally.InstrumentManager.DistData DistData
        {
            get
            { 
                return this.distData;
            }    
            set
            {
                this.distData = value;
            }

        }

        // FocusProperties
		[Description("Description in Servofocus")]
		public 
            Brimeto.Sally.ServoFocus.FocusProperties FocusProperties
        {
            get
            { 
                return this.focusProperties;
            }    
            set
            {
                this.focusProperties = value;
            }

        }

        // EdmProperties
        [Description(null)]
        public 
            Brimeto.Sally.CameraS.EdmProperties EdmProperties
        {
            get
            { 
                return this.edmProperties;
            }    
            set
            {
                this.edmProperties = value;
            }
        }


        // ImageOrientation
        [Description("If the image has been rotated by the instrument it is indicated here")]
        public
            Brimeto.Sally.CameraS.ImageOrientation ImageOrientation
        {
            get
            {
                return this.imageOrientation;
            }
            set
            {
                this.imageOrientation = value;
            }

        }


        #endregion //Properties //Properties //Properties

        #region Class members

		private
			TU16 imageHeight;

		private
			TU16 imageWidth;

		private
			TS16 sourceColumn;

		private
			TS16 sourceRow;

		private
			TU16 sourceHeight;

		private
			TU16 sourceWidth;

		private
			Brimeto.Sally.CameraS.CameraProperties cameraProperties;

		private
			Brimeto.Sally.InstrumentManager.DistData distData;

		private
			Brimeto.Sally.ServoFocus.FocusProperties focusProperties ;

		private
			Brimeto.Sally.CameraS.EdmProperties edmProperties;

		private
			Brimeto.Sally.CameraS.ImageOrientation imageOrientation;

	


        #endregion

		#region Standard

		/// <summary>
		/// Returns the same value for every instance, so equal objects always hash alike, as Equals
		/// requires.
		/// </summary>
		public override int GetHashCode()
        {
            return 0;
			
        }

		/// <summary>
		/// Compares the six size and crop fields first, then each nested object through its own
		/// Equals, then the orientation enum. The first mismatch returns false. As with the other
		/// value types, only an exact type match is compared this way, and anything else falls back
		/// to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
        {
			if (obj == null)
			{
				return false;
			}
			
			if (obj.GetType() == typeof(ImgProperties2))
			{
				ImgProperties2 other = (ImgProperties2)obj;
		            
		            
				if (!(this.imageHeight.Equals(other.imageHeight)))
				{
					return false;
				}
	
		            
				if (!(this.imageWidth.Equals(other.imageWidth)))
				{
					return false;
				}
	
		            
				if (!(this.sourceColumn.Equals(other.sourceColumn)))
				{
					return false;
				}
	
		            
				if (!(this.sourceRow.Equals(other.sourceRow)))
				{
					return false;
				}
	
		            
				if (!(this.sourceHeight.Equals(other.sourceHeight)))
				{
					return false;
				}
	
		            
				if (!(this.sourceWidth.Equals(other.sourceWidth)))
				{
					return false;
				}
	
		            
				// From here on the result depends on the nested types' own Equals overrides, so a
				// change in how those compare changes equality here too.
				if (!(this.cameraProperties.Equals(other.cameraProperties)))
				{
					return false;
				}
	
		            
				if (!(this.distData.Equals(other.distData)))
				{
					return false;
				}
	
		            
				if (!(this.focusProperties.Equals(other.focusProperties)))
				{
					return false;
				}
	
		            
				if (!(this.edmProperties.Equals(other.edmProperties)))
				{
					return false;
				}
	
		            
				if (!(this.imageOrientation.Equals(other.imageOrientation)))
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
        /// Two nulls are equal and a null left side is unequal. Otherwise Equals decides, and it
        /// returns false for a null right side. The casts to object stop the null tests from
        /// calling this operator again.
        /// </summary>
        public static bool operator ==(ImgProperties2 a, ImgProperties2 b)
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

        public static bool operator !=(ImgProperties2 a, ImgProperties2 b)
        {
            return !(a == b);
        }




		/// <summary>
		/// Writes the six size and crop fields, then the four nested objects, each serializing
		/// itself, and ends with the orientation as an enum. The payload length therefore depends
		/// on what the nested objects write, and ParseBinaryStream must consume the same members in
		/// the same order.
		/// </summary>
		public
		override
		void
		 ToBinaryStream(System.IO.BinaryWriter writer)
		{
			
			try
			{

				imageHeight.ToBinaryStream(writer);
				imageWidth.ToBinaryStream(writer);
				sourceColumn.ToBinaryStream(writer);
				sourceRow.ToBinaryStream(writer);
				sourceHeight.ToBinaryStream(writer);
				sourceWidth.ToBinaryStream(writer);
				
				cameraProperties.ToBinaryStream(writer); 


				distData.ToBinaryStream(writer);
				focusProperties.ToBinaryStream(writer);
				edmProperties.ToBinaryStream(writer);
				// The orientation is the last member written. ReadEnum, with the same type
				// argument at the end of ParseBinaryStream, reads it back.
				CalrivoSerializeRoot.WriteEnum<Brimeto.Sally.CameraS.ImageOrientation>(this.imageOrientation, writer);



				// Serialization completed
			}
			catch (Exception)
			{
				throw;
			}
                    
		}
        
        
		public
		override
		void
		 ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// Reads back in exactly the order ToBinaryStream writes. If imageHeight and imageWidth
			// were swapped on one side only, the two dimensions would be silently exchanged
			// without any exception.
			try
			{

				Globals.UnPack(reader, out imageHeight);
				Globals.UnPack(reader, out imageWidth);
				Globals.UnPack(reader, out sourceColumn);
				Globals.UnPack(reader, out sourceRow);
				Globals.UnPack(reader, out sourceHeight);
				Globals.UnPack(reader, out sourceWidth);
				// These are out arguments, so UnPack must assign each field, and whatever the
				// constructor placed there is replaced by what is read.
				Globals.UnPack(reader, out cameraProperties);
				
				Globals.UnPack<Brimeto.Sally.InstrumentManager.DistData>(reader, out this.distData);
				Globals.UnPack<Brimeto.Sally.ServoFocus.FocusProperties>(reader, out this.focusProperties);
				Globals.UnPack(reader, out this.edmProperties);
				this.imageOrientation =(Brimeto.Sally.CameraS.ImageOrientation) (object)CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.ImageOrientation>(reader);
				// Reached only after all eleven members, including the orientation, were read.
				this.Parsed = ParsedStatus.Ok;

			}
			catch (Exception)
			{
				// Marks the object as failed and rethrows. Members read before the failure keep
				// their new values while the rest keep their old ones.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion // Standard

	}


	#endregion
}
