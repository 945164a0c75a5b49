/*
 * Holds one image position as two coordinates and moves it through a binary stream, X first and Y
 * second. It follows the same pattern as the other value types: constructors, pass-through
 * properties, field-by-field equality, and a parser that mirrors the writer.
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
	/// A Pixel with floating point precission.
	/// </summary>

    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Data()]
    public class Pixel : DeviceValueType
    {
        #region Parameterless constructor !!

        /// <summary>
        /// Both coordinates start as new TD64 values.
        /// </summary>
        public Pixel()
        {
            this.pixelX = new TD64();
            this.pixelY = new TD64();
        }

        #endregion

        #region Parameterized constructor. Initializes all values in the struct and class.

        /// <summary>
        /// Stores the coordinates unchecked. The range in the property descriptions, for example 1
        /// to 640 for X in a 640*480 image, is not enforced.
        /// </summary>
        public Pixel(	TD64 pixelX,
                             TD64 pixelY)
        {

            this.pixelX = pixelX;
            this.pixelY = pixelY;

        }

        #endregion

        #region Type Id !

        /// <summary>
        /// Returned by Type_Id, one above the 6934 used by AutomaticExposureControlSettings.
        /// </summary>
        public const ushort TypeId  = 6935;
        public override ushort Type_Id
        {
            get
            {
                return TypeId;
            }

        }



        #endregion

        #region Properties 

        // PixelX
        [Description("Pixel X. For an image that has a size of 640*480 pixel. Pixel X value can be a float value between 1-640.")]
        public 
        TD64 PixelX
        {
            get
            { 
                return this.pixelX;
            }    
            set
            {
                this.pixelX = value;
            }

        }

        // PixelY
        [Description("Pixel Y. For an image that has a size of 640*480 pixel. Pixel Y value can be a float value between 1-480.")]
        public 
        TD64 PixelY
        {
            get
            { 
                return this.pixelY;
            }    
            set
            {
                this.pixelY = value;
            }

        }


        #endregion //Properties //Properties //Properties

        #region Class members

		private
			TD64 pixelX;

		private
			TD64 pixelY;

	


        #endregion

		#region Standard

		/// <summary>
		/// Returns the same value for every instance, so equal pixels always hash alike.
		/// </summary>
		public override int GetHashCode()
        {
            return 0;
			
        }

		/// <summary>
		/// Two pixels are equal only when both coordinates match through TD64's Equals. A null
		/// gives false, and an object of any other exact type falls back to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
        {
			if (obj == null)
			{
				return false;
			}
			
			if (obj.GetType() == typeof(Pixel))
			{
				Pixel other = (Pixel)obj;
		            
		            
				if (!(this.pixelX.Equals(other.pixelX)))
				{
					return false;
				}
	
		            
				if (!(this.pixelY.Equals(other.pixelY)))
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
        /// Two nulls are equal and a null left side is unequal. Otherwise Equals decides, which
        /// returns false for a null right side.
        /// </summary>
        public static bool operator ==(Pixel a, Pixel b)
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

        public static bool operator !=(Pixel a, Pixel b)
        {
            return !(a == b);
        }




		/// <summary>
		/// Writes X then Y. ParseBinaryStream must read them in the same order, or the coordinates
		/// are swapped without any error.
		/// </summary>
		public
		override
		void
		 ToBinaryStream(System.IO.BinaryWriter writer)
		{
			
			try
			{

				pixelX.ToBinaryStream(writer);
				pixelY.ToBinaryStream(writer);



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
			try
			{

				Globals.UnPack(reader, out pixelX);
				Globals.UnPack(reader, out pixelY);

				this.Parsed = ParsedStatus.Ok;

			}
			catch (Exception)
			{
				// Marks the pixel as failed and rethrows. If X was read before the failure, it
				// keeps its new value.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion // Standard

	}


	#endregion
}
