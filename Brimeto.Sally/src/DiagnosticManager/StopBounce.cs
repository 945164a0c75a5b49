/*
 * Defines the StopBounce request, which names one target device address, and its empty response,
 * which both use function Id 2 in interface 26. The request writes and reads the address as its
 * only field. The response carries nothing, and its parse just marks it Succeeded.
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
    public class StopBounce_Request : DeviceRequest<StopBounce_Request>
    {
        /// <summary>
        /// StopBounce_Response.Id has the same value, so the two classes pair up under one function
        /// name.
        /// </summary>
        public const byte Id = 2;

        private TU16 targetDeviceAddr;
        public StopBounce_Request()
        {
			// Gives the address a fresh value, so a default-built request has no null field to
			// serialize.
			targetDeviceAddr = new TU16 (); 		}

        /// <summary>
        /// Stored as passed, without a null check.
        /// </summary>
        public StopBounce_Request(TU16 targetDeviceAddr)
        {
			this.targetDeviceAddr = targetDeviceAddr;
        }
		
		[Description(null)]
		public TU16 TargetDeviceAddr
		{
			get { return targetDeviceAddr; }
			set { targetDeviceAddr = value; }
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
            get { return "StopBounce"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The payload is only the address, in the same form ParseBinaryStream reads back.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				((DeviceValueType)targetDeviceAddr).ToBinaryStream (writer);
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
				// Replaces the address with the value read. Parsed becomes Succeeded only if this
				// read returns.
				Globals.UnPack (reader, out targetDeviceAddr);
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	// Recorded before the rethrow, so the failure stays visible on the object.
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }

    [Response]
    public class StopBounce_Response : DeviceResponse<StopBounce_Response>
    {
        public const byte Id = 2;

        public StopBounce_Response()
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
            get { return "StopBounce"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The response has no payload, so nothing is written.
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
