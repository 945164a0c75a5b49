/*
 * Interface giving read access to three double values: Ha, Va, Sd.
 */
namespace Melvovex.Calc {
    public interface IAvd {
        double Ha { get; }
        double Va { get; }
        double Sd { get; }
    }
}
