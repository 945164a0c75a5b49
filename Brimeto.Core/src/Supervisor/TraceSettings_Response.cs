/*
 * Defines the empty reply to TraceSettings. It has no payload fields, so serializing and parsing
 * handle a zero-byte body. It supplies only the identity values id 7, name TraceSettings,
 * interface id 255 and timeout 3, matching TraceSettings_Request.
 */
using System;

using Brimeto.Types;

using System.ComponentModel;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [ResponseAttribute] 
	[Description(@"Instructions that describe what to trace in device.")]
    public class TraceSettings_Response : DeviceResponse<TraceSettings_Response>
    {
        public const byte Id = 7;


        /// <summary>
        /// No fields to set up.
        /// </summary>
        public TraceSettings_Response()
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
                // Returns Id 7, the same function id as the request.
                return Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "TraceSettings";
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
            // Empty body: nothing is written to the writer.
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
            // Nothing is read from the reader, so the stream position is unchanged when Parsed is
            // set to ok.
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
