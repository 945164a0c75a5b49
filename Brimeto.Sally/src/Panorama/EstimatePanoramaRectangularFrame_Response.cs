/*
 * Represents the reply to the rectangular estimate request; the whole payload is a single
 * PanoramaEstimation object. It reports function id 4, function name and interface id 49, the same
 * values as EstimatePanoramaRectangularFrame_Request. Writing delegates to the estimation object
 * itself, and parsing unpacks it back into the field and records the parse status.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Panorama
{
	[Response]
    [Description("Estimate time needed and the number of images in a rectangular panorama.")]
    public class EstimatePanoramaRectangularFrame_Response : DeviceResponse<EstimatePanoramaRectangularFrame_Response>
    {
		public const Byte Id = 4;

        #region Parameter(s)
        /// <summary>
        /// The only payload field. Both serialization methods read or write nothing else.
        /// </summary>
        private PanoramaEstimation estimation;
        #endregion

        #region Constructor(s)
        public EstimatePanoramaRectangularFrame_Response()
        {
            // Starts with a default estimation so a freshly built response can be written at once.
            estimation = new PanoramaEstimation();
        }

        /// <summary>
        /// Keeps the given estimation object as is. It must be non-null before ToBinaryStream,
        /// which calls it.
        /// </summary>
        public EstimatePanoramaRectangularFrame_Response(PanoramaEstimation estimation)
        {
            this.estimation = estimation;
        }
		#endregion

        #region public Properties
        [Description("The estimation of the specified Panorama")]
        public PanoramaEstimation Estimation
        {
            get
            {
                return estimation;
            }
            set
            {
                estimation = value;
            }
        }


        [DefaultValue(false)]
        public override Boolean IsInternal
        {
            get { return false; }
        }

        [Browsable(false)]
        public override Byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "EstimatePanoramaRectangularFrame"; }
        }

        [Browsable(false)]
		public override Byte Func_InterfaceId
        {
			get { return 49; }
		}
		[Browsable(false)]
		public override TU16 DefaultTimeOut
        {
			get { return 0; }
		}
		
		
		#endregion
       #region Serialization

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The estimation writes its own bytes, so its layout is defined by
                // PanoramaEstimation and not by this class.
                this.Estimation.ToBinaryStream(writer);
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
                // Replaces the current estimation with the unpacked one.
                Globals.UnPack(reader, out estimation);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records ParseError before rethrowing, so callers can tell a failed parse from a
                // complete one.
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
