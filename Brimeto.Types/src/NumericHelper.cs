namespace Brimeto.Types
{
  using System;
  using System.Globalization;

  /// <summary>
  /// NumericHelper provides helper methods for numeric operations
  /// </summary>
  public class NumericHelper
  {

    /// <summary>
    /// Trys to get a number from a given string
    /// </summary>
    /// <param name="val">the string</param>
    /// <param name="outValue">the number</param>
    /// <returns>true for success, false for failure</returns>
    public static bool TryReadValue(string val, ref int outValue)
    {
      // TrimStart removes any mix of the listed leading chars. For example, "= '0x1F" becomes
      // "0x1F" and then 31.
      if (string.IsNullOrEmpty(val)) return false;
      var style = System.Globalization.NumberStyles.Any;
      var trimmed = val.TrimStart(new char[] { ';', ' ', '=', '\'', '\"' });
      if (trimmed.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
      {
        trimmed = trimmed.Remove(0, 2);
        // HexNumber does not allow a sign, so "0x-1" fails. Values such as "0xFFFFFFFF" parse to
        // -1.
        style = System.Globalization.NumberStyles.HexNumber;
      }
      try
      {
        // NumberStyles.Any uses the current culture, so "1,000" can read as 1000. On failure
        // outValue is left unchanged.
        outValue = int.Parse(trimmed, style);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }
  }
}
