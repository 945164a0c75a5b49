using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Returns specification data about the accuracy of the instrument
    /// </summary>
    [Request]
    [Description("Returns specification data about the accuracy of the instrument")]
    public class GetSurveyInstrumentData_Request : DeviceRequest<GetSurveyInstrumentData_Request>
    {
    #region Declarations

        /// <summary>
        /// Shares Id 27 with GetSurveyInstrumentData_Response; the reply carries all the data, so
        /// this request is empty.
        /// </summary>
        public const byte Id = 27;
#endregion
#region Constructors
        public GetSurveyInstrumentData_Request()
        {
        }

#endregion
#region Properties

        /// <summary>Gets a value indicating whether this is an internal command request/response.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>Gets the function Id.</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        /// <summary>Gets the function name.</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "GetSurveyInstrumentData"; } }

        /// <summary>Gets the interface the function belongs to.</summary>
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 14; } }

        /// <summary> function default time out, this must be part of the base class </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }
#endregion
#region Methods

        /// <summary>
        /// Converts this request to a byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // No parameters are sent; the instrument answers with its fixed specification set.
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }
        }


        /// <summary>
        /// Parses the binary stream and initializes the properties of this request.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The buffer bytes count (used for an additional control).</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
           try
            {
   // Always succeeds because there is nothing to read; the count argument is ignored.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Keeps Parsed consistent with the exception for callers that check the status
                // instead of catching.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
