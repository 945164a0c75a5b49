/*
 * Builds the outgoing message for function 25 on interface 3, which carries four angle values in
 * the fixed order top, bottom, left, right. ToBinaryStream writes the four fields in that order,
 * and ParseBinaryStream reads them back in the same order with Globals.UnPack, marking the object
 * parsed only after the last read. The properties read and replace the fields directly, with no
 * check that the four values form a consistent window. The parameterless constructor gives each
 * field a fresh TD64; the second constructor takes all four from the caller.
 * SetSearchWindow_Response shares the number 25 but carries no payload.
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
    /// Sets a square where the instrument searches for targets
    /// </summary>
    [Description("Sets a square where the instrument searches for targets")]
    public class SetSearchWindow_Request : Brimeto.Types.Devices.DeviceRequest<SetSearchWindow_Request>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns its own literal 25, so this constant and that property must be edited
        /// together.
        /// </summary>
        public const byte Id = 25;
        #endregion Public constants
        
        #region Attributes

        /// <summary>
        /// This is the first value in the payload.
        /// </summary>
        TD64 top;
        /// <summary>
        /// This is the second value in the payload.
        /// </summary>
        TD64 bottom;
        /// <summary>
        /// This is the third value in the payload.
        /// </summary>
        TD64 left;
        /// <summary>
        /// This is the fourth and last value in the payload.
        /// </summary>
        TD64 right;

        #endregion Attributes
        
        #region Constructors
        /// <summary>
        /// Fresh instances mean all four values can be written even if none was assigned.
        /// </summary>
        public SetSearchWindow_Request()
            : base()
        {
            //Initialise types for the Parameters
            top = new TD64();
            bottom = new TD64();
            left = new TD64();
            right = new TD64();
            
        }
        /// <summary>
        /// This overload has no explicit base() call, but C# still runs the parameterless base
        /// constructor. The parameters follow the payload order.
        /// </summary>
        public SetSearchWindow_Request(TD64 top, TD64 bottom, TD64 left, TD64 right)
        {
            this.top = top;
            this.bottom = bottom;
            this.left = left;
            this.right = right;
        }
        #endregion Constructors
        #region Properties

        /// <summary>
        /// The top vertical angle[rad] of search window
        /// </summary>
        [Description("The top vertical angle[rad] of search window")]
        public TD64 Top
        {
            get
            {
                return top;
            }
            set
            {
                top = value;
            }
        }

        /// <summary>
        /// The bottom vertical angle[rad] of search window
        /// </summary>
        [Description("The bottom vertical angle[rad] of search window")]
        public TD64 Bottom
        {
            get
            {
                return bottom;
            }
            set
            {
                bottom = value;
            }
        }

        /// <summary>
        /// The left horizontal angle[rad] of search window
        /// </summary>
        [Description("The left horizontal angle[rad] of search window")]
        public TD64 Left
        {
            get
            {
                return left;
            }
            set
            {
                left = value;
            }
        }

        /// <summary>
        /// The right horizontal angle[rad] of search window
        /// </summary>
        [Description("The right horizontal angle[rad] of search window")]
        public TD64 Right
        {
            get
            {
                return right;
            }
            set
            {
                right = value;
            }
        }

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
                return 25;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "SetSearchWindow";
            }
        }
        /// <summary>
        /// The same interface number 3 as the response.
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
        /// The payload order is top, bottom, left, right. ParseBinaryStream reads in this exact
        /// order, so the two methods must be changed together.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                ((DeviceValueType)top).ToBinaryStream(writer);
                ((DeviceValueType)bottom).ToBinaryStream(writer);
                ((DeviceValueType)left).ToBinaryStream(writer);
                ((DeviceValueType)right).ToBinaryStream(writer);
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
                // The reads follow the write order, starting with top.
                Globals.UnPack(reader, out top);
                Globals.UnPack(reader, out bottom);
                // For example, if this read throws, top and bottom already hold new values while
                // left and right keep their old ones, and the catch below marks the object
                // NotParsed.
                Globals.UnPack(reader, out left);
                Globals.UnPack(reader, out right);
                // Reached only when all four reads succeed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Resetting before the rethrow flags the object as failed even though some fields
                // may already have changed.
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
