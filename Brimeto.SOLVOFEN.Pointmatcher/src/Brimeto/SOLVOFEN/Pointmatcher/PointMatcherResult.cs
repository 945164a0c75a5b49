/*
 * Public outcome codes for setting points and matching, mapped from the native codes.
 */
namespace Brimeto.SOLVOFEN.Pointmatcher
{
	public enum PointMatcherResult
	{
		OK,
		LessThan3Points,
		DuplicatePoints,
		Line,
		Square,
		Rectangle,
		DuplicateGeometry,
		NotFound,
		SmallDistances,
		AssignmentFailure,
		NoResult
	}
}
