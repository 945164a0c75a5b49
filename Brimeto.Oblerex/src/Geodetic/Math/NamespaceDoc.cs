using System;

namespace Brimeto.Geodetic.Math
{
    /// <summary>
    /// The namespace for the set of math classes used by GeoDetic components.  For general math classes, see
    /// System.Math.
    /// </summary>
    public class NamespaceDoc
    {
    }
}
