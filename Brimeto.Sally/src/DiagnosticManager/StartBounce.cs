/*
 * Defines the StartBounce request and its empty response, which both use function Id 1 in
 * interface 26. The request carries a target device address, a size selection and a fixed size.
 * ToBinaryStream writes them as address, enum, size, and ParseBinaryStream reads them back in that
 * order. The response has no payload, so its write adds nothing and its parse only marks it
 * Succeeded.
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
    [Description("Bounce device at specified address")]
    public class StartBounce_Request : DeviceRequest<StartBounce_Request>
    {
        /// <summary>
        /// StartBounce_Response uses the same Id and function name, which pairs the two classes.
        /// </summary>
        public const byte Id = 1;

        private TU16 targetDeviceAddr;
		private BounceSizeType sizeType;			///<Selection of Fixed or random size.
		private TU16 size;							///<Fixed size if used.
        public StartBounce_Request()
        {
			// Defaults the size selection to Fixed, while StartBounceAll_Request uses the enum's
			// zero value.
			targetDeviceAddr = new TU16 (); 			sizeType = BounceSizeType.Fixed;             size = new TU16 (); 		}

        /// <summary>
        /// Stores the arguments without checks and keeps size even when sizeType does not select a
        /// fixed size.
        /// </summary>
        public StartBounce_Request(TU16 targetDeviceAddr,BounceSizeType sizeType,TU16 size)
        {
			this.targetDeviceAddr = targetDeviceAddr;
			this.sizeType = sizeType;
			this.size = size;
        }
		
		[Description(null)]
		public TU16 TargetDeviceAddr
		{
			get { return targetDeviceAddr; }
			set { targetDeviceAddr = value; }
		}
		[Description(null)]
		public BounceSizeType SizeType
		{
			get { return sizeType; }
			set { sizeType = value; }
		}
		[Description("Used if size type is set to fixed")]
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
            get { return "StartBounce"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// Size is written whatever sizeType holds, so the payload has the same three fields in
        /// every case. The enum goes through CalrivoSerializeRoot.WriteEnum instead of a
        /// DeviceValueType cast, so ParseBinaryStream must read it at the same position with the
        /// matching ReadEnum.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				((DeviceValueType)targetDeviceAddr).ToBinaryStream (writer);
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
				Globals.UnPack (reader, out targetDeviceAddr);
				// ReadEnum returns an object that is unboxed to BounceSizeType. If that cast
				// fails, the exception goes to the catch below, which marks the request Failed.
				sizeType = (BounceSizeType)(object)CalrivoSerializeRoot.ReadEnum<BounceSizeType>(reader);
				Globals.UnPack (reader, out size);
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	// Failure is recorded before the rethrow, so a caller that catches the exception
            	// can still see Parsed set to Failed.
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }

    [Response]
    [Description("Bounce device at specified address")]
    public class StartBounce_Response : DeviceResponse<StartBounce_Response>
    {
        public const byte Id = 1;

        public StartBounce_Response()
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
            get { return "StartBounce"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The response has no payload, so writing adds no bytes.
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
				// With no fields to read, parsing takes nothing from the reader and just marks the
				// response Succeeded.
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
