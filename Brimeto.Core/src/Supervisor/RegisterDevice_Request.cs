/*
 * Defines the request a device sends to register itself, carrying its type, serial and name.
 * ToBinaryStream writes type, serial and name in that order. ParseBinaryStream reads the same
 * sequence through Globals.UnPack and sets the inherited Parsed status. Unlike the client
 * registration request, it has no address field. The identity overrides give id 3, interface id
 * 255 and timeout 3, matching RegisterDevice_Response.
 */
using System;


using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [RequestAttribute] 
	[Description(@"This function is used to register a device with the supervisor. ")]
    public class RegisterDevice_Request : DeviceRequest<RegisterDevice_Request>
    {
        /// <summary>
        /// Id 3 ties this request to RegisterDevice_Response, which declares the same value.
        /// </summary>
        public const byte Id = 3;


        /// <summary>
        /// Default instances for all three fields, including a default-constructed TStringA for the
        /// name.
        /// </summary>
        public RegisterDevice_Request()
        {
            this.deviceType = new TU8();
			this.deviceSerial = new TU32();
			this.deviceName = new TStringA();
        }

        /// <summary>
        /// Arguments are stored as given and serialized in this same order: type, serial, name.
        /// </summary>
        public RegisterDevice_Request(TU8 deviceType, TU32 deviceSerial, TStringA deviceName)
        {
            this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
			this.deviceName = deviceName;
        }



        TU8 deviceType;
        [Description(@"Device type of the device registering.")] 
        public TU8 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        TU32 deviceSerial;
        [Description(@"Serial number of the device regestering.")] 
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }

        TStringA deviceName;
        [Description(@"Name of the device regestering.")] 
        public TStringA DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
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
                return "RegisterDevice";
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
            try {
                	// The numeric fields go first and the name last, and ParseBinaryStream depends
                	// on this exact order.
                	this.deviceType.ToBinaryStream(writer);
			this.deviceSerial.ToBinaryStream(writer);
			this.deviceName.ToBinaryStream(writer);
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
                                // Type, serial and name are read in write order. A failure partway
                                // keeps the fields already read, leaves the rest unchanged, and
                                // the catch then flags error and rethrows.
                                Globals.UnPack<TU8>(reader, out deviceType);
					Globals.UnPack<TU32>(reader, out deviceSerial);
					Globals.UnPack<TStringA>(reader, out deviceName);
				
				
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
