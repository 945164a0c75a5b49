/*
 * Reply to the time-shifted samples request, using the same function id 38 and interface id 44 but
 * with no fields. Writing it produces no bytes and parsing it only sets the Parsed status, so no
 * sample data travels in this object.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Description("Raw sample direct from fast ADC, Possible several samples averaged from same time if so requested.\nResolution in time is higher then ADC sample time since several laser shoot is done with different delay\nof laser pulses and then merged together to one array with highe resolution samples.")]
    [Response]
    public class SamplesTimeShifted_Response : DeviceResponse<SamplesTimeShifted_Response>
    {
        #region Constants, enums, static stuff
        public const byte Id = 38;
        #endregion

        #region Variables
        #endregion

  
        #region Constructors
        public SamplesTimeShifted_Response()
        {
        }


        #endregion
        #region Properties


       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Matches the Id constant and the request's Func_Id, so both classes must change together
        /// if the number changes.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 38; } }

        [Browsable(false)]
        public override string Func_Name { get { return "SamplesTimeShifted"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
        /// <summary>
        /// Nothing to write, because an empty body is the complete encoded reply.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Marks the object Parsed without reading, which leaves the reader's position where it
        /// was.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                base.Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                base.Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
  
    }
}
