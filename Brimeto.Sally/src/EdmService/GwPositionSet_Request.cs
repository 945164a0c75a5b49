using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///The request sets grey wedge in give position and sends the response when the position is reached.
    ///The request is possible to send during a measurement. Amplitude controlled grey wedge totally conteracts with a request
    ///of a certain position. So if the grey wedge isn't already in manual mode will this request force it in to manual mode.
    /// </summary>
    [RequestAttribute]
    [Description("The request sets grey wedge in give position and sends the response when the position is reached.\nThe request is possible to send during a measurement. Amplitude controlled grey wedge totally conteracts with a request\nof a certain position. So if the grey wedge isn't already in manual mode will this request force it in to manual mode.")]
    public class GwPositionSet_Request : DeviceRequest<GwPositionSet_Request>
    {
        //Class attributes
        public const byte Id = 13;

        //Class Data Members
        private TU32 position;

        //Class Constructors
        public GwPositionSet_Request() : base()
        {
            // A fresh TU32 is made here so that serializing a default-constructed request never
            // touches a null field.
            position			= new TU32();
        }

        /// <summary>
        /// The caller's instance is stored as given, so the caller and this request share one
        /// position object.
        /// </summary>
        public GwPositionSet_Request(	TU32 position) : base()
        {
            this.position = position;
        }
        //Class Properties
        
        [Description("Valid values are 0 (max open) to the value given by reguest EdmService::GwMaxClosedPositionGet.")]
		
        public TU32 Position
        {
            get { return position; }
            set { position = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return GwPositionSet_Request.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GwPositionSet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                                // The position is the only field, so the body is exactly one TU32
                                // and must match the single UnPack in ParseBinaryStream.
                                position.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                                // UnPack replaces the field with a new value read from the stream.
                                // If the stream is short, it throws and Parsed becomes failed.
                                Globals.UnPack(reader, out position);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Parsed is set before the rethrow so that the failure state survives even when
                // the caller swallows the exception.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
