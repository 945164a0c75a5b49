namespace Melvovex.Calc {

    public enum Calculation
    {
        ROUND,
        FLOAT
    }

    /// <summary>
    /// The names after UP stand for the same values: DOWN cuts off, TDTU rounds to steps of 5
    /// (two drop, three up), FDFU rounds half up (four drop, five up), UP rounds any fraction up.
    /// </summary>
    public enum Rounding
    {
        DOWN,
        TDTU,
        FDFU,
        UP,
        Down = DOWN, RoundDown = DOWN,
        Round5 = TDTU,
        HALFUP = FDFU, RoundOff = FDFU, Off = FDFU,
        RoundUp = UP
    }

    public enum Second
    {
        S1,
        S5,
        S10
    }

    /// <summary>
    /// Values follow declaration order: D0 through D9 are 0 to 9, FLOAT is 10. The names after
    /// FLOAT stand for the same values (the number of decimals; Digit10 is FLOAT).
    /// </summary>
    public enum Digit
    {
        D0,
        D1,
        D2,
        D3,
        D4,
        D5,
        D6,
        D7,
        D8,
        D9,
        FLOAT,
        Digit0 = D0, Digit1 = D1, Digit2 = D2, Digit3 = D3, Digit4 = D4,
        Digit5 = D5, Digit6 = D6, Digit7 = D7, Digit8 = D8, Digit9 = D9, Digit10 = FLOAT,
        One = D1, Two = D2, Four = D4, Eight = D8, Nine = D9,
        Hundredths = D2, DIGIT_3 = D3
    }

    /// <summary>
    /// T0: zenith angles (0 straight up, level reads 90°); H0: angles from the level (level reads
    /// 0). The names after H0 stand for the same values.
    /// </summary>
    public enum VerticalOffset
    {
        T0,
        H0,
        ZENITH = T0, ZenithZero = T0,
        HorizAt90 = H0, Center = H0
    }
}
