/*
 * Defines the header for trace files as the base 64-byte header stamped with the TRACE tag and
 * version 0001, optionally carrying a protocol descriptor. It is validated by the base checks
 * followed by exact matches of the tag and the version.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    public class TraceFileBinaryHeader : XnpBinaryHeader
    {
        public const string TraceFileFileTypeTag = "TRACE\0\0\0"; // The string must be eight bytes long
        public const string TraceFileFileTypeVersion = "0001"; // Currently value (string max 4 bytes wide)

        public TraceFileBinaryHeader()
        {
            FileTypeTag = TraceFileFileTypeTag;
            FileTypeVersion = TraceFileFileTypeVersion;
        }

        /// <summary>
        /// The protocol is written after the tag and version. Each property write recomputes the
        /// stored checksum, so the order of these assignments does not affect the result.
        /// </summary>
        public TraceFileBinaryHeader(ProtocolDescriptor protocolDescriptor)
        {
            FileTypeTag = TraceFileFileTypeTag;
            FileTypeVersion = TraceFileFileTypeVersion;

            XnpProtocol = protocolDescriptor;
        }

        /// <summary>
        /// Mismatch messages print the loaded tag with its NUL padding, since the full eight-byte
        /// field is compared and shown.
        /// </summary>
        protected override bool Valididate(out string errorMessage)
        {
            if (!base.Valididate(out errorMessage))
            {
                return false;
            }

            if (!FileTypeTag.Equals(TraceFileFileTypeTag))
            {
                errorMessage = string.Format("The loaded file type tag {0} is not the expected {1}", FileTypeTag, TraceFileFileTypeTag);
                return false;
            }

            if (!FileTypeVersion.Equals(TraceFileFileTypeVersion))
            {
                errorMessage = string.Format("The loaded file type version {0} is not the expected {1}", FileTypeVersion, TraceFileFileTypeVersion);
                return false;
            }

            return true;
        }
    }
}
