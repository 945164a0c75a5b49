using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Requests which tasks that are running in Im, can be used when regaining connection
    /// </summary>
    [Request]
    [Description("Requests which tasks that are running in Im, can be used when regaining connection")]
    public class GetRunningTasks_Request : DeviceRequest<GetRunningTasks_Request>
    {
    #region Declarations

        /// <summary>
        /// Id 33 on interface 14; the request lets a client find out which tasks are running after
        /// it reconnects.
        /// </summary>
        public const byte Id = 33;
#endregion
#region Constructors
        public GetRunningTasks_Request()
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
        public override string Func_Name { get { return "GetRunningTasks"; } }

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
            // The query takes no arguments, so the body is empty.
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
   // Always succeeds because nothing is read; count is ignored.
   Parsed  = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing so the status survives a caught exception.
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
