namespace Melvovex.Calc {

    public enum Calculation
    {
        ROUND,
        FLOAT
    }

    public enum Rounding
    {
        DOWN,
        TDTU,
        FDFU,
        UP
    }

    public enum Second
    {
        S1,
        S5,
        S10
    }

    /// <summary>
    /// Values follow declaration order: D0 through D9 are 0 to 9, FLOAT is 10.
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
        FLOAT
    }

    public enum VerticalOffset
    {
        T0,
        H0
    }
}
