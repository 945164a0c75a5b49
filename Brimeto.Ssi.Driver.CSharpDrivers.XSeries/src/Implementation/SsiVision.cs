/*
 * Vision interface exposing exactly one camera, the default, created once at construction and
 * returned by every GetCamera call for that id; any other id throws NotSupportedException, and
 * H.264 decoding always throws OperationNotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
  internal class SsiVision : ISsiVision
  {
    private readonly ICamera _cameraDefault;

    public InterfaceType InterfaceType => InterfaceTypeVision.Vision;

    public SsiVision(XSeriesSensorImpl sensor)
    {
      _cameraDefault = new CameraDefault(sensor, CameraInformation.Default);
    }

    public IEnumerable<CameraInformation> ListAvailableCameras()
    {
      // Yields a lazy sequence with a single element.
      yield return CameraInformation.Default;
    }

    public bool HasCamera(CameraInformation cameraInformation)
    {
      // Uses == on CameraInformation, so the result follows however that type defines equality.
      return (cameraInformation == CameraInformation.Default);
    }

    public ICamera GetCamera(CameraInformation cameraId)
    {
      if (cameraId == CameraInformation.Default)
      {
        return _cameraDefault;
      }
      throw new NotSupportedException($"Camera id {cameraId} is not supported.");
    }

    public Stream DecodeH264Frame(byte[] h264buffer, int width, int height)
    {
      throw new OperationNotSupportedException("DecodeH264Frame is not supported");
    }
  }
}
