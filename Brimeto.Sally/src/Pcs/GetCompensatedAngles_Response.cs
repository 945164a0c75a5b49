/*
 * Holds the reply to function 6 on interface 3: two angle values, horizontal then vertical, that
 * travel as a binary payload. ParseBinaryStream fills the two fields with Globals.UnPack in the
 * same order that ToBinaryStream writes them, and the Horizontal and Vertical properties read and
 * replace those fields directly. The parameterless constructor gives each field a fresh TD64 so
 * there is a value to write before any parse; the second constructor takes both values from the
 * caller. The number 6 is shared by Id, Func_Id and GetCompensatedAngles_Request.
 */
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

#region Highgrain Explorer Template T
namespace Brimeto.Sally.Pcs
{    
    /// <summary>
    /// Gets angles[rad] compensated with reference angles and sure point.
    /// </summary>
    [ResponseAttribute()]
    [Description("Gets angles[rad] compensated with reference angles and sure point.")]
    public class GetCompensatedAngles_Response : Brimeto.Types.Devices.DeviceResponse<GetCompensatedAngles_Response>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns the literal 6 separately, so this constant and that property must be
        /// edited together.
        /// </summary>
        public const byte Id = 6;
        #endregion Public constants
        
        #region Attributes

        /// <summary>
        /// This is the backing field for Horizontal. It is always the first value in the payload.
        /// </summary>
        TD64 horizontal;
        /// <summary>
        /// This is the backing field for Vertical. It is always the second value in the payload.
        /// </summary>
        TD64 vertical;

        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// The fields start as fresh TD64 instances, so a response that is serialized before it is
        /// parsed or assigned still has two values to write.
        /// </summary>
        public GetCompensatedAngles_Response()
            : base()
        {
            //Initialise types for the Parameters
            horizontal = new TD64();
            vertical = new TD64();
            
        }
        /// <summary>
        /// This overload has no explicit base() call, but C# still runs the parameterless base
        /// constructor before the body. The two arguments become the field values.
        /// </summary>
        public GetCompensatedAngles_Response(TD64 horizontal, TD64 vertical)
        {
            this.horizontal = horizontal;
            this.vertical = vertical;
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// Horizontal angle from one sample.
        /// </summary>
        [Description("Horizontal angle from one sample.")]
        public TD64 Horizontal
        {
            get
            {
                return horizontal;
            }
            set
            {
                horizontal = value;
            }
        }

        /// <summary>
        /// Vertical angle from one sample.
        /// </summary>
        [Description("Vertical angle from one sample.")]
        public TD64 Vertical
        {
            get
            {
                return vertical;
            }
            set
            {
                vertical = value;
            }
        }

        #region Singleton properties

        /// <summary>
        /// The DefaultValue attribute matches the getter, which always returns false.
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
                return 6;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetCompensatedAngles";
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
        /// The payload is horizontal followed by vertical, each written through its DeviceValueType
        /// form. Swapping the two lines would break ParseBinaryStream, which reads in this exact
        /// order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)horizontal).ToBinaryStream(writer);
                ((DeviceValueType)vertical).ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged with the original stack trace.
                throw;
            }
        }

        // We assume we get a reader that provides only the associated input — with the number of bytes indicated by the
        // count parameter. An exception should be thrown if the stream is not valid (i.e. too short).
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The read order mirrors ToBinaryStream: horizontal first.
                Globals.UnPack(reader, out horizontal);
                // If this call throws, horizontal has already been replaced by the first UnPack,
                // so the object keeps the new horizontal next to the old vertical.
                Globals.UnPack(reader, out vertical);
                // Parsed is set only after both reads succeed, so a partial read never leaves the
                // object marked as parsed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Reset before the rethrow, so callers that check Parsed after a failed parse see
                // NotParsed even though a field may already have changed.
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
