/*
 * Defines the empty reply to RegisterDevice. It holds no fields, so its body on the stream is zero
 * bytes in both directions. Its only content is the fixed identity (id 3, name RegisterDevice,
 * interface id 255, timeout 3), which matches RegisterDevice_Request.
 */
using System;

using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [ResponseAttribute] 
	[Description(@"This function is used to register a device with the supervisor. ")]
    public class RegisterDevice_Response : DeviceResponse<RegisterDevice_Response>
    {
        public const byte Id = 3;


        /// <summary>
        /// Nothing to initialize, since the response has no payload fields.
        /// </summary>
        public RegisterDevice_Response()
        {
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
                // Returns Id 3, the same function id the request reports.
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
            // Writes nothing, so serializing this response adds zero bytes to the writer.
            try {
            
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
            // Reads nothing from the reader and only sets Parsed to ok, leaving the stream
            // position where it was.
            try {
            
				
                base.Parsed = Brimeto.Types.ParsedStatus.ok;
            } catch (Exception ) {
                base.Parsed = Brimeto.Types.ParsedStatus.error;
                throw;
            }
        }
        #endregion

    }
}
