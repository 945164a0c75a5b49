/*
 * Holds the reply to function 5 on interface 3, which carries one TU32 time value. ToBinaryStream
 * writes that single field, and ParseBinaryStream fills it back with Globals.UnPack, so both sides
 * agree on a one-value payload. The parameterless constructor gives time a fresh TU32 so there is
 * something to serialize before a parse; the second constructor takes the value from the caller.
 * The number 5 and the name GetPredictiveTrackingTime match GetPredictiveTrackingTime_Request, and
 * Id and Func_Id must be kept equal.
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
    /// Returns the predictive timout time[ms].
    /// </summary>
    [ResponseAttribute()]
    [Description("Returns the predictive timout time[ms].")]
    public class GetPredictiveTrackingTime_Response : Brimeto.Types.Devices.DeviceResponse<GetPredictiveTrackingTime_Response>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns its own literal 5, so this constant and that property change together.
        /// </summary>
        public const byte Id = 5;
        #endregion Public constants
        
        #region Attributes

        /// <summary>
        /// This is the backing field for Time. It is the only value in the payload.
        /// </summary>
        TU32 time;

        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// Starting from a fresh TU32 means the response can be written even if Time was never set.
        /// </summary>
        public GetPredictiveTrackingTime_Response()
            : base()
        {
            //Initialise types for the Parameters
            time = new TU32();
            
        }
        /// <summary>
        /// This overload has no explicit base() call, but C# still runs the parameterless base
        /// constructor first. The argument becomes the field value.
        /// </summary>
        public GetPredictiveTrackingTime_Response(TU32 time)
        {
            this.time = time;
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// Gets the currently used timeout time.
        /// </summary>
        [Description("Gets the currently used timeout time.")]
        public TU32 Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        #region Singleton properties

        /// <summary>
        /// The DefaultValue attribute matches the constant false returned below.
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
                return 5;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetPredictiveTrackingTime";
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
        /// The payload consists of this one value, written through its DeviceValueType form.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)time).ToBinaryStream(writer);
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
                // This is the single read, matching the single write in ToBinaryStream.
                Globals.UnPack(reader, out time);
                // Reached only when UnPack returns normally, so a failed read never leaves the
                // object marked parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks the object not parsed before the exception reaches the caller.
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
