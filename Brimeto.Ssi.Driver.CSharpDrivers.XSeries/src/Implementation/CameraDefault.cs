using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Data;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    /// <summary>
    /// The colour camera of the scanner. It takes its panorama together with a scan, so its only
    /// feature sets the imaging settings (HDR, mosaic, white balance) of the scan configuration.
    /// </summary>
    internal class CameraDefault : ICamera, ICameraFeaturePanorama
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;

        public CameraDefault([NotNull] XSeriesSensorImpl sensor, CameraInformation cameraInformation)
        {
            _sensor = sensor;
            CameraInformation = cameraInformation;
        }

        public CameraInformation CameraInformation { get; }

        public CameraFeatureType FeatureType => CameraFeatureType.Panoramic;

        public PanoramaState State => PanoramaState.Idle;

        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;

        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;

        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        public IEnumerable<CameraFeatureType> ListSupportedFeatures()
        {
            yield return CameraFeatureType.Panoramic;
        }

        public bool HasFeature(CameraFeatureType featureType)
        {
            return ListSupportedFeatures().Contains(featureType);
        }

        public T GetFeature<T>(CameraFeatureType featureType) where T : class, ICameraFeature
        {
            if (!HasFeature(featureType))
                throw new OperationNotSupportedException($"Camera feature {featureType} is not supported.");
            return this as T;
        }

        public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            yield return CaptureParameterType.HDR;
            yield return CaptureParameterType.Mosaic;
            yield return CaptureParameterType.WhiteBalance;
        }

        public bool IsSupported(CaptureParameterType captureParameterType)
        {
            return ListSupportedCaptureParameterTypes().Contains(captureParameterType);
        }

        /// <summary>
        /// Filled with the settings the instrument holds now.
        /// </summary>
        public ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
        {
            _sensor.CheckConnection();
            _sensor.Instrument.UpdateVisionParameter();
            _sensor.Instrument.GetImagingSettings(out var exposureMode, out var whiteBalance, out var number, out var hdr);
            return CreateCaptureParameterInternal(captureParameterType, whiteBalance, exposureMode, number, hdr);
        }

        internal ICaptureParameter CreateCaptureParameterInternal(CaptureParameterType type, WhiteBalanceMode whiteBalance, bool exposureMode, NumberOfMosaicImages number, bool hdr)
        {
            switch (type)
            {
                case CaptureParameterType.HDR:
                    return new CaptureParameterHdr { HDR = hdr };
                case CaptureParameterType.Mosaic:
                    return new CaptureParameterMosaic { NumberOfImages = number };
                case CaptureParameterType.WhiteBalance:
                    return new CaptureParameterWhiteBalance { WhiteBalanceType = MapWhiteBalance(whiteBalance), AutoExposure = exposureMode };
                default:
                    throw new OperationNotSupportedException($"Capture parameter {type} is not supported.");
            }
        }

        public IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            _sensor.CheckConnection();
            _sensor.Instrument.GetImagingSettings(out var exposureMode, out var whiteBalance, out var number, out var hdr);
            number = parameters?.OfType<ICaptureParameterMosaic>().Select(p => (NumberOfMosaicImages?)p.NumberOfImages).FirstOrDefault() ?? number;
            return new PanoramaEstimate(ImageCount(number), TimeSpan.FromSeconds(_sensor.Instrument.GetCurrentPanoramaTime()));
        }

        /// <summary>
        /// Writes the parameters into the scan configuration; the panorama is taken with the next
        /// scan that takes colour.
        /// </summary>
        public IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            _sensor.CheckConnection();
            return AsyncCall.Begin(() => ApplySettings(parameters), callback, state);
        }

        public void EndStartPanorama(IAsyncResult asyncResult)
        {
            AsyncCall.End(asyncResult);
        }

        public void StopPanorama()
        {
            throw new OperationNotSupportedException("The panorama is taken with the scan; stop the scan instead.");
        }

        private void ApplySettings(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            try
            {
                _sensor.CheckSensorBusy();
                _sensor.Instrument.UpdateVisionParameter();
                _sensor.Instrument.GetImagingSettings(out var exposureMode, out var whiteBalance, out var number, out var hdr);
                foreach (var parameter in parameters ?? Enumerable.Empty<IPanoramicCaptureParameter>())
                {
                    switch (parameter)
                    {
                        case ICaptureParameterHDR hdrParameter:
                            hdr = hdrParameter.HDR;
                            break;
                        case ICaptureParameterMosaic mosaicParameter:
                            number = mosaicParameter.NumberOfImages;
                            break;
                        case ICaptureParameterWhiteBalance whiteBalanceParameter:
                            whiteBalance = MapWhiteBalance(whiteBalanceParameter.WhiteBalanceType);
                            break;
                    }
                }
                _sensor.Instrument.SetImagingSettings(exposureMode, whiteBalance, number, hdr);
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(DriverCommon.Logger.GetMethodName(), ex, "Failed to set the imaging settings.");
            }
        }

        private static int ImageCount(NumberOfMosaicImages number)
        {
            switch (number)
            {
                case NumberOfMosaicImages._8_Pos_20Pics:
                    return 20;
                case NumberOfMosaicImages._12_Pos_30Pics:
                    return 30;
                default:
                    return 15;
            }
        }

        /// <summary>
        /// Modes 1 to 3 are the outdoor balances (automatic, daylight, cloudy), 4 and 5 the indoor
        /// ones (bulb, lamp).
        /// </summary>
        private static WhiteBalanceType MapWhiteBalance(WhiteBalanceMode mode)
        {
            switch (mode)
            {
                case WhiteBalanceMode.mode_2:
                    return WhiteBalanceType.DAY;
                case WhiteBalanceMode.mode_3:
                    return WhiteBalanceType.CLOUDY;
                case WhiteBalanceMode.mode_4:
                    return WhiteBalanceType.LIGHTBULB;
                case WhiteBalanceMode.mode_5:
                    return WhiteBalanceType.AUTO_LAMP_FLASH;
                default:
                    return WhiteBalanceType.Auto;
            }
        }

        private static WhiteBalanceMode MapWhiteBalance(WhiteBalanceType type)
        {
            switch (type)
            {
                case WhiteBalanceType.DAY:
                    return WhiteBalanceMode.mode_2;
                case WhiteBalanceType.CLOUDY:
                    return WhiteBalanceMode.mode_3;
                case WhiteBalanceType.LIGHTBULB:
                    return WhiteBalanceMode.mode_4;
                case WhiteBalanceType.AUTO_LAMP_FLASH:
                    return WhiteBalanceMode.mode_5;
                default:
                    return WhiteBalanceMode.mode_1;
            }
        }

        private class CaptureParameterHdr : ICaptureParameterHDR
        {
            public CaptureParameterType Type => CaptureParameterType.HDR;

            public bool HDR { get; set; }
        }

        private class CaptureParameterMosaic : ICaptureParameterMosaic
        {
            public CaptureParameterType Type => CaptureParameterType.Mosaic;

            public NumberOfMosaicImages NumberOfImages { get; set; }
        }

        private class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance, IPanoramicCaptureParameter
        {
            public CaptureParameterType Type => CaptureParameterType.WhiteBalance;

            public WhiteBalanceType WhiteBalanceType { get; set; }

            public bool AutoExposure { get; set; }
        }

        private class PanoramaEstimate : IPanoramaEstimate, ITimeEstimate
        {
            public PanoramaEstimate(int imagesTotal, TimeSpan duration)
            {
                ImagesTotal = imagesTotal;
                PredictedDuration = duration;
            }

            public int ImagesTotal { get; }

            public int ImagesCompleted => 0;

            public ITimeEstimate TimeEstimate => this;

            public TimeSpan PredictedDuration { get; }
        }
    }
}
