namespace Melvovex.TotalStation.Calc.Resection.Unknowns
{
    /// <summary>
    /// A parameter of the adjustment. Value holds the start value and, after each iteration, the
    /// improved estimate; a fixed unknown keeps its value and gets no column in the design matrix.
    /// </summary>
    internal abstract class Unknown
    {
        public UnknownKey Key { get; }
        public double Value { get; set; } = double.NaN;
        public bool IsFixed { get; set; }

        /// <summary>
        /// Column of this unknown in the design matrix, assigned by the adjustment.
        /// </summary>
        public int ArrayPosition { get; set; } = -1;

        protected Unknown(string name)
        {
            Key = new UnknownKey(name);
        }
    }

    /// <summary>Northing (X) of the set-up.</summary>
    internal sealed class Unknown_North : Unknown
    {
        public Unknown_North() : base("North") { }
    }

    /// <summary>Easting (Y) of the set-up.</summary>
    internal sealed class Unknown_East : Unknown
    {
        public Unknown_East() : base("East") { }
    }

    /// <summary>Height (Z) of the set-up ground mark.</summary>
    internal sealed class Unknown_Elevation : Unknown
    {
        public Unknown_Elevation() : base("Elevation") { }
    }

    /// <summary>Scale between measured horizontal distances and grid distances.</summary>
    internal sealed class Unknown_HorizontalScale : Unknown
    {
        public Unknown_HorizontalScale() : base("HorizontalScale") { }
    }

    /// <summary>Bearing of the zero of the horizontal circle.</summary>
    internal sealed class Unknown_Orientation : Unknown
    {
        public Unknown_Orientation() : base("Orientation") { }
    }
}
