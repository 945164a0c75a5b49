// Stand-in for the maker's instrument driver: the cameras of the simulated instrument. Each picture is rendered
// from the yard around the instrument along the camera's line of sight (a bitmap), with the imaging properties of
// the camera; video streams five pictures a second; a panorama turns the instrument over its frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Sil.Interfaces;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Utilities.Frame;
using Brimeto.Ssi.Interfaces.Utilities.Types;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Focus;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows
{
    internal sealed class SXVision : ISsiVision
    {
        private readonly List<SXCamera> _cameras;

        public SXVision(SXSeriesSensor sensor)
        {
            // Video of the overview camera (zoom steps 1 to 8) and of the telescope camera (1 to 6), panoramas of
            // the wide angle and the telephoto optics, and the plummet camera looking straight down.
            _cameras = new List<SXCamera>
            {
                new SXCamera(sensor, CameraInformation.Low, 1, 0.40, 8, CameraFeatureType.Video, CameraFeatureType.Image, CameraFeatureType.Focus),
                new SXCamera(sensor, CameraInformation.Middle, 2, 0.05, 6, CameraFeatureType.Video, CameraFeatureType.Image, CameraFeatureType.Focus),
                new SXCamera(sensor, CameraInformation.WideAngle, 3, 0.80, 1, CameraFeatureType.Image, CameraFeatureType.Panoramic),
                new SXCamera(sensor, CameraInformation.Telephoto, 4, 0.05, 1, CameraFeatureType.Image, CameraFeatureType.Panoramic),
                new SXCamera(sensor, CameraInformation.Plummet, 5, 0.30, 1, CameraFeatureType.Video, CameraFeatureType.Image) { LooksDown = true },
            };
        }

        public InterfaceType InterfaceType => InterfaceType.Vision;

        public IEnumerable<CameraInformation> ListAvailableCameras()
        {
            return _cameras.Select(c => c.CameraInformation).ToList();
        }

        public bool HasCamera(CameraInformation cameraInformation)
        {
            return _cameras.Any(c => c.CameraInformation == cameraInformation);
        }

        public ICamera GetCamera(CameraInformation cameraInformation)
        {
            var camera = _cameras.FirstOrDefault(c => c.CameraInformation == cameraInformation);
            if (camera == null)
                throw new OperationNotSupportedException($"The instrument has no {cameraInformation} camera.");
            return camera;
        }

        /// <summary>The instrument sends bitmaps, not H.264.</summary>
        public Stream DecodeH264Frame(byte[] h264buffer, int width, int height)
        {
            throw new OperationNotSupportedException("The instrument does not stream H.264.");
        }

        public void StopAll()
        {
            foreach (var camera in _cameras)
                camera.Stop();
        }
    }

    /// <summary>Picture settings of a camera, set through capture parameters.</summary>
    internal sealed class PictureSettings
    {
        public int ZoomStep = 1;
        public int Brightness;
        public int Sharpness;
        public WhiteBalanceType WhiteBalance = WhiteBalanceType.Auto;
        public double Quality = 0.5;

        public PictureSettings Copy()
        {
            return (PictureSettings)MemberwiseClone();
        }
    }

    internal sealed class SXCamera : ICamera
    {
        public const int Width = 160, Height = 120;

        private readonly SXSeriesSensor _sensor;
        private readonly int _id;
        private readonly double _fieldOfView;
        private readonly List<ICameraFeature> _features = new List<ICameraFeature>();

        public SXCamera(SXSeriesSensor sensor, CameraInformation information, int id, double fieldOfView, int zoomSteps, params CameraFeatureType[] features)
        {
            _sensor = sensor;
            _id = id;
            _fieldOfView = fieldOfView;
            CameraInformation = information;
            ZoomSteps = zoomSteps;
            // Single pictures use the video's settings, so every camera keeps them.
            Video = new CameraVideo(this);
            if (features.Contains(CameraFeatureType.Video))
                _features.Add(Video);
            if (features.Contains(CameraFeatureType.Image))
                _features.Add(new CameraImage(this));
            if (features.Contains(CameraFeatureType.Panoramic))
                _features.Add(new CameraPanorama(this));
            if (features.Contains(CameraFeatureType.Focus))
                _features.Add(new CameraFocus(this));
        }

        /// <summary>The camera looks straight down from the instrument (the plummet), whatever the telescope does.</summary>
        public bool LooksDown { get; set; }

        public CameraInformation CameraInformation { get; }

        public int ZoomSteps { get; }

        public SXSeriesSensor Sensor => _sensor;

        public CameraVideo Video { get; }

        public IEnumerable<CameraFeatureType> ListSupportedFeatures()
        {
            return _features.Select(f => f.FeatureType).ToList();
        }

        public bool HasFeature(CameraFeatureType featureType)
        {
            return _features.Any(f => f.FeatureType == featureType);
        }

        public T GetFeature<T>(CameraFeatureType featureType) where T : class, ICameraFeature
        {
            return _features.FirstOrDefault(f => f.FeatureType == featureType) as T;
        }

        public void Stop()
        {
            Video.Stop();
            foreach (var panorama in _features.OfType<CameraPanorama>())
                panorama.StopPanorama();
        }

        /// <summary>Horizontal field of view at a zoom step.</summary>
        public double FieldOfView(int zoomStep)
        {
            return _fieldOfView / Math.Max(1, zoomStep);
        }

        /// <summary>Takes a picture along the current line of sight.</summary>
        public CameraCapture Take(CaptureType type, PictureSettings settings)
        {
            _sensor.CheckConnected();
            var instrument = _sensor.Instrument;
            double hz, va;
            instrument.GetMechanical(out hz, out va);
            if (LooksDown)
                va = Math.PI;
            var fov = FieldOfView(settings.ZoomStep);
            var focal = Width / 2.0 / Math.Tan(fov / 2);
            var forward = new[] { Math.Sin(va) * Math.Sin(hz), Math.Sin(va) * Math.Cos(hz), Math.Cos(va) };
            var right = new[] { Math.Cos(hz), -Math.Sin(hz), 0.0 };
            var up = new[]
            {
                right[1] * forward[2] - right[2] * forward[1],
                right[2] * forward[0] - right[0] * forward[2],
                right[0] * forward[1] - right[1] * forward[0],
            };
            var pixels = new byte[Width * Height * 3];
            for (var row = 0; row < Height; row++)
            {
                for (var col = 0; col < Width; col++)
                {
                    var u = (col + 0.5 - Width / 2.0) / focal;
                    var v = (Height / 2.0 - row - 0.5) / focal;
                    var d = new double[3];
                    for (var k = 0; k < 3; k++)
                        d[k] = forward[k] + u * right[k] + v * up[k];
                    var n = Math.Sqrt(d[0] * d[0] + d[1] * d[1] + d[2] * d[2]);
                    for (var k = 0; k < 3; k++)
                        d[k] /= n;
                    byte r, g, b;
                    if (!double.IsNaN(Instrument.DistanceToPrism(d)))
                        r = g = b = 240;
                    else
                    {
                        bool isGround;
                        var distance = Instrument.DistanceToSite(d, out isGround);
                        if (double.IsNaN(distance))
                        {
                            r = 150;
                            g = 190;
                            b = 235;
                        }
                        else
                            r = g = b = SiteShading.Luminance(d, distance, isGround);
                    }
                    var i = ((Height - 1 - row) * Width + col) * 3;
                    pixels[i] = Adjust(b, settings);
                    pixels[i + 1] = Adjust(g, settings);
                    pixels[i + 2] = Adjust(r, settings);
                }
            }
            var angles = instrument.Angles;
            var slopeDistance = LooksDown ? Instrument.InstrumentHeight : instrument.MeasureDistance(angles.HorizontalAngle, angles.VerticalAngle);
            return new CameraCapture(type, Bitmap(pixels), Width, Height, Properties(focal, slopeDistance, instrument.IsFace2, Instrument.Normalize(hz + instrument.HorizontalOffset), va));
        }

        private static byte Adjust(byte value, PictureSettings settings)
        {
            return (byte)Math.Max(0, Math.Min(255, value + settings.Brightness * 8));
        }

        private List<IImagingProperty> Properties(double focal, double slopeDistance, bool face2, double ha, double va)
        {
            var properties = new List<IImagingProperty>
            {
                new ImagePropertyIntrinsic(Width, Height, Width / 2.0, Height / 2.0, focal),
                new ImagePropertyDistortion(),
                new ImagePropertyImage(Width, Height),
                new ImagePropertyCameraToTelescope(),
                new ImagePropertyTelescopeToInstrument(ha, va),
                new ImagePropertyEdmToTelescope(),
                new ImagePropertyCameraSpecs(0.0000028),
                new ImagePropertyCameraId(_id),
                // The picture of face 2 is upside down.
                new ImagePropertyFlip(face2 ? FlipType.VerticalAndHorizontal : FlipType.None),
            };
            if (!double.IsNaN(slopeDistance))
                properties.Add(new ImagePropertySlopeDistance(slopeDistance));
            return properties;
        }

        /// <summary>A 24-bit bottom-up Windows bitmap.</summary>
        private static MemoryStream Bitmap(byte[] pixels)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((byte)'B');
            writer.Write((byte)'M');
            writer.Write(54 + pixels.Length);
            writer.Write(0);
            writer.Write(54);
            writer.Write(40);
            writer.Write(Width);
            writer.Write(Height);
            writer.Write((short)1);
            writer.Write((short)24);
            writer.Write(0);
            writer.Write(pixels.Length);
            writer.Write(2835);
            writer.Write(2835);
            writer.Write(0);
            writer.Write(0);
            writer.Write(pixels);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }

    /// <summary>A picture with its imaging properties.</summary>
    internal sealed class CameraCapture : IImageCapture
    {
        private readonly List<IImagingProperty> _properties;

        public CameraCapture(CaptureType captureType, Stream stream, int width, int height, List<IImagingProperty> properties)
        {
            CaptureType = captureType;
            Stream = stream;
            Width = width;
            Height = height;
            _properties = properties;
        }

        public CaptureType CaptureType { get; }

        public Stream Stream { get; }

        public int Width { get; }

        public int Height { get; }

        public bool HasProperty<T>(ImagingPropertyType type) where T : class, IImagingProperty
        {
            return _properties.Any(p => p.Type == type && p is T);
        }

        public T GetProperty<T>(ImagingPropertyType type) where T : class, IImagingProperty
        {
            return _properties.FirstOrDefault(p => p.Type == type) as T;
        }
    }

    /// <summary>The capture parameters of the cameras (one class per setting, usable for video, image and panorama).</summary>
    internal abstract class CaptureParameterBase : IVideoCaptureParameter, IImageCaptureParameter, IPanoramicCaptureParameter
    {
        protected CaptureParameterBase(CaptureParameterType type)
        {
            Type = type;
        }

        public CaptureParameterType Type { get; }

        public abstract void ApplyTo(PictureSettings settings);
    }

    internal sealed class BrightnessParameter : CaptureParameterBase, ICaptureParameterBrightness
    {
        public BrightnessParameter() : base(CaptureParameterType.Brightness) { }

        public int Brightness { get; set; }

        public override void ApplyTo(PictureSettings settings) { settings.Brightness = Brightness; }
    }

    internal sealed class SharpnessParameter : CaptureParameterBase, ICaptureParameterSharpness
    {
        public SharpnessParameter() : base(CaptureParameterType.Sharpness) { }

        public int SharpnessModifier { get; set; }

        public override void ApplyTo(PictureSettings settings) { settings.Sharpness = SharpnessModifier; }
    }

    internal sealed class WhiteBalanceParameter : CaptureParameterBase, ICaptureParameterWhiteBalance
    {
        public WhiteBalanceParameter() : base(CaptureParameterType.WhiteBalance) { }

        public WhiteBalanceType WhiteBalanceType { get; set; }

        public override void ApplyTo(PictureSettings settings) { settings.WhiteBalance = WhiteBalanceType; }
    }

    internal sealed class DigitalZoomParameter : CaptureParameterBase, ICaptureParameterVideoDigitalZoom
    {
        private readonly int _steps;

        public DigitalZoomParameter(int steps) : base(CaptureParameterType.DigitalZoom)
        {
            _steps = steps;
        }

        public int ZoomStep { get; set; } = 1;

        public override void ApplyTo(PictureSettings settings)
        {
            if (ZoomStep < 1 || ZoomStep > _steps)
                throw new ArgumentOutOfRangeException(nameof(ZoomStep), $"The camera zooms from step 1 to {_steps}.");
            settings.ZoomStep = ZoomStep;
        }
    }

    internal sealed class QualityParameter : CaptureParameterBase, ICaptureParameterVideoQuality
    {
        public QualityParameter() : base(CaptureParameterType.Quality) { }

        public double Quality { get; set; } = 0.5;

        public override void ApplyTo(PictureSettings settings) { settings.Quality = Quality; }
    }

    internal sealed class VideoResolutionParameter : CaptureParameterBase, ICaptureParameterVideoResolution
    {
        public VideoResolutionParameter() : base(CaptureParameterType.VideoResolution) { }

        public int Width { get; set; } = SXCamera.Width;

        public int Height { get; set; } = SXCamera.Height;

        public override void ApplyTo(PictureSettings settings) { }
    }

    internal sealed class OverlapParameter : CaptureParameterBase, ICaptureParameterPanoramaOverlap
    {
        public OverlapParameter() : base(CaptureParameterType.PanoramaOverlap) { }

        /// <summary>Overlap of neighbouring pictures in percent.</summary>
        public double Overlap { get; set; } = 20;

        public override void ApplyTo(PictureSettings settings) { }
    }

    internal sealed class ExposureModeParameter : CaptureParameterBase, ICaptureParameterPanoramaExposureMode
    {
        public ExposureModeParameter() : base(CaptureParameterType.ExposureMode) { }

        public PanoramaExposureMode ExposureMode { get; set; }

        public override void ApplyTo(PictureSettings settings) { }
    }

    internal sealed class HdrParameter : CaptureParameterBase, ICaptureParameterHDR
    {
        public HdrParameter() : base(CaptureParameterType.HDR) { }

        public bool HDR { get; set; }

        public override void ApplyTo(PictureSettings settings) { }
    }

    internal sealed class FrameParameter : CaptureParameterBase, ICaptureParameterFrame
    {
        private readonly Instrument _instrument;

        public FrameParameter(Instrument instrument) : base(CaptureParameterType.Frame)
        {
            _instrument = instrument;
        }

        public IFrame Frame { get; set; }

        public IFrame CreateFrame(FrameType frameType)
        {
            return SensorLimits.CreateFrame(frameType, _instrument);
        }

        public override void ApplyTo(PictureSettings settings) { }
    }

    /// <summary>A camera feature taking the listed capture parameters.</summary>
    internal abstract class CameraFeatureBase : ICameraFeatureCaptureParameters
    {
        protected CameraFeatureBase(SXCamera camera)
        {
            Camera = camera;
        }

        protected SXCamera Camera { get; }

        public abstract CameraFeatureType FeatureType { get; }

        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        public ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
        {
            if (!IsSupported(captureParameterType))
                throw new OperationNotSupportedException($"Capture parameter {captureParameterType} is not supported.");
            switch (captureParameterType)
            {
                case CaptureParameterType.Brightness: return new BrightnessParameter();
                case CaptureParameterType.Sharpness: return new SharpnessParameter();
                case CaptureParameterType.WhiteBalance: return new WhiteBalanceParameter();
                case CaptureParameterType.DigitalZoom: return new DigitalZoomParameter(Camera.ZoomSteps);
                case CaptureParameterType.Quality: return new QualityParameter();
                case CaptureParameterType.VideoResolution: return new VideoResolutionParameter();
                case CaptureParameterType.PanoramaOverlap: return new OverlapParameter();
                case CaptureParameterType.ExposureMode: return new ExposureModeParameter();
                case CaptureParameterType.HDR: return new HdrParameter();
                case CaptureParameterType.Frame: return new FrameParameter(Camera.Sensor.Instrument);
                default: throw new OperationNotSupportedException($"Capture parameter {captureParameterType} is not supported.");
            }
        }

        /// <summary>The settings with the given parameters applied over the base settings.</summary>
        protected static PictureSettings Apply(PictureSettings baseSettings, IEnumerable<ICaptureParameter> parameters)
        {
            var settings = baseSettings.Copy();
            foreach (var parameter in parameters ?? Enumerable.Empty<ICaptureParameter>())
            {
                var own = parameter as CaptureParameterBase;
                if (own == null)
                    throw new ArgumentException("The capture parameter was not made by this camera.", nameof(parameters));
                own.ApplyTo(settings);
            }
            return settings;
        }
    }

    /// <summary>Five pictures a second while started; changes apply from the next picture.</summary>
    internal sealed class CameraVideo : CameraFeatureBase, ICameraFeatureVideo
    {
        private readonly object _lock = new object();
        private PictureSettings _settings = new PictureSettings();
        private Timer _timer;

        public CameraVideo(SXCamera camera) : base(camera)
        {
        }

        public override CameraFeatureType FeatureType => CameraFeatureType.Video;

        public StreamingState VideoStreamingState { get; private set; } = StreamingState.Stopped;

        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        public PictureSettings Settings
        {
            get { lock (_lock) return _settings.Copy(); }
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return new[]
            {
                CaptureParameterType.DigitalZoom, CaptureParameterType.Quality, CaptureParameterType.VideoResolution,
                CaptureParameterType.Brightness, CaptureParameterType.Sharpness, CaptureParameterType.WhiteBalance,
            };
        }

        public IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            Camera.Sensor.CheckConnected();
            var settings = Apply(Settings, parameters);
            return AsyncOperation.Begin(() =>
            {
                lock (_lock)
                {
                    _settings = settings;
                    if (_timer != null)
                        return;
                    _timer = new Timer(OnTimer, null, 0, 200);
                }
                SetState(StreamingState.Started);
            }, callback, state);
        }

        public void EndStartVideo(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            Camera.Sensor.CheckConnected();
            var settings = Apply(Settings, parameters);
            return AsyncOperation.Begin(() =>
            {
                lock (_lock)
                {
                    if (_timer == null)
                        throw new SsiException("The video is not started.");
                    _settings = settings;
                }
            }, callback, state);
        }

        public void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            return AsyncOperation.Begin(Stop, callback, state);
        }

        public void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public void Stop()
        {
            lock (_lock)
            {
                if (_timer == null)
                    return;
                _timer.Dispose();
                _timer = null;
            }
            SetState(StreamingState.Stopped);
        }

        private void OnTimer(object state)
        {
            CameraCapture capture;
            try
            {
                capture = Camera.Take(CaptureType.Video, Settings);
            }
            catch (NotConnectedException)
            {
                return;
            }
            lock (_lock)
            {
                if (_timer == null)
                    return;
            }
            VideoUpdate?.Invoke(this, new VideoStreamingUpdateEventArgs(capture));
        }

        private void SetState(StreamingState state)
        {
            VideoStreamingState = state;
            VideoStreamingStateChanged?.Invoke(this, new StreamingStateChangedEventArgs(state));
        }
    }

    /// <summary>Single pictures at the video's zoom step.</summary>
    internal sealed class CameraImage : CameraFeatureBase, ICameraFeatureImage
    {
        public CameraImage(SXCamera camera) : base(camera)
        {
        }

        public override CameraFeatureType FeatureType => CameraFeatureType.Image;

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return new[] { CaptureParameterType.Brightness, CaptureParameterType.Sharpness, CaptureParameterType.WhiteBalance };
        }

        public IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            Camera.Sensor.CheckConnected();
            var settings = Apply(Camera.Video.Settings, parameters);
            return AsyncOperation.Begin<ICapture>(() => Camera.Take(CaptureType.Image, settings), callback, state);
        }

        public ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            return AsyncOperation.End<ICapture>(asyncResult);
        }
    }

    internal sealed class PanoramaTimeEstimate : ITimeEstimate
    {
        public PanoramaTimeEstimate(TimeSpan predictedDuration)
        {
            PredictedDuration = predictedDuration;
        }

        public TimeSpan PredictedDuration { get; }
    }

    internal sealed class PanoramaEstimate : IPanoramaEstimate
    {
        public PanoramaEstimate(int imagesTotal, int imagesCompleted, TimeSpan predictedDuration)
        {
            ImagesTotal = imagesTotal;
            ImagesCompleted = imagesCompleted;
            TimeEstimate = new PanoramaTimeEstimate(predictedDuration);
        }

        public int ImagesTotal { get; }

        public int ImagesCompleted { get; }

        public ITimeEstimate TimeEstimate { get; }
    }

    /// <summary>
    /// A panorama covers its frame with pictures, overlapping by the overlap parameter (percent); the
    /// instrument turns to each one in turn. Started while it runs, Stopped when it ends or is stopped.
    /// </summary>
    internal sealed class CameraPanorama : CameraFeatureBase, ICameraFeaturePanorama
    {
        /// <summary>Time to take one picture once the instrument stands still.</summary>
        private static readonly TimeSpan PictureTime = TimeSpan.FromMilliseconds(100);

        private int _cancel;

        public CameraPanorama(SXCamera camera) : base(camera)
        {
        }

        public override CameraFeatureType FeatureType => CameraFeatureType.Panoramic;

        public PanoramaState State { get; private set; } = PanoramaState.Stopped;

        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return new[]
            {
                CaptureParameterType.Brightness, CaptureParameterType.Sharpness, CaptureParameterType.WhiteBalance,
                CaptureParameterType.Frame, CaptureParameterType.PanoramaOverlap, CaptureParameterType.ExposureMode,
                CaptureParameterType.HDR,
            };
        }

        public IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            var positions = Positions(parameters);
            return new PanoramaEstimate(positions.Count, 0, Duration(positions));
        }

        public IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            Camera.Sensor.CheckConnected();
            if (State == PanoramaState.Started)
                throw new SensorBusyException();
            var list = (parameters ?? Enumerable.Empty<IPanoramicCaptureParameter>()).ToList();
            var positions = Positions(list);
            var settings = Apply(new PictureSettings(), list);
            var cancel = Interlocked.Increment(ref _cancel);
            SetState(PanoramaState.Started);
            return AsyncOperation.Begin(() => Run(positions, settings, cancel), callback, state);
        }

        public void EndStartPanorama(IAsyncResult asyncResult)
        {
            AsyncOperation.End(asyncResult);
        }

        public void StopPanorama()
        {
            Interlocked.Increment(ref _cancel);
        }

        private void Run(IList<HaVaAngles> positions, PictureSettings settings, int cancel)
        {
            try
            {
                var instrument = Camera.Sensor.Instrument;
                var left = Duration(positions);
                for (var i = 0; i < positions.Count; i++)
                {
                    if (_cancel != cancel)
                        throw new OperationCanceledException("The panorama was stopped.");
                    instrument.TurnTo(positions[i].HorizontalAngle, positions[i].VerticalAngle);
                    Thread.Sleep(PictureTime);
                    var capture = Camera.Take(CaptureType.Panorama, settings);
                    PanoramaImage?.Invoke(this, new PanoramaUpdateEventArgs(capture));
                    PanoramaStatusUpdate?.Invoke(this, new PanoramaStatusUpdateEventArgs(
                        new PanoramaEstimate(positions.Count, i + 1, left)));
                }
            }
            finally
            {
                SetState(PanoramaState.Stopped);
            }
        }

        /// <summary>The read angles of the pictures: the frame's grid at the picture size less the overlap.</summary>
        private IList<HaVaAngles> Positions(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            var list = (parameters ?? Enumerable.Empty<IPanoramicCaptureParameter>()).ToList();
            var frame = list.OfType<ICaptureParameterFrame>().Select(p => p.Frame).FirstOrDefault() as FrameBase;
            if (frame == null)
                throw new ArgumentException("The panorama has no frame of this instrument.", nameof(parameters));
            var overlap = list.OfType<ICaptureParameterPanoramaOverlap>().Select(p => p.Overlap).DefaultIfEmpty(20).First() / 100;
            if (overlap < 0 || overlap >= 0.9)
                throw new ArgumentOutOfRangeException(nameof(parameters), "The overlap is 0 to 90 percent.");
            var width = Camera.FieldOfView(1);
            var height = width * SXCamera.Height / SXCamera.Width;
            var positions = new List<HaVaAngles>();
            var columns = frame.Columns(width * (1 - overlap), height * (1 - overlap)).ToList();
            for (var c = 0; c < columns.Count; c++)
            {
                // Up one column and down the next, so the instrument turns as little as it can.
                var column = c % 2 == 0 ? columns[c] : columns[c].Reverse().ToList();
                positions.AddRange(column.Where(p => p.VerticalAngle >= Instrument.VerticalMin));
            }
            return positions;
        }

        private static TimeSpan Duration(IList<HaVaAngles> positions)
        {
            var seconds = 0.0;
            for (var i = 1; i < positions.Count; i++)
            {
                var dh = Math.Abs(Instrument.Normalize(positions[i].HorizontalAngle - positions[i - 1].HorizontalAngle + Math.PI) - Math.PI);
                var dv = Math.Abs(positions[i].VerticalAngle - positions[i - 1].VerticalAngle);
                seconds += Math.Max(dh, dv) / Instrument.TurnSpeed;
            }
            return TimeSpan.FromSeconds(seconds) + TimeSpan.FromTicks(PictureTime.Ticks * positions.Count);
        }

        private void SetState(PanoramaState state)
        {
            State = state;
            PanoramaStateChanged?.Invoke(this, new PanoramaStateChangedEventArgs(state));
        }
    }

    /// <summary>
    /// Focus: automatic focus follows the distance along the line of sight; manual focus holds a distance; the
    /// stepper maps steps 0 to 4095 onto 1.7 m to infinity.
    /// </summary>
    internal sealed class CameraFocus : ICameraFeatureFocus
    {
        private const double NearLimit = 1.7, Infinity = 10000.0;

        private readonly SXCamera _camera;
        private double _distance = 10.0;

        public CameraFocus(SXCamera camera)
        {
            _camera = camera;
        }

        public CameraFeatureType FeatureType => CameraFeatureType.Focus;

        public FocusMode FocusMode { get; set; } = FocusMode.Auto;

        public void FocusToDistance(double distance)
        {
            _camera.Sensor.CheckConnected();
            if (distance < NearLimit)
                throw new ArgumentOutOfRangeException(nameof(distance), $"The camera focuses from {NearLimit} m.");
            FocusMode = FocusMode.Manual;
            _distance = Math.Min(distance, Infinity);
        }

        public double GetCurrentFocusDistance()
        {
            _camera.Sensor.CheckConnected();
            if (FocusMode != FocusMode.Auto)
                return _distance;
            var instrument = _camera.Sensor.Instrument;
            var angles = instrument.Angles;
            bool isGround;
            var distance = Instrument.DistanceToSite(instrument.Direction(angles.HorizontalAngle, angles.VerticalAngle), out isGround);
            return double.IsNaN(distance) ? Infinity : Math.Max(NearLimit, distance);
        }

        public void SetFocus(int stepper)
        {
            _camera.Sensor.CheckConnected();
            if (stepper < 0 || stepper > 4095)
                throw new ArgumentOutOfRangeException(nameof(stepper), "The focus steps are 0 to 4095.");
            FocusMode = FocusMode.Stepper;
            // Steps are even in 1/distance.
            var inverse = (1.0 / NearLimit) * (1.0 - stepper / 4095.0);
            _distance = inverse <= 1.0 / Infinity ? Infinity : 1.0 / inverse;
        }

        public int GetFocus()
        {
            var distance = GetCurrentFocusDistance();
            return (int)Math.Round(4095 * (1.0 - NearLimit / distance));
        }
    }

    internal sealed class ImagePropertyIntrinsic : Brimeto.Sil.Interfaces.IntrinsicProperty, IImagePropertyIntrinsic
    {
        public ImagePropertyIntrinsic(int width, int height, double column, double row, double distance)
            : base(width, height, column, row, distance) { }

        public ImagingPropertyType Type => ImagingPropertyType.Intrinsic;
    }

    internal sealed class ImagePropertyDistortion : Brimeto.Sil.Interfaces.IntrinsicDistortionProperty, IImagePropertyIntrinsicDistortion
    {
        public ImagingPropertyType Type => ImagingPropertyType.Distortion;
    }

    internal sealed class ImagePropertyImage : Brimeto.Sil.Interfaces.ImageProperty, IImagePropertyIntrinsicImage
    {
        public ImagePropertyImage(int width, int height) : base(0, 0, width, height, width, height) { }

        public ImagingPropertyType Type => ImagingPropertyType.IntrinsicImage;
    }

    /// <summary>
    /// The camera looks along the telescope: its picture rows run down and its columns right of the line of sight,
    /// which it looks along its -Z axis (a third of a turn about (1, 1, -1) from the telescope's axes).
    /// </summary>
    internal sealed class ImagePropertyCameraToTelescope : Brimeto.Sil.Interfaces.ExtrinsicCameraRelativeToTelescopeProperty, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        private const double Turn = 2 * Math.PI / 3 / 1.7320508075688772;

        public ImagePropertyCameraToTelescope() : base(0, 0, 0, Turn, Turn, -Turn, 0, 0) { }

        public ImagingPropertyType Type => ImagingPropertyType.CameraRelativeToTelescope;
    }

    /// <summary>
    /// Where the telescope pointed when the picture was taken (its read angles): the spatial imaging rotation vector
    /// of a tilt of pi/2 - va about X after a turn of -ha about Z, composed as unit quaternions (scalar, x, y, z).
    /// </summary>
    internal sealed class ImagePropertyTelescopeToInstrument : Brimeto.Sil.Interfaces.ExtrinsicTelescopeRelativeToInstrumentProperty, IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        public ImagePropertyTelescopeToInstrument(double ha, double va) : this(Rotation(ha, va)) { }

        private ImagePropertyTelescopeToInstrument(double[] rotation) : base(0, 0, 0, rotation[0], rotation[1], rotation[2], 0) { }

        private static double[] Rotation(double ha, double va)
        {
            double sx = Math.Cos((Math.PI / 2 - va) / 2), x = Math.Sin((Math.PI / 2 - va) / 2);
            double sz = Math.Cos(-ha / 2), z = Math.Sin(-ha / 2);
            var v = new[] { x * sz, x * z, sx * z };
            var n = Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            var k = n < 1e-15 ? 0 : 2 * Math.Atan2(n, sx * sz) / n;
            return new[] { v[0] * k, v[1] * k, v[2] * k };
        }

        public ImagingPropertyType Type => ImagingPropertyType.TelescopeRelativeToInstrument;
    }

    internal sealed class ImagePropertyEdmToTelescope : Brimeto.Sil.Interfaces.ExtrinsicEdmRelativeToTelescopeProperty, IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        public ImagePropertyEdmToTelescope() : base(0, 0, 0, 0, 0, 0) { }

        public ImagingPropertyType Type => ImagingPropertyType.EdmRelativeToTelescope;
    }

    internal sealed class ImagePropertyCameraSpecs : Brimeto.Sil.Interfaces.CameraProperty, IImagePropertyCameraSpecs
    {
        public ImagePropertyCameraSpecs(double pixelSize) : base(pixelSize) { }

        public ImagingPropertyType Type => ImagingPropertyType.CameraSpecs;
    }

    internal sealed class ImagePropertyCameraId : ICameraImagePropertyCameraId
    {
        public ImagePropertyCameraId(int id)
        {
            ID = id;
        }

        public ImagingPropertyType Type => ImagingPropertyType.CameraID;

        public int ID { get; }
    }

    internal sealed class ImagePropertySlopeDistance : IImagePropertySlopeDistance
    {
        public ImagePropertySlopeDistance(double slopeDistance)
        {
            SlopeDistance = slopeDistance;
        }

        public ImagingPropertyType Type => ImagingPropertyType.SlopeDistance;

        public double SlopeDistance { get; }
    }

    internal sealed class ImagePropertyFlip : IImagePropertyFlip
    {
        public ImagePropertyFlip(FlipType flipType)
        {
            FlipType = flipType;
        }

        public ImagingPropertyType Type => ImagingPropertyType.Flip;

        public FlipType FlipType { get; }
    }
}
