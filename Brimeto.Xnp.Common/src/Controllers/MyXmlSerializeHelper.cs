/*
 * Expands the _xHHHH_ escape sequences of XML name encoding back into the characters they stand
 * for. The text comes either from a StringBuilder or from a MemoryStream decoded with the given
 * encoding, and every regex match is handed to ExpandEncodedChars.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Brimeto.Xnp.Common.Controllers {
	public class MyXmlSerializeHelper {
		public static string ExpandEncodedChars(Match m) {
			short val = 0;
			if (m.Groups["hex"] != null) {
				if (short.TryParse(m.Groups["hex"].Value, System.Globalization.NumberStyles.HexNumber, null, out val)) {
					// Four hex digits above 7FFF parse as a negative short; its bits are taken as the char.
					return $"{unchecked((char)val)}";
				}
			}
			return m.Value;
		}

		public static string ReplaceBaseCodedSigns(StringBuilder sb, Encoding enc) {
			// Example: "A_x0020_B" becomes "A B"; text without an exact four-digit sequence passes
			// through unchanged.
			var re = new Regex("_x(?<hex>[a-fA-F0-9]{4})_");
			return re.Replace(
			  sb.ToString(),
			  ExpandEncodedChars);
		}

		public static string ReplaceBaseCodedSigns(MemoryStream stream, Encoding enc) {
			var re = new Regex("_x(?<hex>[a-fA-F0-9]{4})_");
			return re.Replace(
				enc.GetString(stream.ToArray()),
				ExpandEncodedChars);
		}
	}
}
