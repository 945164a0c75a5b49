/*
 * Represents a parameterless request, function id 3 on interface 49, with an empty payload.
 * Writing adds no bytes, and parsing reads nothing and marks the message Complete.
 * StopPanorama_Response has the same id and function name.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.Panorama
{
	[Request]
	[Description("Stops an ongoing panorama")]
    public class StopPanorama_Request : DeviceRequest<StopPanorama_Request>
    {
		/// <summary>
		/// Same as StopPanorama_Response.Id, and distinct from every other panorama request
		/// alongside it.
		/// </summary>
		public const Byte Id = 3;

        #region Constructor(s)
        /// <summary>
        /// There are no fields, so the constructor has nothing to set.
        /// </summary>
        public StopPanorama_Request() { }
		#endregion

        #region public Properties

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
            get { return "StopPanorama"; }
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

        /// <summary>
        /// The request has no payload, so nothing is written to the writer.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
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
                // Reads no bytes and sets Complete at once, since the payload is empty.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.ParseError;
                throw;
            }
        }
        #endregion
    }
}
