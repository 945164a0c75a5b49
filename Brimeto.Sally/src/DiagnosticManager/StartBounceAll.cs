/*
 * Defines the StartBounceAll request and its empty response, which both use function Id 3 in
 * interface 26. The request holds only a size selection and a size, with no device address. It
 * serializes them as enum then size, and ParseBinaryStream reads them in the same order. The
 * response has no payload.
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
    [Description("Bounce all available devices")]
    public class StartBounceAll_Request : DeviceRequest<StartBounceAll_Request>
    {
        /// <summary>
        /// Func_Id returns this value, and the response below uses the same one.
        /// </summary>
        public const byte Id = 3;

        private BounceSizeType sizeType;			///<Selection of Fixed or random size.
		private TU16 size;							///<Fixed size if used.
        public StartBounceAll_Request()
        {
			// Takes the zero value of BounceSizeType instead of naming Fixed as
			// StartBounce_Request does.
			sizeType = default(BounceSizeType);             size = new TU16 (); 		}

        /// <summary>
        /// Stores both arguments as given, without checks.
        /// </summary>
        public StartBounceAll_Request(BounceSizeType sizeType,TU16 size)
        {
			this.sizeType = sizeType;
			this.size = size;
        }
		
		[Description(null)]
		public BounceSizeType SizeType
		{
			get { return sizeType; }
			set { sizeType = value; }
		}
		[Description(null)]
		public TU16 Size
		{
			get { return size; }
			set { size = value; }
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
            get { return "StartBounceAll"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The payload starts directly with the enum because there is no address field. The layout
        /// is enum then size, and size is written even when the selection is not fixed.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				CalrivoSerializeRoot.WriteEnum<BounceSizeType>((object)sizeType, writer);
				((DeviceValueType)size).ToBinaryStream (writer);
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
				// Reads in the order ToBinaryStream writes. A value that does not unbox to
				// BounceSizeType throws into the catch, which marks the request Failed.
				sizeType = (BounceSizeType)(object)CalrivoSerializeRoot.ReadEnum<BounceSizeType>(reader);
				Globals.UnPack (reader, out size);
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
    [Description("Bounce all available devices")]
    public class StartBounceAll_Response : DeviceResponse<StartBounceAll_Response>
    {
        public const byte Id = 3;

        public StartBounceAll_Response()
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
            get { return "StartBounceAll"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The response has an empty write and adds no bytes.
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
				// There is nothing to read, so the response is marked Succeeded without touching
				// the reader.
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
