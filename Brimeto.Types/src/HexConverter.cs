using System;
using System.IO;
using System.Text;

namespace Brimeto.Types
{
  /// <summary>
  /// HexConverter provides extension methods for strings and bytes.
  /// It can convert between both.
  /// </summary>
  public class HexConverter
  {
    /// <summary>
    /// Blocks internal instantiation
    /// </summary>
    private HexConverter() { }

    /// <summary>
    /// Gets if a given string contains hex values
    /// </summary>
    /// <param name="val">the string to parse</param>
    /// <returns>true if the string is a hex string</returns>
    public static bool IsHexString(string val)
    {
      // Throws NullReferenceException on null. Only the prefix is checked, not whether hex digits
      // follow.
      return val.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase);
    }


    #region ToString

    /// <summary>
    /// Converts a byte array into a string value in hex.
    /// This string value always contains the entire array.
    /// </summary>
    /// <param name="bytes">the byte array</param>
    /// <returns>a space separated list of bytes with "0x" prefix</returns>
    public static string ToString(byte[] bytes)
    {
      return ToString(bytes, " ", "0x");
    }

    /// <summary>
    /// Converts a byte array into a string value in hex.
    /// This string value uses the provided index and count
    /// 
    /// </summary>
    /// <param name="bytes">the byte array</param>
    /// <param name="index">the start index</param>
    /// <param name="count">the number of bytes</param>
    /// <returns>a space separated list of bytes without prefix</returns>
    public static string ToString(byte[] bytes, int index, int count)
    {
      return ToString(bytes, " ", string.Empty, index, count);
    }

    /// <summary>
    /// Converts a byte array into a string value in hex.
    /// This string value always contains the entire array.
    /// </summary>
    /// <param name="bytes">the byte array</param>
    /// <param name="separator">the separator e.g. ' '</param>
    /// <param name="prefix">the prefix e.g. '0x'</param>
    /// <returns>the separated string with the given prefix</returns>
    public static string ToString(byte[] bytes, string separator, string prefix)
    {
      if (bytes == null) return string.Empty;
      return ToString(bytes, separator, prefix, 0, bytes.Length);
    }

    /// <summary>
    /// Converts a byte array into a string value in hex.
    /// This string value uses the provided index and count
    /// </summary>
    /// <param name="bytes">the byte array</param>
    /// <param name="separator">the separator e.g. ' '</param>
    /// <param name="prefix">the prefix e.g. '0x'</param>
    /// <param name="index">the start index</param>
    /// <param name="count">the number of bytes</param>
    /// <returns>the separated string with the given prefix</returns>
    public static string ToString(byte[] bytes, string separator, string prefix, int index, int count)
    {
      if (bytes == null || bytes.Length == 0) return string.Empty;
      // If the range runs past the end, count is set to the whole length, and the loop below
      // clamps at the array end.
      if (index + count > bytes.Length) count = bytes.Length;
      // Only a capacity hint. For 3 bytes with a "0x" prefix and a " " separator it is 3*4 + 1*2 =
      // 14.
      int capacity = count * (2 + prefix.Length) + separator.Length * (count-1);
      var retval = new StringBuilder(capacity);
      for (int i = 0, j = index; i < count && j < bytes.Length; i++, j++)
      {
        byte b = bytes[j];
        if (retval.Length > 0) retval.Append(separator);
        // Output is lowercase, for example 0x0a.
        retval.Append(prefix + b.ToString("x2"));
      }
      return retval.ToString();
    }

    /// <summary>
    /// Converts a byte stream into a string value in hex.
    /// This string value always contains the entire stream.
    /// </summary>
    /// <param name="stream">the byte stream</param>
    /// <returns>the space separated string without prefix</returns>
    public static string ToString(Stream stream)
    {
      if (stream == null || stream.Length == 0) return string.Empty;
      // Lengths beyond int.MaxValue overflow this cast.
      return ToString(stream, " ", string.Empty, 0, (int)stream.Length);
    }

    /// <summary>
    /// Converts a byte stream into a string value in hex.
    /// This string value uses the provided index and count
    /// </summary>
    /// <param name="stream">the byte stream</param>
    /// <param name="separator">the separator e.g. ' '</param>
    /// <param name="prefix">the prefix e.g. '0x'</param>
    /// <param name="index">the start index</param>
    /// <param name="count">the number of bytes</param>
    /// <returns>the separated string with the given prefix</returns>
    public static string ToString(Stream stream, string separator, string prefix, int index, int count)
    {
      if (stream == null || stream.Length == 0) return string.Empty;
      var retval = new StringBuilder();
      var pos = stream.Position;
      // Requires a seekable stream. A failure here is not caught and leaves the loop early.
      stream.Seek(index, SeekOrigin.Begin);
      for (int i = 0; i < count; i++)
      {
        try
        {
          int c = stream.ReadByte();
          if (c == -1) break;
          if (retval.Length > 0) retval.Append(separator);
          retval.Append(prefix + c.ToString("x2"));
        }
        catch (Exception)
        {
          break;
        }
      }
      // don't restore the position because the stream can be huge!
      return retval.ToString();

    }
    #endregion ToString

    #region GetBytes

    /// <summary>
    /// Gets the bytes from a hex string.
    /// This string can have all seperators and prefixes.
    /// </summary>
    /// <param name="input">the hex string</param>
    /// <returns>the byte array with all parsed values</returns>
    public static byte[] GetBytes(string input)
    {
      // Splitting on "0x" and separators leaves the bare digit groups. Behaviour on empty pieces
      // depends on StringHelper.Split.
      string[] bytes = StringHelper.Split(input, new string[] { " ", "0x", ",", "-", "_" });
      if (bytes != null && bytes.Length > 0)
      {
        // A first piece longer than 2 chars is read as continuous hex digits. Only that first
        // piece is used, without its prefix. An odd trailing char is dropped.
        if (bytes[0].Length > 2)
        {
          // we have a straight string with no sperators
          int count = bytes[0].Length / 2;
          byte[] retval = new byte[count];
          for (int i = 0; i < count; i++)
          {
            string hex = bytes[0].Substring(i * 2, 2);
            retval[i] = System.Convert.ToByte(hex, 16);
          }
          return retval;
        }
        else
        {
          byte[] retval = new byte[bytes.Length];
          for (int i = 0; i < bytes.Length; i++)
          {
            // Each piece must be one or two hex digits, or Convert.ToByte throws FormatException.
            retval[i] = System.Convert.ToByte(bytes[i], 16);
          }
          return retval;
        }
      }
      return null;
    }
    #endregion
  }
}
