/*
 * Defines the request and response message pair for the StopTestStaticModel function on interface
 * 41. Neither message carries any payload fields. Both classes report the same function id,
 * function name, interface id and zero default timeout, so a response can be matched to its
 * request by those values. Serialising writes nothing, and parsing reads nothing and only sets the
 * parsed status.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;

// ReSharper disable CheckNamespace

namespace Brimeto.Sally.DeflectionService
{
    #region REQUESTS
    #region StopTestStaticModel_Request
    /// <summary>
    /// No documentation available.
    /// </summary>
    [Request]
    public class StopTestStaticModel_Request : DeviceRequest<StopTestStaticModel_Request>
    {
        /// <summary>
        /// Leading zeros do not make a C# literal octal, so this is decimal 16. The response class
        /// uses the same value.
        /// </summary>
        public const byte Id = 016;

        #region Construct and Destruct

        public StopTestStaticModel_Request()
        {
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "StopTestStaticModel"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 41; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// The message has no fields, so nothing is written to the writer. The catch only rethrows,
        /// so any exception reaches the caller unchanged.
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
        /// No bytes are consumed and count is not used. The object is marked parsed as soon as this
        /// method runs.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                // Parsed is set before rethrowing so that code checking it after a failure sees
                // the error state rather than a stale value.
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion
    }
    #endregion
    #endregion

    #region RESPONSES
    #region StopTestStaticModel_Response
    /// <summary>
    /// No documentation available.
    /// </summary>
    [Response]
    public class StopTestStaticModel_Response : DeviceResponse<StopTestStaticModel_Response>
    {
        /// <summary>
        /// Decimal 16, the same id as the request. The two messages are paired by sharing this id
        /// with the same name and interface.
        /// </summary>
        public const byte Id = 016;

        #region Construct and Destruct

        public StopTestStaticModel_Response()
        {
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override string Func_Name { get { return "StopTestStaticModel"; } }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 41; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)0; } }

        #endregion

        #region Public Methods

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
        /// As with the request, the body is empty, so parsing only records success.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.PARSED_DONE;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.PARSED_ERROR;
                throw;
            }
        }

        #endregion
    }
    #endregion
    #endregion
}
