/*
 * Carries the grey wedge position reply for interface 44 and function 14 as a single TU32.
 * ToBinaryStream writes it, and ParseBinaryStream reads it back into the same field. On success
 * Parsed is set to ParsedOk; on any error it is set to ParsedFailed before the exception is
 * rethrown.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.EdmService
{
    /// <summary>
    ///Response with a momentan value of the GW position. If the grey wedge is in the mode GwMode::ManualControlled the
    ///responded position is for certain.
    /// </summary>
    [ResponseAttribute]
    [Description("Response with a momentan value of the GW position. If the grey wedge is in the mode GwMode::ManualControlled the\nresponded position is for certain.")]
    public class GwPositionGet_Response : DeviceResponse<GwPositionGet_Response>
    {
        //Class attributes
        public const byte Id = 14;

        //Class Data Members
        private TU32 position;

        //Class Constructors
        public GwPositionGet_Response() : base()
        {
            // A new TU32 gives ToBinaryStream an instance to write even when the object was built
            // with the default constructor.
            position			= new TU32();
        }

        /// <summary>
        /// Keeps the given position as passed, with no range check.
        /// </summary>
        public GwPositionGet_Response(	TU32 position) : base()
        {
            this.position = position;
        }
        //Class Properties
        
        [Description(null)]
        
        public TU32 Position
        {
            get { return position; }
            set { position = value; }
        }
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

        [Browsable(false)]
        public override byte Func_Id { get { return GwPositionGet_Response.Id ; } }
        [Browsable(false)]
        public override string Func_Name { get { return "GwPositionGet"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 44 ; } }
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }

        //Operations
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                                // The position is the whole payload, so the message body is just
                                // what TU32 writes.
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
                                // The out call assigns the field directly, replacing any earlier
                                // position.
                                Globals.UnPack(reader, out position);
                Parsed = ParsedStatus.ParsedOk;
            }
            catch (Exception)
            {
                // Set before the rethrow, so a caller that catches the error can still tell the
                // position was not read.
                Parsed = ParsedStatus.ParsedFailed;
                throw;
            }
        }
        
        
    }
    
}
