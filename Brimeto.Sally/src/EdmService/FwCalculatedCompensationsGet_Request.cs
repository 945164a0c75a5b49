/*
 * Represents a request with function id 43 on interface 44 that takes no arguments. Serializing it
 * writes no bytes, and parsing it reads none before marking it Parsed.
 */
using Brimeto.Types;
using Brimeto.Types.Devices;
using System;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.EdmService
{
    [Request]
    public class FwCalculatedCompensationsGet_Request : DeviceRequest<FwCalculatedCompensationsGet_Request>
    {
        #region Constants, enums, static stuff
        public const byte Id = 43;
        #endregion

        #region Variables
        #endregion

  
        #region Constructors
        public FwCalculatedCompensationsGet_Request()
        {
        }


        #endregion
        #region Properties


       [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        /// <summary>
        /// Returns the same number as the Id constant, but the two are separate literals and must
        /// be changed together.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id { get { return 43; } }

        [Browsable(false)]
        public override string Func_Name { get { return "FwCalculatedCompensationsGet"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        #endregion

        #region Methods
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
        /// The catch can only be reached if setting Parsed throws; in that case the status is set
        /// to Failed and the exception is rethrown.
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
