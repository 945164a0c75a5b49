/*
 * Describes the reply to function 27 on interface 3, which carries no payload. Its overrides of
 * the DeviceResponse base type return the number 27, the name StartSearch and interface 3,
 * matching StartSearch_Request. ToBinaryStream writes no bytes, and ParseBinaryStream consumes
 * none and only sets Parsed, so the arrival of the reply is its whole content. The Id constant and
 * Func_Id duplicate the literal 27 and must stay equal.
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
    /// Starts the search. If SetLockMode is set to Off, no target will be found.
    /// </summary>
    [ResponseAttribute()]
    [Description("Starts the search. If SetLockMode is set to Off, no target will be found.")]
    public class StartSearch_Response : Brimeto.Types.Devices.DeviceResponse<StartSearch_Response>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns its own literal 27, so this constant and that property are edited
        /// together.
        /// </summary>
        public const byte Id = 27;
        #endregion Public constants
        
        #region Attributes


        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// No fields exist, so construction only delegates to the base constructor.
        /// </summary>
        public StartSearch_Response()
            : base()
        {}
        #endregion Constructors
        #region Properties

        #region Singleton properties

        /// <summary>
        /// The DefaultValue attribute agrees with the getter's constant false.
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
        /// Hidden from property grids. The value must equal Id and the request's Func_Id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 27;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StartSearch";
            }
        }
        /// <summary>
        /// The same interface number 3 as the request.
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
        /// The reply has no content, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace.
                throw;
            }
        }

        // We assume we get a reader that provides only the associated input — with the number of bytes indicated by the
        // count parameter. An exception should be thrown if the stream is not valid (i.e. too short).
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reader is not touched, so the object is marked parsed at once even when
                // count is zero.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Resetting before the rethrow means Parsed never reports success for a failed
                // call.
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
