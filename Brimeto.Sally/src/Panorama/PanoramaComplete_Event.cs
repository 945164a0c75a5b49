/*
 * Represents an event sent from the server with one value, the number of images in a panorama, and
 * converts it to and from a binary payload. It uses function id 2 and interface id 49. Its base
 * type is an event type, so it is a different kind of message from the start requests.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.InstrumentManager;

namespace Brimeto.Sally.Panorama
{
	[DeviceEvent]
    public class PanoramaComplete_Event : DeviceEventFromServer<PanoramaComplete_Event>
    {
		public const Byte Id = 2;

        #region Parameter(s)
        /// <summary>
        /// The only payload field, a TU32 image count.
        /// </summary>
        private TU32 imageNumber;
        #endregion

        #region Constructor(s)
        public PanoramaComplete_Event()
        {
			// Default count object, so an event created without arguments can still be serialized.
			imageNumber = new TU32();
        }

        public PanoramaComplete_Event(TU32 imageNumber)
        {
            // Stores the given count without copying; it must be non-null before ToBinaryStream.
            this.imageNumber = imageNumber;
        }
		#endregion

        #region public Properties
        [Description("Amount of images in panorama.")]
        public TU32 ImageNumber
        {
            get
            {
                return imageNumber;
            }
            set
            {
                imageNumber = value;
            }
        }


        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get { return "PanoramaComplete"; }
        }

        
        [Browsable(false)]
		public override Byte Func_InterfaceId
        {
			get { return 49; }
		}
		
		
		#endregion
       #region Serialization

        /// <summary>
        /// Writes only the image count, through its DeviceValueType form.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)this.ImageNumber).ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, Int32 count)
        {
            try
            {
                // Reads the single count back, replacing the current value.
                Globals.UnPack(reader, out imageNumber);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records ParseError before rethrowing the exception.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
