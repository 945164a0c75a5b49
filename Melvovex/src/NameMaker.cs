using System.Globalization;
using System.IO;

namespace Melvovex {
    /// <summary>
    /// Makes point names from neighbouring ones.
    /// </summary>
    public static class NameMaker {
        /// <summary>
        /// Steps the number at the end of a name by displacement, keeping the prefix and the
        /// width of a zero-padded number ("P009" + 2 gives "P011", "P10" − 1 gives "P9").
        /// Returns false, leaving result unchanged, when the name ends in no digit or the number
        /// would drop below zero.
        /// </summary>
        public static bool MakeIncrementName(string name, int displacement, ref string result) {
            if (string.IsNullOrEmpty(name)) {
                return false;
            }

            int start = name.Length;
            while (start > 0 && char.IsDigit(name[start - 1]) && name[start - 1] < 128) {
                start--;
            }
            if (start == name.Length) {
                return false;
            }

            string digits = name.Substring(start);
            if (!long.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out long number)) {
                return false;
            }

            long next = number + displacement;
            if (next < 0) {
                return false;
            }

            string text = next.ToString(CultureInfo.InvariantCulture);
            if (digits.Length > 1 && digits[0] == '0') {
                text = text.PadLeft(digits.Length, '0');
            }
            result = name.Substring(0, start) + text;
            return true;
        }

        /// <summary>
        /// The name with each character that a file or folder name cannot hold replaced.
        /// </summary>
        public static string ReplaceInvalidChar(this string name, char replacement = '_') {
            if (string.IsNullOrEmpty(name)) {
                return name;
            }
            foreach (char c in Path.GetInvalidFileNameChars()) {
                name = name.Replace(c, replacement);
            }
            return name;
        }

        /// <summary>
        /// True when the name holds no character that a file or folder name cannot hold.
        /// </summary>
        public static bool CheckInvalidChar(string name) {
            return string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
    }
}
