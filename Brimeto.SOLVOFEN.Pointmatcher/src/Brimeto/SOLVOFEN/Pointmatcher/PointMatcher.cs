/*
 * Public entry point for point matching. Measured and control point sets are collected into native
 * vectors and handed to the proxy, and MatchPoints then runs the match and returns matched
 * indices. Every native result code is translated to PointMatcherResult through a lookup filled in
 * the constructor. Native log messages reach the caller's ILogListener through LogListenerHandler,
 * which also translates the severity.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.SOLVOFEN.Pointmatcher
{
    public class PointMatcher
    {
        private readonly PointMatcherProxy _pointMatcherProxy;
        private LogListenerHandler _logListenerHandler;
        /// <summary>
        /// Maps by member rather than by integer cast. The proxy enum has an extra
        /// PMR_RequestUserInput member, so PMR_NoResult is 11 while NoResult is 10.
        /// </summary>
        private readonly Dictionary<PointMatcherResultProxy, PointMatcherResult> _resultMapping = new Dictionary<PointMatcherResultProxy, PointMatcherResult>();
        
        public PointMatcher()
        {
            _pointMatcherProxy = new PointMatcherProxy();
            _resultMapping.Add(PointMatcherResultProxy.PMR_AssignmentFailure, PointMatcherResult.AssignmentFailure);
            _resultMapping.Add(PointMatcherResultProxy.PMR_DuplicateGeometry, PointMatcherResult.DuplicateGeometry);
            _resultMapping.Add(PointMatcherResultProxy.PMR_DuplicatePoints, PointMatcherResult.DuplicatePoints);
            _resultMapping.Add(PointMatcherResultProxy.PMR_LessThan3Points, PointMatcherResult.LessThan3Points);
            _resultMapping.Add(PointMatcherResultProxy.PMR_Line, PointMatcherResult.Line);
            _resultMapping.Add(PointMatcherResultProxy.PMR_NoResult, PointMatcherResult.NoResult);
            _resultMapping.Add(PointMatcherResultProxy.PMR_NotFound, PointMatcherResult.NotFound);
            _resultMapping.Add(PointMatcherResultProxy.PMR_OK, PointMatcherResult.OK);
            _resultMapping.Add(PointMatcherResultProxy.PMR_Rectangle, PointMatcherResult.Rectangle);
            _resultMapping.Add(PointMatcherResultProxy.PMR_SmallDistances, PointMatcherResult.SmallDistances);
            _resultMapping.Add(PointMatcherResultProxy.PMR_Square, PointMatcherResult.Square);
        }

        public PointMatcherResult SetMeasuredPoints(IEnumerable<CartesianCoordinates> points)
        {
            var cartesianCoordinatesVector = new CartesianCoordinatesVector();
            // A null sequence or a null element throws NullReferenceException before anything
            // reaches the native side.
            foreach (var point in points)
            {
                cartesianCoordinatesVector.Add(point._cartesianCoordinatesProxy);
            }
            var result = _pointMatcherProxy.SetMeasuredPoints(cartesianCoordinatesVector);

            // A code with no entry in the lookup throws KeyNotFoundException instead of returning
            // a result.
            return _resultMapping[result];
        }

        /// <summary>
        /// Same steps as SetMeasuredPoints, but sent to the control-point setter.
        /// </summary>
        public PointMatcherResult SetControlPoints(IEnumerable<CartesianCoordinates> points)
        {
            var cartesianCoordinatesVector = new CartesianCoordinatesVector();
            foreach (var point in points)
            {
                cartesianCoordinatesVector.Add(point._cartesianCoordinatesProxy);
            }
            var result = _pointMatcherProxy.SetControlPoints(cartesianCoordinatesVector);

            return _resultMapping[result];
        }

        /// <summary>
        /// mode3D and distancePrecision go unchanged to the native matcher. The vector it fills is
        /// turned into a new List, so matchedIndices is assigned whatever the result code is.
        /// </summary>
        public PointMatcherResult MatchPoints(bool mode3D, double distancePrecision, out List<int> matchedIndices)
        {
            var indices = new intVector();
            var result = _pointMatcherProxy.doPointMatching(mode3D, distancePrecision, indices);
            matchedIndices = indices.ToList();
            return _resultMapping[result];
        }

        /// <summary>
        /// A new handler wraps the listener on every call and is kept by this instance and the native side.
        /// </summary>
        public void SetLogListener(ILogListener listener)
        {
            var logListener = new LogListenerHandler(listener);
            // The field is not read anywhere else; it keeps the newest handler reachable from
            // managed code while this matcher lives, replacing any earlier one.
            _logListenerHandler = logListener;
            _pointMatcherProxy.setLogListener(logListener);
        }
    }

    /// <summary>
    /// Native log callbacks arrive through the OnLog override and are forwarded to the wrapped
    /// listener with the severity translated.
    /// </summary>
    internal class LogListenerHandler : LogListenerProxy
    {
        private readonly ILogListener _listener;

        public LogListenerHandler(ILogListener listener)
        {
            // A null listener is not checked here and fails with NullReferenceException on the
            // first callback.
            _listener = listener;
        }

        public override void OnLog(LogTypeProxy type, string message)
        {
            _listener.OnLog(Map(type), message);
        }

        private static LogType Map(LogTypeProxy type)
        {
            switch (type)
            {
                case LogTypeProxy.LogType_Error:
                    return LogType.Error;
                case LogTypeProxy.LogType_Warning:
                    return LogType.Warning;
                case LogTypeProxy.LogType_Info:
                    return LogType.Info;
                default:
                    // Any severity outside the three known values throws instead of being passed
                    // on.
                    throw new ArgumentOutOfRangeException("type");
            }
        }
    }
}
