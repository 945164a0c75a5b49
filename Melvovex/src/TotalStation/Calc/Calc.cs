namespace Melvovex.TotalStation.Calc {
    internal static class tsConstant {
        public const double Re = 6370000.0;
    }

    /// <summary>
    /// Unknown is 0, so a default-initialized value reads as Unknown.
    /// </summary>
    public enum StakeoutDirection {
        Unknown,
        Right,
        Left,
        Front,
        Back,
        Up,
        Down
    }

    // Centering
    public enum CenteringLineDirection {
        None,
        Left,
        Right
    };

    public enum StakeoutView
    {
        ToPrism,
        ToInstrument,
        Behind = ToInstrument,
        Radial = ToPrism,
    }

    // Pairwise
    /// <summary>
    /// The names after Error4 stand for the same values: Error1 too few backsight sets, Error2
    /// an observation broken off, Error3 a backsight set missing, Error4 a collimation set missing.
    /// </summary>
    public enum PairwiseStatus {
        Normal,
        Error1,
        Error2,
        Error3,
        Error4,
        Ok = Normal,
        LackOfBacksightObservation = Error1,
        InterruptedObservation = Error2,
        BadBacksightObservation = Error3,
        BadCollimationObservation = Error4
    };

    // Pairwise
    public enum PairwiseCount {
        /// <summary>
        /// Order is not r-then-L throughout: Type_1r is 0, Type_2L is 2, Type_2r is 3.
        /// </summary>
        Type_1r,
        Type_1L,
        Type_2L,
        Type_2r,
        Type_3r,
        Type_3L,
    };

    // Cornering
    public enum CorneringOffsetBasePoint {
        Point1,
        Point2
    };
}
