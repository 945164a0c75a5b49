/*
 * Defines the request a device sends to unregister from the supervisor, carrying only its actor
 * type. ToBinaryStream writes that single value. ParseBinaryStream reads it back with
 * Globals.UnPack, setting Parsed to ok, or to error before rethrowing on an exception. The
 * identity overrides give id 5, interface id 255 and timeout 3, matching
 * UnregisterDevice_Response.
 */
using System;


using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [RequestAttribute] 
	[Description(@"This command is sent by a device that wants to deregister with the supervisor.")]
    public class UnregisterDevice_Request : DeviceRequest<UnregisterDevice_Request>
    {
        /// <summary>
        /// Shared with UnregisterDevice_Response.
        /// </summary>
        public const byte Id = 5;


        /// <summary>
        /// The actor type gets a default instance, so the request can be written before the value
        /// is set.
        /// </summary>
        public UnregisterDevice_Request()
        {
            this.deviceActorType = new TU8();
        }

        public UnregisterDevice_Request(TU8 deviceActorType)
        {
            this.deviceActorType = deviceActorType;
        }



        TU8 deviceActorType;
        [Description(@"Type of the device that wants to unregister")] 
        public TU8 DeviceActorType
        {
            get { return deviceActorType; }
            set { deviceActorType = value; }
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
                // Returns Id 5, the value the matching response also reports.
                return Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "UnregisterDevice";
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
                	// The body is just the actor type; a new field must be added in the same
                	// position in ParseBinaryStream.
                	this.deviceActorType.ToBinaryStream(writer);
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
                                // A single read; Parsed becomes ok only once it returns.
                                Globals.UnPack<TU8>(reader, out deviceActorType);
				
				
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
