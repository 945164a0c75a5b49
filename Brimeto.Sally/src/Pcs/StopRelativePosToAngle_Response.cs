/*
 * Describes the reply to function 22 on interface 3, which carries no payload. Its overrides of
 * the DeviceResponse base type return the fixed identifying values: the number 22, the name
 * StopRelativePosToAngle and interface 3. ToBinaryStream writes nothing, and ParseBinaryStream
 * reads nothing and only marks the object parsed, so the reply's arrival is all it conveys. The Id
 * constant and Func_Id each hold the literal 22 and must be changed together.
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
    /// Stops the RelativePosToAngle command and the rotation halts.
    /// </summary>
    [ResponseAttribute()]
    [Description("Stops the RelativePosToAngle command and the rotation halts.")]
    public class StopRelativePosToAngle_Response : Brimeto.Types.Devices.DeviceResponse<StopRelativePosToAngle_Response>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns its own literal 22 rather than this constant, so keep the two equal.
        /// </summary>
        public const byte Id = 22;
        #endregion Public constants
        
        #region Attributes


        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// There are no fields, so the constructor only runs the base constructor.
        /// </summary>
        public StopRelativePosToAngle_Response()
            : base()
        {}
        #endregion Constructors
        #region Properties

        #region Singleton properties

        /// <summary>
        /// DefaultValue(false) matches the getter, which always returns false.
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
        /// Browsable(false) hides this value from property grids. It must equal Id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 22;
            }
        }
        /// <summary>
        /// This name pairs with the function number 22, and the two values identify the call
        /// together.
        /// </summary>
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "StopRelativePosToAngle";
            }
        }
        /// <summary>
        /// Interface 3, the same as the other search and tracking messages in this namespace.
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
                // No bytes are consumed, so the object is marked parsed at once whatever count is.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Resetting before the rethrow keeps a failed parse from appearing successful.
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
