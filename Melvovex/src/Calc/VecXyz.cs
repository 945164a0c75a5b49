/*
 * Stores two points, each rounded with RndUtil.Coordinate's defaults when constructed.
 */
namespace Melvovex.Calc
{
    public class VecXyz
    {
	    public Xyz Begin { get; set;  }

	    public Xyz End { get; set; }

	    public VecXyz(Xyz begin, Xyz end)
	    {
		    Begin = RndUtil.Coordinate(begin);
		    End = RndUtil.Coordinate(end);
	    }
    }
}
