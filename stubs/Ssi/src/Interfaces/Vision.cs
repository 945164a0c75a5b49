// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Vision*): the cameras of a sensor, their features
// (video, image, panorama, focus), capture parameters, captured images and their properties.
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.Interfaces.Vision
{
    /// <summary>The interface types of the vision features.</summary>
    public static class InterfaceTypeVision
    {
        public const InterfaceType Vision = InterfaceType.Vision;
    }

    public interface ISsiVision : ISsiInterface
    {
        IEnumerable<CameraInformation> ListAvailableCameras();

        bool HasCamera(CameraInformation cameraInformation);

        ICamera GetCamera(CameraInformation cameraInformation);

        Stream DecodeH264Frame(byte[] h264buffer, int width, int height);
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>Which camera of the sensor.</summary>
    public enum CameraInformation
    {
        Unknown,
        Default,
        CameraSensor,
        Main,
        Primary,
        Telescope,
        TotalStation,
        LaserTracker,
        Rear,
        Remote,
        Plummet,
        PlummetCamera,
        Low,
        Middle,
        Huge,
        WideAngle,
        Telephoto,
        Sighting,
        DIRECT,
        POINTCAM,
    }

    public enum CameraFeatureType
    {
        Video,
        Image,
        Panoramic,
        Focus,
    }

    /// <summary>A feature of a camera.</summary>
    public interface ICameraFeature
    {
        CameraFeatureType FeatureType { get; }
    }

    /// <summary>A camera of the sensor.</summary>
    public interface ICamera
    {
        CameraInformation CameraInformation { get; }

        IEnumerable<CameraFeatureType> ListSupportedFeatures();

        bool HasFeature(CameraFeatureType featureType);

        T GetFeature<T>(CameraFeatureType featureType) where T : class, ICameraFeature;
    }

    /// <summary>A camera feature that takes capture parameters.</summary>
    public interface ICameraFeatureCaptureParameters : ICameraFeature
    {
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        bool IsSupported(CaptureParameterType captureParameterType);

        ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType);
    }

    public interface ICameraFeatureVideo : ICameraFeatureCaptureParameters
    {
        StreamingState VideoStreamingState { get; }

        event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> parameters, AsyncCallback callback, object state);

        void EndStartVideo(IAsyncResult asyncResult);

        IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> parameters, AsyncCallback callback, object state);

        void EndChangeVideo(IAsyncResult asyncResult);

        IAsyncResult BeginStopVideo(AsyncCallback callback, object state);

        void EndStopVideo(IAsyncResult asyncResult);
    }

    public interface ICameraFeatureImage : ICameraFeatureCaptureParameters
    {
        IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> parameters, AsyncCallback callback, object state);

        ICapture EndCaptureImage(IAsyncResult asyncResult);
    }

    public interface ICameraFeaturePanorama : ICameraFeatureCaptureParameters
    {
        PanoramaState State { get; }

        event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> parameters);

        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> parameters, AsyncCallback callback, object state);

        void EndStartPanorama(IAsyncResult asyncResult);

        void StopPanorama();
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Focus
{
    using Brimeto.Ssi.Interfaces.Vision.Camera;

    public enum FocusMode
    {
        Auto,
        AUTOFOCUS = Auto,
        Automatic = Auto,
        Manual,
        MANUAL = Manual,
        Stepper,
    }

    public interface ICameraFeatureFocus : ICameraFeature
    {
        FocusMode FocusMode { get; set; }

        /// <summary>Focuses on the given distance in metres.</summary>
        void FocusToDistance(double distance);

        double GetCurrentFocusDistance();

        /// <summary>Sets the focus motor to the given step.</summary>
        void SetFocus(int stepper);

        int GetFocus();
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    using Brimeto.Ssi.Interfaces.Utilities.Frame;
    using Brimeto.Ssi.Interfaces.Utilities.Types;

    public enum CaptureParameterType
    {
        HDR,
        Mosaic,
        WhiteBalance,
        Brightness,
        Sharpness,
        DigitalZoom,
        Quality,
        VideoResolution,
        Frame,
        PanoramaOverlap,
        ExposureMode,
    }

    /// <summary>Capture parameters every capture takes; cast to CaptureParameterType.</summary>
    public enum CaptureParameterTypeCommon
    {
        WhiteBalance = CaptureParameterType.WhiteBalance,
        Brightness = CaptureParameterType.Brightness,
        Sharpness = CaptureParameterType.Sharpness,
    }

    /// <summary>Capture parameters of a camera; cast to CaptureParameterType.</summary>
    public enum CaptureParameterTypeCamera
    {
        DigitalZoom = CaptureParameterType.DigitalZoom,
    }

    /// <summary>Capture parameters of a video; cast to CaptureParameterType.</summary>
    public enum CaptureParameterTypeVideo
    {
        Quality = CaptureParameterType.Quality,
        VideoResolution = CaptureParameterType.VideoResolution,
    }

    /// <summary>Capture parameters of a panorama.</summary>
    public static class CaptureParameterTypePanoramic
    {
        public const CaptureParameterType Frame = CaptureParameterType.Frame;
        public const CaptureParameterType PanoramaOverlap = CaptureParameterType.PanoramaOverlap;
        public const CaptureParameterType ExposureMode = CaptureParameterType.ExposureMode;
    }

    public enum PanoramaExposureMode
    {
        NoBreaks,
        NoNewImage,
    }

    /// <summary>A parameter of an image, video or panorama capture.</summary>
    public interface ICaptureParameter
    {
        CaptureParameterType Type { get; }
    }

    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }

    public interface IImageCaptureParameter : ICaptureParameter
    {
    }

    public interface IPanoramicCaptureParameter : ICaptureParameter
    {
    }

    public interface ICaptureParameterBrightness : ICaptureParameter
    {
        int Brightness { get; set; }
    }

    public interface ICaptureParameterSharpness : ICaptureParameter
    {
        int SharpnessModifier { get; set; }
    }

    public interface ICaptureParameterWhiteBalance : ICaptureParameter
    {
        WhiteBalanceType WhiteBalanceType { get; set; }
    }

    public interface ICaptureParameterVideoDigitalZoom : ICaptureParameter
    {
        int ZoomStep { get; set; }
    }

    public interface ICaptureParameterVideoQuality : ICaptureParameter
    {
        double Quality { get; set; }
    }

    public interface ICaptureParameterVideoResolution : ICaptureParameter
    {
        int Width { get; set; }

        int Height { get; set; }
    }

    public interface ICaptureParameterPanoramaOverlap : ICaptureParameter
    {
        double Overlap { get; set; }
    }

    public interface ICaptureParameterPanoramaExposureMode : ICaptureParameter
    {
        PanoramaExposureMode ExposureMode { get; set; }
    }

    /// <summary>The area a panorama covers.</summary>
    public interface ICaptureParameterFrame : ICaptureParameter
    {
        IFrame Frame { get; set; }

        IFrame CreateFrame(FrameType frameType);
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Image
{
    using Brimeto.Ssi.Interfaces.Vision.Property;

    /// <summary>White balance of a camera image.</summary>
    public enum WhiteBalanceType
    {
        Auto,
        AUTO_LAMP_FLASH,
        DAY,
        CLOUDY,
        LIGHTBULB,
    }

    public enum FlipType
    {
        None,
        Vertical,
        Horizontal,
        VerticalAndHorizontal,
    }

    public enum CaptureType
    {
        Image,
        Video,
        Panorama,
    }

    /// <summary>Something a camera captured.</summary>
    public interface ICapture
    {
        CaptureType CaptureType { get; }
    }

    /// <summary>Something that carries imaging properties.</summary>
    public interface IImagePropertyCapture
    {
        bool HasProperty<T>(ImagingPropertyType type) where T : class, IImagingProperty;

        T GetProperty<T>(ImagingPropertyType type) where T : class, IImagingProperty;
    }

    /// <summary>A captured image: its encoded data and its properties.</summary>
    public interface IImageCapture : ICapture, IImagePropertyCapture
    {
        Stream Stream { get; }

        int Width { get; }

        int Height { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    using Brimeto.Contracts.SpatialImaging;
    using Brimeto.Ssi.Interfaces.Vision.Image;

    public enum ImagingPropertyType
    {
        Intrinsic,
        Distortion,
        IntrinsicImage,
        CameraRelativeToTelescope,
        TelescopeRelativeToInstrument,
        EdmRelativeToTelescope,
        CameraSpecs,
        CameraID,
        SlopeDistance,
        Flip,
    }

    public interface IImagingProperty
    {
        ImagingPropertyType Type { get; }
    }

    public interface IImagePropertyIntrinsic : IImagingProperty, IIntrinsicProperty
    {
    }

    public interface IImagePropertyIntrinsicDistortion : IImagingProperty, IIntrinsicDistortionProperty
    {
    }

    public interface IImagePropertyIntrinsicImage : IImagingProperty, IImageProperty
    {
    }

    public interface IImagePropertyExtrinsicCameraRelativeToTelescope : IImagingProperty, IExtrinsicCameraRelativeToTelescopeProperty
    {
    }

    public interface IImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagingProperty, IExtrinsicTelescopeRelativeToInstrumentProperty
    {
    }

    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty, IExtrinsicEdmRelativeToTelescopeProperty
    {
    }

    public interface IImagePropertyCameraSpecs : IImagingProperty, ICameraProperty
    {
    }

    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
        int ID { get; }
    }

    public interface IImagePropertySlopeDistance : IImagingProperty
    {
        double SlopeDistance { get; }
    }

    public interface IImagePropertyFlip : IImagingProperty
    {
        FlipType FlipType { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Panorama
{
    using Brimeto.Ssi.Interfaces.Vision.Image;

    public enum PanoramaState
    {
        None,
        Idle,
        MeasurementBegin,
        Started,
        Stopped,
    }

    /// <summary>The predicted length of a run.</summary>
    public interface ITimeEstimate
    {
        TimeSpan PredictedDuration { get; }
    }

    /// <summary>How far a panorama is (or will be).</summary>
    public interface IPanoramaEstimate
    {
        int ImagesTotal { get; }

        int ImagesCompleted { get; }

        ITimeEstimate TimeEstimate { get; }
    }

    public class PanoramaUpdateEventArgs : EventArgs
    {
        public PanoramaUpdateEventArgs(ICapture capture)
        {
            Capture = capture;
        }

        public ICapture Capture { get; }
    }

    public class PanoramaStateChangedEventArgs : EventArgs
    {
        public PanoramaStateChangedEventArgs(PanoramaState state)
        {
            State = state;
        }

        public PanoramaState State { get; }
    }

    public class PanoramaStatusUpdateEventArgs : EventArgs
    {
        public PanoramaStatusUpdateEventArgs(IPanoramaEstimate estimate)
        {
            Estimate = estimate;
        }

        public IPanoramaEstimate Estimate { get; }
    }
}

namespace Brimeto.Ssi.Interfaces.Vision.Video
{
    using Brimeto.Ssi.Interfaces.Vision.Image;

    public class VideoStreamingUpdateEventArgs : EventArgs
    {
        public VideoStreamingUpdateEventArgs(ICapture image)
        {
            Image = image;
        }

        public ICapture Image { get; }
    }
}
