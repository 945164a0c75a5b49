/*
 * Defines the header for service log files by stamping the base 64-byte header with the SLOG tag
 * and version 0001. Validation requires the base magic-number and checksum checks to pass, and
 * then requires both fields to match exactly.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    public class ServiceLogBinaryHeader : XnpBinaryHeader
    {
        public const string ServiceLogFileTypeTag = "SLOG\0\0\0\0"; // The string must be eight bytes long
        public const string ServiceLogFileTypeVersion = "0001"; // Currently value (string max 4 bytes wide)

        public ServiceLogBinaryHeader()
        {
            FileTypeTag = ServiceLogFileTypeTag;
            FileTypeVersion = ServiceLogFileTypeVersion;
        }

        public ServiceLogBinaryHeader(ProtocolDescriptor protocolDescriptor)
        {
            FileTypeTag = ServiceLogFileTypeTag;
            FileTypeVersion = ServiceLogFileTypeVersion;

            XnpProtocol = protocolDescriptor;
        }

        /// <summary>
        /// The file type version as a number, e.g. "0001" gives 1.
        /// </summary>
        public int Version
        {
            // Parses all four version bytes, so a FileTypeVersion that is not four decimal digits,
            // for example one holding NUL padding, makes int.Parse throw a FormatException.
            get { return int.Parse(FileTypeVersion, System.Globalization.CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The base checks run first, so a file that is not an XNP file reports that error rather
        /// than a tag mismatch. The tag comparison includes the four trailing NUL characters,
        /// because ReadString returns all eight bytes of the field.
        /// </summary>
        protected override bool Valididate(out string errorMessage)
        {
            if (!base.Valididate(out errorMessage))
            {
                return false;
            }

            if (!FileTypeTag.Equals(ServiceLogFileTypeTag))
            {
                errorMessage = string.Format("The loaded file type tag {0} is not the expected {1}", FileTypeTag, ServiceLogFileTypeTag);
                return false;
            }

            if (!FileTypeVersion.Equals(ServiceLogFileTypeVersion))
            {
                errorMessage = string.Format("The loaded file type version {0} is not the expected {1}", FileTypeVersion, ServiceLogFileTypeVersion);
                return false;
            }

            return true;
        }
    }
}
