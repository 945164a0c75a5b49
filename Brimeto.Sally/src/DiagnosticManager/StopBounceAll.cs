/*
 * Defines the StopBounceAll request and response, function Id 4 in interface 26, and neither one
 * carries a payload. Both ToBinaryStream methods write nothing. Both ParseBinaryStream methods
 * read nothing and mark the object Succeeded, so the message is known only by its Id, name and
 * interface.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DiagnosticManager
{
    [Request]
    [Description("Stop bounce for all devices")]
    public class StopBounceAll_Request : DeviceRequest<StopBounceAll_Request>
    {
        /// <summary>
        /// The response uses this value too, and Func_Id reports it.
        /// </summary>
        public const byte Id = 4;

        public StopBounceAll_Request()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
			get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StopBounceAll"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Writes no bytes, because the request is identified by its identifiers alone.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw ;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// Nothing is read from the reader before the request is marked Succeeded.
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }

    [Response]
    [Description("Stop bounce for all devices")]
    public class StopBounceAll_Response : DeviceResponse<StopBounceAll_Response>
    {
        public const byte Id = 4;

        public StopBounceAll_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
			get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "StopBounceAll"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Same empty layout as the request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw ;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// No bytes are consumed before the response is marked Succeeded.
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }
}
