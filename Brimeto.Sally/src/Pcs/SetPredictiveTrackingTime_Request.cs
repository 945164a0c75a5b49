/*
 * Builds the outgoing message for function 3 on interface 3, which carries one TU32 time value.
 * ToBinaryStream writes that field, and ParseBinaryStream fills it back with Globals.UnPack, so
 * the payload holds exactly one value. The parameterless constructor gives time a fresh TU32; the
 * second constructor takes the value from the caller. SetPredictiveTrackingTime_Response shares
 * the number 3 and the name but carries no payload. The function number and the interface number
 * happen to be equal here, but they are returned by separate properties.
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
    /// The Description attribute repeats the summary text for ComponentModel tools.
    /// </summary>
    [RequestAttribute()]
    /// <summary>
    /// Sets the predictive timeout time[ms]. Default is 2000 ms.
    /// </summary>
    [Description("Sets the predictive timeout time[ms]. Default is 2000 ms.")]
    public class SetPredictiveTrackingTime_Request : Brimeto.Types.Devices.DeviceRequest<SetPredictiveTrackingTime_Request>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns its own literal 3, so this constant and that property must be changed
        /// together.
        /// </summary>
        public const byte Id = 3;
        #endregion Public constants
        
        #region Attributes

        /// <summary>
        /// This is the backing field for Time. It is the only value written to the payload.
        /// </summary>
        TU32 time;

        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// A fresh TU32 means the request can be serialized even if Time was never assigned.
        /// </summary>
        public SetPredictiveTrackingTime_Request()
            : base()
        {
            //Initialise types for the Parameters
            time = new TU32();
            
        }
        /// <summary>
        /// This overload has no explicit base() call, but C# still runs the parameterless base
        /// constructor first. The argument becomes the field value.
        /// </summary>
        public SetPredictiveTrackingTime_Request(TU32 time)
        {
            this.time = time;
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// The timeout time in ms
        /// </summary>
        [Description("The timeout time in ms")]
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

        #region Regular requests
        /// <summary>
        /// Browsable(false) hides this value from property grids. It must equal Id and the
        /// response's Func_Id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 3;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetPredictiveTrackingTime";
            }
        }
        /// <summary>
        /// This is the interface number, separate from the function number above even though both
        /// are 3.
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
        #endregion Regular requests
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
        /// The payload consists of this single value, written through its DeviceValueType form.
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
                // This is the one read, matching the one write in ToBinaryStream.
                Globals.UnPack(reader, out time);
                // Reached only when UnPack returns normally.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks the object as not parsed before the exception reaches the caller.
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
