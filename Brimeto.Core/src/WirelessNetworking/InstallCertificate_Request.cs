/*
 * Describes a wireless-networking request, function id 3, that carries a flags word, a source file
 * area and a wide-string file name. ToBinaryStream writes these three in that order, encoding the
 * enum through CalrivoSerializeRoot.WriteEnum. ParseBinaryStream reads them back in the same order
 * with the matching ReadEnum, so the two methods must change together.
 */
namespace Brimeto.Core.WirelessNetworking
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Core.FileTransfer;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Request]
    [Description("This request is not implemented")]
    [Obsolete]
    public class InstallCertificate_Request : DeviceRequest<InstallCertificate_Request>
    {
        public const byte Id = 3;

        TU32 flags;
        FileArea sourceArea;
        TStringW filename;

        public InstallCertificate_Request() : base() 
        {
            // Defaults are zero flags, FileArea.None and a default-constructed wide string, so
            // every field is non-null before serialization.
            this.flags = new TU32(0);
            this.sourceArea = FileArea.None;
            this.filename = new TStringW();
        }

        public InstallCertificate_Request(TU32 flags, FileArea sourceArea, TStringW filename) : base() 
        {
            this.flags = flags;
            this.sourceArea = sourceArea;
            this.filename = filename;
        }

        [Description("")]
        public TU32 Flags { get { return this.flags; } set { flags = value; } }
        [Description("")]
        public FileArea SourceArea { get { return this.sourceArea; } set { sourceArea = value; } }
        [Description("")]
        public TStringW Filename { get { return this.filename; } set { filename = value; } }

        /// <summary>
        /// DefaultValue and Browsable come from System.ComponentModel and only affect how property
        /// grids show these members. The values used at run time come from the getters themselves.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        [Browsable(false)]
        public override byte Func_Id { get { return Id; } }
        [Browsable(false)]
        public override string Func_Name { get { return "InstallCertificate"; } }
        [Browsable(false)]
        public override byte Func_InterfaceId { get { return (byte)Core.InterfaceId.WirelessNetworking; } }
        /// <summary>
        /// A new TU16 is built on every read, so callers never share one instance.
        /// </summary>
        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return new TU16(2); } }


        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.flags.ToBinaryStream(writer);
                // The enum has no ToBinaryStream of its own, so it goes through the shared enum
                // writer. ParseBinaryStream must read it with ReadEnum using the same type
                // argument at the same position.
                CalrivoSerializeRoot.WriteEnum<FileArea>(this.sourceArea, writer);
                this.filename.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {

                Globals.UnPack<TU32>(reader, out this.flags);
                this.sourceArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
                Globals.UnPack<TStringW>(reader, out this.filename);

                Parsed = ParsedStatus.OK;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.INVALID;
                throw;
            }
        }

    }
}
