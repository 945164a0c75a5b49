/*
 * Shared double constants; Xyz constructors use Empty for coordinates they are not given.
 */
namespace Melvovex {
    public static class Constant {
        public const double Empty = 1.0E-37;
        public const double InfiniteAngle = 1.0E+32;
    }
}
