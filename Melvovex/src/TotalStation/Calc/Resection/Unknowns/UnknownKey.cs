using System;

namespace Melvovex.TotalStation.Calc.Resection.Unknowns
{
    /// <summary>
    /// Identifies an unknown parameter of the adjustment. Observations that hold unknowns with
    /// equal keys share one parameter; keys sort by name, which fixes the column order of the
    /// normal equations.
    /// </summary>
    internal sealed class UnknownKey : IComparable<UnknownKey>, IComparable
    {
        public string Name { get; }

        public UnknownKey(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public int CompareTo(UnknownKey other)
        {
            if (other is null)
            {
                return 1;
            }
            return string.CompareOrdinal(Name, other.Name);
        }

        public int CompareTo(object obj)
        {
            if (!(obj is UnknownKey key))
            {
                throw new ArgumentException("obj is not of type UnknownKey");
            }
            return CompareTo(key);
        }

        public override bool Equals(object obj)
        {
            return obj is UnknownKey key && string.Equals(Name, key.Name, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
