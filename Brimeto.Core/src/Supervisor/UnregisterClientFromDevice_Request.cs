/*
 * Defines the request a client sends to unregister from a device identified by actor type and
 * address. ToBinaryStream writes the actor type and then the address. ParseBinaryStream reads them
 * back in the same order and records ok or error in the inherited Parsed flag. Unlike
 * RegisterClientToDevice_Request, it has no serial field. The identity overrides give id 6,
 * interface id 255 and timeout 4.
 */
using System;

using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [RequestAttribute]
    [UsesMappingAttribute]
    [Description(@"This command is used to unregister a client from a specific device.")]
    public class UnregisterClientFromDevice_Request : DeviceRequest<UnregisterClientFromDevice_Request>
    {
        /// <summary>
        /// Id 6, distinct from the ids 2 to 5 and 7 used by the other supervisor messages here.
        /// </summary>
        public const byte Id = 6;


        /// <summary>
        /// Both fields get default instances, so an empty request can be serialized at once.
        /// </summary>
        public UnregisterClientFromDevice_Request()
        {
            this.deviceActorType = new TU8();
            this.deviceAddress = new TU16();
        }

        public UnregisterClientFromDevice_Request(TU8 deviceActorType, TU16 deviceAddress)
        {
            this.deviceActorType = deviceActorType;
            this.deviceAddress = deviceAddress;
        }



        TU8 deviceActorType;
        [Description(@"Type of device the client wants to unregister from.")] 
        public TU8 DeviceActorType
        {
            get { return deviceActorType; }
            set { deviceActorType = value; }
        }

        TU16 deviceAddress;
        /// <summary>
        /// DeviceAddress carries a MappingAttribute while DeviceActorType does not.
        /// </summary>
        [Description(@"The address of the device from which the client wants to unregister")] 
        [MappingAttribute("MyClientSerial")]
        public TU16 DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }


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
                return "UnregisterClientFromDevice";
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
                        // Timeout 4, the same as RegisterClientToDevice.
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
            try {
                	// Actor type first, address second; the parser relies on this order.
                	this.deviceActorType.ToBinaryStream(writer);
			this.deviceAddress.ToBinaryStream(writer);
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
                                // If the address read throws, deviceActorType already holds the
                                // new value, Parsed becomes error and the exception propagates.
                                Globals.UnPack<TU8>(reader, out deviceActorType);
					Globals.UnPack<TU16>(reader, out deviceAddress);
				
				
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
