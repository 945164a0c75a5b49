/*
 * Describes a protocol version as a tag-plus-number VersionTagAttribute, a display name, an
 * assembly file name and a list of referenced version tags. Equality requires tag, number, name
 * and file to match, while IsCompatibleWith compares only tag and number.
 * TryParseStringToVersionTag turns strings such as "ABC12" into a tag of "ABC" and a number of 12.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Brimeto.Types;

namespace Brimeto.Xnp.Common.HelpClasses
{
  public class ProtocolDescriptor
  {
    public string Name { get; private set; }
    public string AssemblyFileName { get; private set; }

    public VersionTagAttribute VersionTag { get; private set; }
    public List<ReferenceVersionTagAttribute> ReferenceVersionTags { get; set; }

    /// <summary>
    /// Builds a tag-only descriptor with an empty name and file name, so it is compatible with, but
    /// not equal to, a loaded assembly that has the same tag.
    /// </summary>
    public ProtocolDescriptor(string tag, int number)
    {
      Name = "";
      AssemblyFileName = "";
      VersionTag = new VersionTagAttribute(tag, number);
      ReferenceVersionTags = new List<ReferenceVersionTagAttribute>();
    }

    public ProtocolDescriptor(string name, string assemblyFileName)
    {
      Name = name;
      AssemblyFileName = assemblyFileName;
      VersionTag = new VersionTagAttribute("", 0);
      ReferenceVersionTags = new List<ReferenceVersionTagAttribute>();
    }

    public ProtocolDescriptor(string name, string assemblyFileName, VersionTagAttribute versionTag)
    {
      Name = name;
      AssemblyFileName = assemblyFileName;
      VersionTag = versionTag;
      ReferenceVersionTags = new List<ReferenceVersionTagAttribute>();
    }

    public ProtocolDescriptor(string name, string assemblyFileName, VersionTagAttribute versionTag, List<ReferenceVersionTagAttribute> referenceVersionTags)
    {
      Name = name;
      AssemblyFileName = assemblyFileName;
      VersionTag = versionTag;
      ReferenceVersionTags = referenceVersionTags;
    }

    public override string ToString()
    {
      string refString = string.Empty;
      // Each reference is written as its tag plus a three-digit number. Tag ("ABC", 7), name "N"
      // and references R3 and R12 give "ABC007 [N ref: R003, R012]".
      foreach(ReferenceVersionTagAttribute tag in ReferenceVersionTags)
      {
        if(refString.Length > 0)
        {
          refString += ", ";
        }
        refString += string.Format("{0}{1:000}", tag.Tag, tag.Number);
      }

      if (!string.IsNullOrEmpty(refString))
      {
        return string.Format("{0}{1:000} [{2} ref: {3}]", VersionTag.Tag, VersionTag.Number, Name, refString);
      }

      return string.Format("{0}{1:000} [{2}]", VersionTag.Tag, VersionTag.Number, Name);
    }

    public override int GetHashCode()
    {
      // Returning only the number keeps hashing consistent with Equals, since equal descriptors
      // always share a number.
      return VersionTag.Number;
    }

    public override bool Equals(object obj)
    {
      ProtocolDescriptor other = obj as ProtocolDescriptor;
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;

      if (VersionTag.Tag.Equals(other.VersionTag.Tag))
      {
        if (VersionTag.Number.Equals(other.VersionTag.Number) &&
            Name.Equals(other.Name))
          return AssemblyFileName.Equals(other.AssemblyFileName);
      }
      return false;
    }

    /// <summary>
    /// Name and file are ignored, so an instrument-reported descriptor can match one built from a
    /// local assembly.
    /// </summary>
    public bool IsCompatibleWith(ProtocolDescriptor other)
    {
      if (other == null)
        return false;
      if (ReferenceEquals(this, other))
        return true;

      if (VersionTag.Tag.Equals(other.VersionTag.Tag))
        return VersionTag.Number.Equals(other.VersionTag.Number);
      return false;
    }

    public static bool TryParseStringToVersionTag(string versionString, out VersionTagAttribute versionTagAttribute)
    {
      versionTagAttribute = null;
      if (string.IsNullOrEmpty(versionString))
        return false;
      // The pattern is not anchored, so "x-ABC12-" still parses. Exactly one letters-then-digits
      // run is required, though: "A1B2" has two and fails, and digits too long for an int fail in
      // int.TryParse.
      Regex regex = new Regex(@"(?<tag>[a-zA-Z]+)(?<ver>\d+)", RegexOptions.IgnoreCase);
      MatchCollection regexResult = regex.Matches(versionString);

      if (regexResult.Count != 1)
        return false;
      string tag = (regexResult[0].Groups["tag"].Value);
      int version;
      if (!int.TryParse(regexResult[0].Groups["ver"].Value, out version))
        return false;
      versionTagAttribute = new VersionTagAttribute(tag, version);
      return true;
    }
  }
}
