/*
 * Holds the reply to function 29 on interface 3, which carries four angle values in the fixed
 * order top, bottom, left, right. ToBinaryStream writes the four fields in that order, and
 * ParseBinaryStream reads them back in the same order with Globals.UnPack, setting Parsed only
 * after the last read succeeds. The four properties read and replace the fields directly, with no
 * check on how the values relate to each other. The parameterless constructor gives each field a
 * fresh TD64; the second constructor takes all four from the caller. The number 29 is shared by
 * Id, Func_Id and GetSearchWindow_Request.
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
    /// Returns the position of the search window
    /// </summary>
    [ResponseAttribute()]
    [Description("Returns the position of the search window")]
    public class GetSearchWindow_Response : Brimeto.Types.Devices.DeviceResponse<GetSearchWindow_Response>
    {
        
        #region Public constants
        /// <summary>
        /// Func_Id returns the literal 29 on its own, so this constant and that property change
        /// together.
        /// </summary>
        public const byte Id = 29;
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
        /// Each field starts as a fresh TD64, so the response can be written before it is parsed or
        /// assigned.
        /// </summary>
        public GetSearchWindow_Response()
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
        /// constructor first. The parameters are taken in the same order as the payload.
        /// </summary>
        public GetSearchWindow_Response(TD64 top, TD64 bottom, TD64 left, TD64 right)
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

        #region Regular responses
        /// <summary>
        /// Hidden from property grids. The value must equal Id and the request's Func_Id.
        /// </summary>
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return 29;
            }
        }
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetSearchWindow";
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
        /// The payload order is top, bottom, left, right. ParseBinaryStream relies on this exact
        /// order, so reordering these writes would mix up the values.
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
                // The reads mirror the write order, starting with top.
                Globals.UnPack(reader, out top);
                Globals.UnPack(reader, out bottom);
                // For example, if this read throws, top and bottom already hold new values while
                // left and right keep their old ones, and the catch marks the object NotParsed.
                Globals.UnPack(reader, out left);
                Globals.UnPack(reader, out right);
                // Reached only after all four reads succeed.
                Parsed = ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Resetting before the rethrow marks the object as failed even though some fields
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
