/*
 * Describes the reply to function 26 on interface 3, which carries no payload. The class overrides
 * the DeviceResponse base type's identifying properties with fixed values that match
 * CenterSearchWindow_Request: the number 26, the name CenterSearchWindow and interface 3.
 * ToBinaryStream writes nothing. ParseBinaryStream reads nothing and only sets Parsed, so
 * receiving this reply is the whole of its content. The Id constant and Func_Id repeat the same
 * literal and must change together.
 */
using System.ComponentModel;
using System.ServiceModel;
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

#region Highgrain Explorer Template T
namespace Brimeto.Sally.Pcs
{    
    /// <summary>
    /// Centers the current search window at current position
    /// </summary>
    [ResponseAttribute()]
    [Description("Centers the current search window at current position")]
    public class CenterSearchWindow_Response : Brimeto.Types.Devices.DeviceResponse<CenterSearchWindow_Response>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns the literal 26 on its own instead of reading this constant, so keep the
        /// two in step.
        /// </summary>
        public const byte Id = 26;
        #endregion Public constants
        
        #region Attributes


        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// No fields exist, so construction only delegates to the base constructor.
        /// </summary>
        public CenterSearchWindow_Response()
            : base()
        {}
        #endregion Constructors
        #region Properties

        #region Singleton properties

        /// <summary>
        /// The DefaultValue attribute agrees with the getter, which always returns false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #endregion Singleton properties

        #region Abstract class overrides

        #region Regular responses
        /// <summary>
        /// Hidden from property grids by Browsable(false). The number has to match the request's
        /// Func_Id and this class's Id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 26;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CenterSearchWindow";
            }
        }
        /// <summary>
        /// Uses the same interface number 3 as the request.
        /// </summary>
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 3;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                return 0;
            }
        }
        #endregion Regular responses
        #endregion Abstract class overrides
        #endregion Properties

        #region Methods

        #region Static methods
        #endregion Static methods
        
        #region Instance methods

        #region Public methods
        #endregion Public methods
        
        #region ToXXX methods
        #endregion ToXXX methods

        #region Serializing methods
        /// <summary>
        /// An empty payload: no bytes are written for this reply.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                // Rethrows unchanged and keeps the original stack trace.
                throw;
            }
        }

        // We assume we get a reader that provides only the associated input — with the number of bytes indicated by the
        // count parameter. An exception should be thrown if the stream is not valid (i.e. too short).
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // No bytes are consumed, so the object is marked parsed at once, even when count
                // is zero.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks the object as not parsed before passing the exception on, so Parsed never
                // reports success for a failed call.
                Parsed = ParsedStatus.NotParsed;
                throw;
            }
        }
        #endregion Serializing methods

        #region GetXXX methods
        #endregion GetXXX methods

        #endregion Instance methods

        #endregion Methods

        #region Event handling

        #endregion Event handling
        
    }
}
#endregion Highgrain Explorer Template T
