/// <summary>
/// Native-side log severity and result codes, which PointMatcher and LogListenerHandler translate
/// into the public enums.
/// </summary>
public enum LogTypeProxy
{
    LogType_Error,
    LogType_Warning,
    LogType_Info,
}

public enum PointMatcherResultProxy
{
	PMR_OK,
	PMR_LessThan3Points,
	PMR_DuplicatePoints,
	PMR_Line,
	PMR_Square,
	PMR_Rectangle,
	PMR_DuplicateGeometry,
	PMR_NotFound,
	PMR_SmallDistances,
	PMR_AssignmentFailure,
	PMR_RequestUserInput,
	PMR_NoResult
}
