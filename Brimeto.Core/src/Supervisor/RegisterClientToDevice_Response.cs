/*
 * Defines the reply to RegisterClientToDevice, reporting the address, serial and name of the
 * device the client was registered with. Unlike the request, it has no actor type field.
 * ToBinaryStream writes address, serial and name in that order, and ParseBinaryStream reads them
 * back the same way, with the name as a TStringA after the two numeric fields. The identity
 * overrides match the request: id 4, interface id 255 and timeout 4.
 */
using System;

using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [ResponseAttribute] 
	[Description("This function is used by a client to register to a device. To be able to register to a device the client must previously register to the supervisor.\nThe client can chose to register to a specific device stating the serial number, type and address or any first matching device by setting one or several input values to zero.")]
    public class RegisterClientToDevice_Response : DeviceResponse<RegisterClientToDevice_Response>
    {
        public const byte Id = 4;


        /// <summary>
        /// Each field gets its own new instance, including a default-constructed TStringA, so none
        /// is left unassigned when a default response is written.
        /// </summary>
        public RegisterClientToDevice_Response()
        {
            this.targetDeviceAddress = new TU16();
			this.targetDeviceSerial = new TU32();
			this.targetDeviceName = new TStringA();
        }

        /// <summary>
        /// Stores the values as given; they are serialized in the same order as the constructor
        /// arguments.
        /// </summary>
        public RegisterClientToDevice_Response(TU16 targetDeviceAddress, TU32 targetDeviceSerial, TStringA targetDeviceName)
        {
            this.targetDeviceAddress = targetDeviceAddress;
			this.targetDeviceSerial = targetDeviceSerial;
			this.targetDeviceName = targetDeviceName;
        }



        TU16 targetDeviceAddress;
        [Description(@"The address of the device the client registered to (necessary if client only indicated device type in the request)")] 
        public TU16 TargetDeviceAddress
        {
            get { return targetDeviceAddress; }
            set { targetDeviceAddress = value; }
        }

        TU32 targetDeviceSerial;
        [Description(@"The serial number of the device the client registered to (necessary if client only indicated device type in the request)")] 
        public TU32 TargetDeviceSerial
        {
            get { return targetDeviceSerial; }
            set { targetDeviceSerial = value; }
        }

        /// <summary>
        /// The name comes last on the wire, after address and serial.
        /// </summary>
        TStringA targetDeviceName;
        [Description(@"The name of the device the client registered to")] 
        public TStringA TargetDeviceName
        {
            get { return targetDeviceName; }
            set { targetDeviceName = value; }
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
                // Returns the shared Id 4, the same value the request reports.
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
                	// The order address, serial, name must stay identical to ParseBinaryStream. A
                	// new field has to go into the same position in both methods, or the reader
                	// falls out of step.
                	this.targetDeviceAddress.ToBinaryStream(writer);
			this.targetDeviceSerial.ToBinaryStream(writer);
			this.targetDeviceName.ToBinaryStream(writer);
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
                                Globals.UnPack<TU16>(reader, out targetDeviceAddress);
					Globals.UnPack<TU32>(reader, out targetDeviceSerial);
					// The string is read last. If it fails, address and serial already hold the
					// newly read values while the name keeps its previous one, and Parsed is set
					// to error before the exception is rethrown.
					Globals.UnPack<TStringA>(reader, out targetDeviceName);
				
				
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
