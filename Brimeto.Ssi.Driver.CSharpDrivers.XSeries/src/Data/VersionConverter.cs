/*
 * JSON converter for System.Version that writes Version.ToString() and reads a string after
 * dropping its first character, alongside a simple package id and version pair.
 */
using System;
using Newtonsoft.Json;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data
{
  public class VersionConverter : JsonConverter<Version>
  {
    public override void WriteJson(JsonWriter writer, Version value, JsonSerializer serializer)
    {
      writer.WriteValue(value.ToString());
    }

    public override Version ReadJson(JsonReader reader, Type objectType, Version existingValue, bool hasExistingValue, JsonSerializer serializer)
    {
      var str = (string)reader.Value;
      // Keeps everything after the first character, e.g. "v1.2.3" becomes "1.2.3" before it
      // reaches the Version constructor.
      str = str.Substring(1, str.Length - 1);
      return new Version(str);
    }
  }

  public class NuGetPackage
  {
    public string PackageId { get; set; }

    public Version Version { get; set; }
  }
}
