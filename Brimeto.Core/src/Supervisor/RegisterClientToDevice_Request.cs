/*
 * Defines the request a client sends to register with a device, identified by actor type, address
 * and serial. ToBinaryStream writes the three values in that order. ParseBinaryStream reads them
 * back in the same order and records success or failure in the inherited Parsed flag. Two of the
 * properties carry MappingAttribute names, and the class carries UsesMappingAttribute. The
 * identity overrides give function id 4, interface id 255 and timeout 4, all matching
 * RegisterClientToDevice_Response.
 */
using System;


using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [RequestAttribute] 
	[Description("This function is used by a client to register to a device. To be able to register to a device the client must previously register to the supervisor.\nThe client can chose to register to a specific device stating the serial number, type and address or any first matching device by setting one or several input values to zero.")]
    [UsesMappingAttribute] 
    public class RegisterClientToDevice_Request : DeviceRequest<RegisterClientToDevice_Request>
    {
        /// <summary>
        /// Id 4 is shared with RegisterClientToDevice_Response and surfaced through Func_Id.
        /// </summary>
        public const byte Id = 4;


        /// <summary>
        /// Fresh default values let an empty request be serialized at once; callers then set
        /// whichever targets they need.
        /// </summary>
        public RegisterClientToDevice_Request()
        {
            this.targetDeviceActorType = new TU8();
			this.targetDeviceAddress = new TU16();
			this.targetDeviceSerial = new TU32();
        }

        public RegisterClientToDevice_Request(TU8 targetDeviceActorType, TU16 targetDeviceAddress, TU32 targetDeviceSerial)
        {
            this.targetDeviceActorType = targetDeviceActorType;
			this.targetDeviceAddress = targetDeviceAddress;
			this.targetDeviceSerial = targetDeviceSerial;
        }



        TU8 targetDeviceActorType;
        [Description(@"The actor type of the device to which the client wants to register.")] 
        [MappingAttribute("MyClientTargetId")]
        public TU8 TargetDeviceActorType
        {
            get { return targetDeviceActorType; }
            set { targetDeviceActorType = value; }
        }

        TU16 targetDeviceAddress;
        [MappingAttribute("MyClientTargetSerial")]
        [Description(@"The address of the device to which the client wants to register. If set to 0, this field is ignored.")] 
        public TU16 TargetDeviceAddress
        {
            get { return targetDeviceAddress; }
            set { targetDeviceAddress = value; }
        }

        /// <summary>
        /// TargetDeviceSerial carries no MappingAttribute, unlike the two properties above it.
        /// </summary>
        TU32 targetDeviceSerial;
        [Description(@"The serial number of the device to which the client wants to register. If set to zero this field is ignored.")] 
        public TU32 TargetDeviceSerial
        {
            get { return targetDeviceSerial; }
            set { targetDeviceSerial = value; }
        }


        /// <summary>
        /// Like every message here, IsInternal is hard-wired to false regardless of content.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "RegisterClientToDevice";
            }
        }


        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 255;
            }
        }

        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                        // Timeout 4, one more than the 3 used by GetDeviceInfo, RegisterDevice and
                        // TraceSettings.
                        return (Brimeto.Types.TU16)(4);
            }
        }

        #region Sorters-Parser

        /// <summary>
        /// Performs the ToBinaryStream operation.
        /// </summary>
        /// <param name="writer">
        /// a <see cref="BinaryWriter"/>.
        /// </param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            // Written as actor type, address, serial, and ParseBinaryStream must read in exactly
            // this order. For example, a request built as (type, 0, 0) still emits all three
            // fields, zeros included, because nothing here skips a value.
            try {
                	this.targetDeviceActorType.ToBinaryStream(writer);
			this.targetDeviceAddress.ToBinaryStream(writer);
			this.targetDeviceSerial.ToBinaryStream(writer);
            } catch (Exception) { throw; }

        }



        /// <summary>
        /// Performs the ParseBinaryStream operation.
        /// </summary>
        /// <param name="reader">
        /// a <see cref="BinaryReader"/>.
        /// </param>
        /// <param name="count">
        /// a <see cref="System.Int32"/>.
        /// </param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try {
                                // Reads follow the write order. If the address read throws,
                                // targetDeviceActorType is already updated while address and
                                // serial keep their previous values.
                                Globals.UnPack<TU8>(reader, out targetDeviceActorType);
					Globals.UnPack<TU16>(reader, out targetDeviceAddress);
					Globals.UnPack<TU32>(reader, out targetDeviceSerial);
				
				
                // ok is reached only when all three reads return. The catch marks error and
                // rethrows, so callers must handle the exception as well as check Parsed.
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
