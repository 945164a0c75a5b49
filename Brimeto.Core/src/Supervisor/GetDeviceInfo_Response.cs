/*
 * Defines the response half of GetDeviceInfo, whose only payload is one list of DeviceInfo
 * entries. The list is stored as a TArray<DeviceInfo> and serialized as a single unit in both
 * directions. The public Devices property exposes it as a plain DeviceInfo[]. The identity
 * overrides mirror GetDeviceInfo_Request: id 2, interface id 255 and timeout 3.
 */
using System;
using System.Collections.Generic;

using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [ResponseAttribute] 
	[Description(@"Retreive list with all attached devices. The input parameters in the request is a filter. If the client is interested in all devices, all input parameters should be set to zero. Otherwise only devices matching the filter will be returned in the response.")]
    public class GetDeviceInfo_Response : DeviceResponse<GetDeviceInfo_Response>
    {
        public const byte Id = 2;


        /// <summary>
        /// Starts with a new TArray instance, so a response built without data still has a list
        /// object to write.
        /// </summary>
        public GetDeviceInfo_Response()
        {
            this.devices = new TArray<DeviceInfo>();
        }

        public GetDeviceInfo_Response(TArray<DeviceInfo> devices)
        {
            this.devices = devices;
        }



        /// <summary>
        /// The Devices getter and setter compile only through conversions between
        /// TArray&lt;DeviceInfo&gt; and DeviceInfo[], which run on every access. Whether an array
        /// assigned here is shared or copied depends on that conversion.
        /// </summary>
        TArray<DeviceInfo> devices;
        [Description(@"List of devices registered to the supervisor.")] 
        public DeviceInfo[] Devices
        {
            get { return devices; }
            set { devices = value; }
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
                	// The whole list is written by TArray itself, including however it encodes the
                	// entry count; nothing else follows it in the body.
                	this.devices.ToBinaryStream(writer);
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
                                // Reads the list back as one TArray value. On failure, Parsed
                                // becomes error and the exception propagates to the caller.
                                Globals.UnPack<TArray<DeviceInfo>>(reader, out devices);
				
				
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
