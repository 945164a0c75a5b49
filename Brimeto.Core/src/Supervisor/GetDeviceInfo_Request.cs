/*
 * Defines the request half of the GetDeviceInfo exchange: a message object holding a device type,
 * an address and a serial that is written to and read from a binary stream. ToBinaryStream writes
 * the three fields in declaration order. ParseBinaryStream reads them back in that same order
 * through Globals.UnPack, so together the two methods fix the wire layout. The remaining overrides
 * return fixed identity values (function id 2, interface id 255, timeout 3) that match
 * GetDeviceInfo_Response.
 */
using System;


using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [RequestAttribute] 
	[Description(@"Retreive list with all attached devices. The input parameters in the request is a filter. If the client is interested in all devices, all input parameters should be set to zero. Otherwise only devices matching the filter will be returned in the response.")]
    public class GetDeviceInfo_Request : DeviceRequest<GetDeviceInfo_Request>
    {
        /// <summary>
        /// Shared with GetDeviceInfo_Response.Id and returned by Func_Id; changing it on one side
        /// only would put the request and response under different function ids.
        /// </summary>
        public const byte Id = 2;


        /// <summary>
        /// Gives every field a new default instance, so a freshly built request can be serialized
        /// before any setter runs.
        /// </summary>
        public GetDeviceInfo_Request()
        {
            this.deviceType = new TU8();
			this.deviceAddress = new TU16();
			this.deviceSerial = new TU32();
        }

        /// <summary>
        /// Stores the three filter values as passed; they are later serialized in the order type,
        /// address, serial.
        /// </summary>
        public GetDeviceInfo_Request(TU8 deviceType, TU16 deviceAddress, TU32 deviceSerial)
        {
            this.deviceType = deviceType;
			this.deviceAddress = deviceAddress;
			this.deviceSerial = deviceSerial;
        }



        TU8 deviceType;
        [Description(@"If indicated all registered devices of actor type is returned in response.")] 
        public TU8 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        TU16 deviceAddress;
        [Description(@"If indicated all registered devices with the address is returned in response.")] 
        public TU16 DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        TU32 deviceSerial;
        [Description(@"The serial number of the device the client wants information about. This value is set to zero if device are interesting independent of serial number.")] 
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }


        /// <summary>
        /// DefaultValue(false) tells ComponentModel consumers that false is the default, while
        /// Browsable(false) on the overrides below hides those fixed identity values from property
        /// grids.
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
                return "GetDeviceInfo";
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
                        // Fixed value of 3, in whatever units the base class uses for timeouts;
                        // the RegisterClientToDevice and UnregisterClientFromDevice messages use 4
                        // instead.
                        return (Brimeto.Types.TU16)(3);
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
            // Field order here must match ParseBinaryStream: type first, then address, then
            // serial. Swapping any two would make the receiver read bytes into the wrong field.
            try {
                	this.deviceType.ToBinaryStream(writer);
			this.deviceAddress.ToBinaryStream(writer);
			this.deviceSerial.ToBinaryStream(writer);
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
                                // Each UnPack writes straight into its field through an out
                                // argument. If the address read throws, deviceType already holds
                                // the new value, while deviceAddress and deviceSerial keep their
                                // old ones.
                                Globals.UnPack<TU8>(reader, out deviceType);
					Globals.UnPack<TU16>(reader, out deviceAddress);
					Globals.UnPack<TU32>(reader, out deviceSerial);
				
				
                // Parsed becomes ok only after all three reads return. Any exception sets it to
                // error and is rethrown, so the caller both sees the failure and can inspect the
                // flag.
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
