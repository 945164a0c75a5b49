// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.TotalStation.Observations / .Search / .TargetAiming,
// Brimeto.Ssi.Interfaces.SensorProperties, Brimeto.Ssi.Interfaces): measuring, tracking, searching and the sensor's
// properties.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.Observations
{
    public enum MeasurementType
    {
        Distance,
        Slope,
    }

    public enum MeasurementState
    {
        Ready,
        Measuring,
        Maintained,
        NotMaintained,
    }

    public enum MeasurementParameterType
    {
        DistancePrecision,
    }

    public enum TrackingMode
    {
        Standard,
        MarkerMode,
    }

    public enum TrackingState
    {
        Measuring,
        StaticMeasuring,
        InTolerance,
        OutsideTolerance,
    }

    public interface IAngleObservation : IObservation
    {
        HaVaAngles Angles { get; }
    }

    public interface IDistanceObservation : IObservation
    {
        double SlopeDistance { get; }
    }

    public interface IDistancePrecisionObservation : IObservation
    {
        double SlopeDistancePrecision { get; }
    }

    public interface IMeasurementParameter
    {
        MeasurementParameterType Type { get; }
    }

    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
        double StandardDeviation { get; set; }
    }

    /// <summary>What to measure, and how.</summary>
    public class MeasurementSettings
    {
        public MeasurementSettings(MeasurementType measurementType, IEnumerable<IMeasurementParameter> parameters)
        {
            MeasurementType = measurementType;
            Parameters = new List<IMeasurementParameter>(parameters ?? new IMeasurementParameter[0]);
        }

        public MeasurementType MeasurementType { get; }

        public IEnumerable<IMeasurementParameter> Parameters { get; }
    }

    public class MeasurementStateChangedEventArgs : EventArgs
    {
        public MeasurementStateChangedEventArgs(MeasurementState measurementState)
        {
            MeasurementState = measurementState;
        }

        public MeasurementState MeasurementState { get; }
    }

    public class InvalidMeasurementException : SsiException
    {
        public InvalidMeasurementException(string message) : base(message) { }
    }

    public interface ISsiMeasurement : ISsiInterface
    {
        MeasurementState MeasurementState { get; }

        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        bool IsSupported(MeasurementType measurementType, MeasurementParameterType parameterType);

        IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType parameterType);

        IAsyncResult BeginMeasure(MeasurementSettings settings, AsyncCallback callback, object state = null);

        IObservationContainer EndMeasure(IAsyncResult asyncResult);

        void CancelMeasure();
    }

    public class TrackingStateChangedEventArgs : EventArgs
    {
        public TrackingStateChangedEventArgs(TrackingState trackingState)
        {
            TrackingState = trackingState;
        }

        public TrackingState TrackingState { get; }
    }

    public class TrackingObservationsEventArgs : EventArgs
    {
        private readonly IObservationContainer _observations;

        public TrackingObservationsEventArgs(IObservationContainer observations)
        {
            _observations = observations;
        }

        public IObservationContainer GetMeasurement()
        {
            return _observations;
        }
    }

    public interface ISsiTracking : ISsiInterface
    {
        event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;

        void StartTracking(TrackingMode mode);

        void StopTracking();
    }
}

namespace Brimeto.Ssi.Interfaces.TotalStation.Search
{
    public enum SearchState
    {
        Idle,
        Searching,
    }

    public enum SearchParameterType
    {
        RelativeAngles,
    }

    public interface ISearchParameter
    {
        SearchParameterType Type { get; }
    }

    /// <summary>Search around the current direction, within the given angles.</summary>
    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
        double HorizontalAngle { get; set; }

        double HorizontalAngleMinimum { get; }

        double HorizontalAngleMaximum { get; }

        double VerticalAngle { get; set; }

        double VerticalAngleMinimum { get; }

        double VerticalAngleMaximum { get; }
    }

    public class SearchStateChangedEventArgs : EventArgs
    {
        public SearchStateChangedEventArgs(SearchState searchState)
        {
            SearchState = searchState;
        }

        public SearchState SearchState { get; }
    }

    public interface ISsiSearch : ISsiInterface
    {
        SearchState SearchState { get; }

        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        ISearchParameter CreateParameter(SearchParameterType parameterType);

        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state);

        void EndSearch(IAsyncResult asyncResult);

        void CancelSearch();
    }
}

namespace Brimeto.Ssi.Interfaces.TotalStation.TargetAiming
{
    public enum TargetAimingParameterType
    {
        LostTargetFollowTime,
    }

    public interface ITargetAimingParameter
    {
        TargetAimingParameterType Type { get; }
    }

    public interface ITargetAimingParameterLostTargetFollowTime : ITargetAimingParameter
    {
        /// <summary>Seconds the instrument keeps following a lost target.</summary>
        double LostTargetFollowTime { get; set; }
    }

    public interface ISsiTargetAimingBeta : ISsiInterface
    {
        ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

        void SetTargetAimingParameter(ITargetAimingParameter parameter);
    }
}

namespace Brimeto.Ssi.Interfaces.SensorProperties
{
    public enum SensorPropertyType
    {
        Name,
        Model,
        SerialNumber,
        Firmware,
    }

    public interface ISensorProperty
    {
        SensorPropertyType Type { get; }
    }

    public interface ISensorNameProperty : ISensorProperty
    {
        string Value { get; }
    }

    public interface ISensorModelProperty : ISensorProperty
    {
        string Value { get; }
    }

    public interface ISensorSerialNumberProperty : ISensorProperty
    {
        string Value { get; }
    }

    public interface ISensorFirmwareProperty : ISensorProperty
    {
        string Value { get; }
    }

    public interface ISsiSensorProperties : ISsiInterface
    {
        IEnumerable<SensorPropertyType> ListSupportedProperties();

        bool HasProperty(SensorPropertyType type);

        ISensorProperty GetProperty(SensorPropertyType type);
    }
}

namespace Brimeto.Ssi.Interfaces
{
    /// <summary>The temperature the sensor measures, in degrees Celsius.</summary>
    public interface ISsiTemperature : ISsiInterface
    {
        double GetTemperature();
    }

    /// <summary>The air pressure the sensor measures, in hectopascals.</summary>
    public interface ISsiPressure : ISsiInterface
    {
        double GetPressure();
    }
}
