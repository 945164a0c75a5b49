using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Enable and disable SurePoint
    /// </summary>
    [Request]
    [Description("Enable and disable SurePoint")]
    public class SetSurePoint_Request : DeviceRequest<SetSurePoint_Request>
    {
    #region Declarations

        /// <summary>
        /// Shares Id 26 with SetSurePoint_Response; request and reply are matched by this Id
        /// together with interface 14.
        /// </summary>
        public const byte Id = 26;
/// <summary>
/// The only payload field; it is written as a single enum value and must stay in step with
/// ParseBinaryStream.
/// </summary>
private State state;
#endregion
#region Constructors
        public SetSurePoint_Request()
        {
        // The parameterless constructor is used before parsing, so state starts at the enum's
        // default until ReadEnum overwrites it.
        state = new State();

        }
        public SetSurePoint_Request(State state)
        {
            this.state = state;
        }

#endregion
#region Properties

        /// <summary>Turn SurePoint on or off</summary>
        [Description("Turn SurePoint on or off")]
        public State State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>Gets a value indicating whether this is an internal command request/response.</summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>Gets the function Id.</summary>
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        /// <summary>Gets the function name.</summary>
        [Browsable(false)]
        public override string Func_Name { get { return "SetSurePoint"; } }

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
            try
            {
            // The enum's wire width is decided by CalrivoSerializeRoot, so reading and writing must
            // both go through it to stay symmetric.
            CalrivoSerializeRoot.WriteEnum<State>(state, writer);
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
            // A value read from the stream is cast without range checking, so an unknown number
            // becomes an undefined State rather than an error.
            this.state = (State)CalrivoSerializeRoot.ReadEnum<State>(reader);
            // Set only after the read has completed, so a short stream leaves Parsed marked as
            // failure by the catch block.
            Parsed = ParsedStatus.Success;
                            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failure;
                throw;
            }

        }

#endregion     
    }
	
}
