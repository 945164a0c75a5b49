/*
 * Six comparison kinds; Eq, Equal and EqualTo are aliases of EQ.
 */
namespace Melvovex.Database {
    public enum Comparison
    {
        EQ,
        NE,
        GT,
        GE,
        LT,
        LE,
        Eq = EQ, Equal = EQ, EqualTo = EQ,
    }
}
