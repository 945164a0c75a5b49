/*
 * Routes tool-palette request codes to four handlers that read or write saved settings: connection
 * info, weather correction, station and guider setup, and crosshair display. Run casts the request
 * code and matches it in one switch. Each handler then fetches its container from ProjectManager,
 * switches on the same code again, and either returns the stored value in the reply or changes the
 * container and passes it back to SetContainer. For the correction, GZ and vision handlers, a code
 * must appear both in Run's list and in the handler's switch, because their default case throws.
 * Apart from the containers, the only other state touched is CorrectionCalc.EnableWeather, which
 * the weather write also sets.
 */
using Melvovex;
using Melvovex.Communicate;
using MessageDefine;
using System;
using System.Configuration;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Media3D;
using Brimeto.Csi.IO;
using Brimeto.Sde;
using Brimeto.Ssi.Interfaces.Scanner.Portable;
using Brimeto.Ssi.Interfaces.Vision.Portable;
using Brimeto.Ssi.Interfaces.Portable;
using Brimeto.Ssi.Core.Portable;
using Brimeto.Ssi.DriverManagement;
using Brimeto.Licensing.Windows;
using Brimeto.Ssi.Interfaces.TotalStation.Portable;
using System.CodeDom.Compiler;
using Point = Brimeto.Ssi.Interfaces.Utilities.Point;
using Location = Brimeto.Ssi.Interfaces.TotalStation.Portable.Location;
using Brimeto.Ssi.Interfaces.Scanner.Portable.AreaScan;
using ProjectSally.Properties;
using Melvovex.TotalStation.Calc;
using Brimeto.Ssi.Interfaces.Vision;
using MessageDefine.Message.Vision;
using Brimeto.Ssi.Core.Win32;
using Brimeto.Sde.Jobsite;
using Brimeto.Jxl;

namespace ProjectSally
{
    using CONST = MessageDefine.Message.Connection;

    /// <summary>
    /// ツールパレット系
    /// </summary>
    public static class ToolsMessageDispatcher
    {
        /// <summary>
        /// Dispatch message.
        /// </summary>
        /// <param name="reqMessage">Request.</param>
        public async static Task<ResponseMessage> Run(RequestMessage reqMessage)
        {
            // The raw request code is cast to MessageCode so it can be matched against the Tools
            // constants. A code that matches no case leaves the switch and reaches the null result
            // at the end of the method.
            MessageCode code = (MessageCode)reqMessage.Code;
            switch (code)
            {
                #region Set conn info E10 Design
                // These connection codes share one handler whose switch has no default, so an
                // unlisted connection code still gets a plain acknowledgement instead of an
                // exception.
                case MessageDefine.Message.Tools.CODE_CURRENT_CONNECTION_SOURCE:
                case MessageDefine.Message.Tools.CODE_CURRENT_CONNECTION_SOURCE2:
                case MessageDefine.Message.Tools.CODE_MANUFACTURER:
                case MessageDefine.Message.Tools.CODE_DEVICE_MODEL:
                case MessageDefine.Message.Tools.CODE_DEVICE_NAME:
                case MessageDefine.Message.Tools.CODE_INTERFACE:
                case MessageDefine.Message.Tools.CODE_SERIAL_PORT:
                case MessageDefine.Message.Tools.CODE_BAUD_RATE:
                case MessageDefine.Message.Tools.CODE_PARITY:
                case MessageDefine.Message.Tools.CODE_STOP_BITS:
                case MessageDefine.Message.Tools.CODE_DATA_BITS:
                case MessageDefine.Message.Tools.CODE_FLOW_CONTROL:
                case MessageDefine.Message.Tools.CODE_IP_TYPE:
                case MessageDefine.Message.Tools.CODE_IP_ADDRESS:
                case MessageDefine.Message.Tools.CODE_TCP_PORT:
                case MessageDefine.Message.Tools.CODE_TERM_CH:
                case MessageDefine.Message.Tools.CODE_BT_PAIRING_CORD:
                case MessageDefine.Message.Tools.CODE_BT_DEVICE_SEARCH:
                case MessageDefine.Message.Tools.CODE_BT_DEVICE_NAME:
                case MessageDefine.Message.Tools.CODE_SEARCH_DEVICE:
                case MessageDefine.Message.Tools.CODE_DEVICE_LIST:
                    // The common handler acts only on CODE_CONNECT_DEVICE, which is not among
                    // these cases, so these codes just store the container unchanged and
                    // acknowledge.
                    return ResponseCommon(reqMessage);
                #endregion

                #region Setting Correction Information E10 Design
                // Each read code and its _SET counterpart go to the same handler, which tells them
                // apart by code. All six codes listed here have a case there.
                case MessageDefine.Message.Tools.CODE_CORRECTION_PRESSURE:
                case MessageDefine.Message.Tools.CODE_CORRECTION_TEMPERATURE:
                case MessageDefine.Message.Tools.CODE_CORRECTION_WEATHER:
                case MessageDefine.Message.Tools.CODE_CORRECTION_PRESSURE_SET:
                case MessageDefine.Message.Tools.CODE_CORRECTION_TEMPERATURE_SET:
                case MessageDefine.Message.Tools.CODE_CORRECTION_WEATHER_SET:
                    // The handlers run synchronously inside this async method. Because the method
                    // is async, an exception from a handler's default case is stored in the
                    // returned Task instead of being thrown at the call.
                    return ResponseCorrectionSetting(reqMessage);
                #endregion

                #region GZ-G3D
                // The handler's default throws, so a code listed in this group needs its own case
                // in ResponseGzSetting. A listed code without one fails instead of replying.
                case MessageDefine.Message.Tools.CODE_GUIDER_COUNT:
                case MessageDefine.Message.Tools.CODE_JOYSTICK_SPEED:
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MAX:
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MIN:
                case MessageDefine.Message.Tools.CODE_GUIDER_LIVEVIEW_LOCATION:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_BS:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_NAME:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_DATA:
                case MessageDefine.Message.Tools.CODE_SETTING_BS:
                case MessageDefine.Message.Tools.CODE_SETTING_BS_NAME:
                case MessageDefine.Message.Tools.CODE_SETTING_BS_DATA:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_HI:
                case MessageDefine.Message.Tools.CODE_SETTING_DIRECTION_ANGLE:
                case MessageDefine.Message.Tools.CODE_GUIDER_COUNT_SET:
                case MessageDefine.Message.Tools.CODE_JOYSTICK_SPEED_SET:
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MAX_SET:
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MIN_SET:
                case MessageDefine.Message.Tools.CODE_GUIDER_LIVEVIEW_LOCATION_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_NAME_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_DATA_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_BS_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_BS_NAME_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_BS_DATA_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_HI_SET:
                case MessageDefine.Message.Tools.CODE_SETTING_DIRECTION_ANGLE_SET:
                    return ResponseGzSetting(reqMessage);
                #endregion

                #region Vision
                // The four crosshair reads and their four writes each have a case in
                // ResponseVisionSetting.
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_WEIGHT:
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_LENGTH:
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_SIZE:
                case MessageDefine.Message.Tools.CODE_VISION_CROSSHAIR_CENTERING: // Rev1.3 To adjust cross hair and laser point.
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_WEIGHT_SET:
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_LENGTH_SET:
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_SIZE_SET:
                case MessageDefine.Message.Tools.CODE_VISION_CROSSHAIR_CENTERING_SET:
                    return ResponseVisionSetting(reqMessage);
                #endregion
            }
            // Unhandled codes yield null so the caller can try another dispatcher.
            return await Task.FromResult<ResponseMessage>(null);
        }

        /// <summary>
        /// Connection共通
        /// </summary>
        /// <param name="reqMessage">Request.</param>
        static ResponseMessage ResponseCommon(RequestMessage reqMessage)
        {
            // The RegCommon container is fetched before the switch so that the connect-device
            // string can be placed on it.
            var common = ProjectManager.GetContainer<RegCommon>();
            switch ((MessageCode)reqMessage.Code)
            {
                // Only this code changes the container; the request data is taken as the device
                // string.
                case CONST.CODE_CONNECT_DEVICE:
                    common.ConnectDevice = reqMessage.DataAs<string>();
                    break;
            }
            // Both paths through the switch reach this call, so the container is written back
            // whether or not it changed.
            ProjectManager.SetContainer(common);
            // The plain acknowledgement carries no data, so the caller does not get the stored
            // device back.
            return new ResponseMessage(reqMessage);
        }

        /// <summary>
        /// CorrectionSetting共通
        /// </summary>
        /// <param name="reqMessage">Request.</param>
        static ResponseMessage ResponseCorrectionSetting(RequestMessage reqMessage)
        {
            // Reads return the stored value; writes change the container and save it. A null res
            // is what marks the request as a write.
            var correction = ProjectManager.GetContainer<RegCorr>();
            // res is typed object so that double and bool reads can be boxed into it.
            object res = null;
            switch ((MessageCode)reqMessage.Code)
            {
                case MessageDefine.Message.Tools.CODE_CORRECTION_PRESSURE:
                    res = correction.Pressure;
                    break;
                case MessageDefine.Message.Tools.CODE_CORRECTION_PRESSURE_SET:
                    // The payload is read as a double and stored as given; this handler applies no
                    // range check.
                    correction.Pressure = reqMessage.DataAs<double>();
                    break;
                case MessageDefine.Message.Tools.CODE_CORRECTION_TEMPERATURE:
                    res = correction.Temperature;
                    break;
                case MessageDefine.Message.Tools.CODE_CORRECTION_TEMPERATURE_SET:
                    correction.Temperature = reqMessage.DataAs<double>();
                    break;
                case MessageDefine.Message.Tools.CODE_CORRECTION_WEATHER:
                    res = correction.Weather;
                    break;
                case MessageDefine.Message.Tools.CODE_CORRECTION_WEATHER_SET:
                    // The payload is read as a bool; true turns weather correction on.
                    correction.Weather = reqMessage.DataAs<bool>();
                    // The calculator flag is updated at once so corrections use the new weather
                    // setting before the container is reloaded.
                    CorrectionCalc.EnableWeather = correction.Weather; // 補正計算に天気を反映
                    break;
                default:
                    // Codes outside this group are caller errors and throw rather than reply.
                    throw new Exception();
            }

            // A read whose stored value is null falls into the save branch and replies with no
            // data.
            if (res != null)
            {
                // A read replies with SUCCESS and the stored value as data, and does not save the
                // container.
                return new ResponseMessage(reqMessage, OperationCode.SUCCESS, res);
            }
            else
            {
                // Saving happens only on this branch, so each write stores the changed container
                // and a non-null read leaves storage as it was.
                ProjectManager.SetContainer(correction);
                // A write replies with the plain acknowledgement and no data.
                return new ResponseMessage(reqMessage);
            }
        }

        /// <summary>
        /// GZSetting共通
        /// </summary>
        /// <param name="reqMessage">Request.</param>
        static ResponseMessage ResponseGzSetting(RequestMessage reqMessage)
        {
            // Same read or write pattern as the correction handler, over the station, backsight
            // and guider settings.
            var sp = ProjectManager.GetContainer<RegGzG3D>();
            // res stays null on every _SET case; that null is what later sends the request down
            // the save path.
            object res = null;
            switch ((MessageCode)reqMessage.Code)
            {
                case MessageDefine.Message.Tools.CODE_GUIDER_COUNT:
                    res = sp.MeasCnt;
                    break;
                case MessageDefine.Message.Tools.CODE_GUIDER_COUNT_SET:
                    // Guider count, joystick speed and the non-prism range limits are read as ints
                    // and stored without checking order or range. For example, a max below the min
                    // is accepted as sent.
                    sp.MeasCnt = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_JOYSTICK_SPEED:
                    res = sp.JoystickSpeed;
                    break;
                case MessageDefine.Message.Tools.CODE_JOYSTICK_SPEED_SET:
                    sp.JoystickSpeed = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MAX:
                    res = sp.NonPrismMeasureMaxRange;
                    break;
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MAX_SET:
                    sp.NonPrismMeasureMaxRange = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MIN:
                    res = sp.NonPrismMeasureMinRange;
                    break;
                case MessageDefine.Message.Tools.CODE_NONPRISM_MEASUREMENT_RANGE_MIN_SET:
                    sp.NonPrismMeasureMinRange = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_GUIDER_LIVEVIEW_LOCATION:
                    // The live-view location goes out as a two-element array [X, Y], the same
                    // shape its _SET case expects.
                    res = new double[] { sp.LiveViewLocationX, sp.LiveViewLocationY };
                    break;
                case MessageDefine.Message.Tools.CODE_GUIDER_LIVEVIEW_LOCATION_SET:
                    // The array must hold at least two values, X then Y; shorter arrays throw.
                    var arr1 = reqMessage.DataAs<double[]>();
                    // Index 0 is X and index 1 is Y; any elements after the first two are ignored.
                    sp.LiveViewLocationX = arr1[0];
                    sp.LiveViewLocationY = arr1[1];
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION:
                    res = sp.StationNo;
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_SET:
                    sp.StationNo = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_NAME:
                    res = sp.StationName;
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_NAME_SET:
                    // The name is stored as sent. If StationName is null, a later read leaves res
                    // null, so that read saves the container and replies with no data.
                    sp.StationName = reqMessage.DataAs<string>();
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_DATA:
                    // A Z stored as the empty marker comes back as that marker, not as NaN. For
                    // example, a _SET of [10, 20, NaN] stores the marker as Z, and a later read
                    // returns 10, 20 and the marker.
                    res = new double[] { sp.StationX, sp.StationY, sp.StationZ };
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_DATA_SET:
                    // The array must hold X, Y, Z in that order; a missing Z throws.
                    var arr2 = reqMessage.DataAs<double[]>();
                    // X and Y are stored as sent, NaN included; only Z is replaced by the empty
                    // marker.
                    sp.StationX = arr2[0];
                    sp.StationY = arr2[1];
                    // A NaN height is stored as 1e-37, the value IsEmpty recognises, so an unset Z
                    // survives storage as an empty marker.
                    sp.StationZ = double.IsNaN(arr2[2]) ? Constant.Empty : arr2[2];
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_BS:
                    res = sp.BacksightNo;
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_BS_SET:
                    sp.BacksightNo = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_BS_NAME:
                    res = sp.BacksightName;
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_BS_NAME_SET:
                    sp.BacksightName = reqMessage.DataAs<string>();
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_BS_DATA:
                    // The backsight read uses the same [X, Y, Z] layout as the station read, with
                    // the same marker in place of a NaN height.
                    res = new double[] { sp.BacksightX, sp.BacksightY, sp.BacksightZ };
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_BS_DATA_SET:
                    var arr3 = reqMessage.DataAs<double[]>();
                    // As with the station, only the third element is checked for NaN.
                    sp.BacksightX = arr3[0];
                    sp.BacksightY = arr3[1];
                    // Same empty-height marker as the station Z.
                    sp.BacksightZ = double.IsNaN(arr3[2]) ? Constant.Empty : arr3[2];
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_HI:
                    res = sp.StationHi;
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_STATION_HI_SET:
                    // The instrument height is read as a double and stored without conversion.
                    sp.StationHi = reqMessage.DataAs<double>();
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_DIRECTION_ANGLE:
                    // A read of the direction angle leaves IsFromGZ unchanged; only the _SET case
                    // sets it.
                    res = sp.DirectionAngle;
                    break;
                case MessageDefine.Message.Tools.CODE_SETTING_DIRECTION_ANGLE_SET:
                    sp.DirectionAngle = reqMessage.DataAs<double>();
                    // Marks the direction angle as coming from this GZ setting path whenever it is
                    // written.
                    sp.IsFromGZ = true;
                    break;
                default:
                    // Unlisted codes throw a bare Exception, which reaches the caller through
                    // Run's task.
                    throw new Exception();
            }

            // Boxed ints, doubles and bools are never null, so any read of a value type takes this
            // branch.
            if (res != null)
            {
                // A read replies with SUCCESS and the value, without saving.
                return new ResponseMessage(reqMessage, OperationCode.SUCCESS, res);
            }
            else
            {
                // The container is saved after the switch so that all fields written by one _SET
                // case are stored together.
                ProjectManager.SetContainer(sp);
                return new ResponseMessage(reqMessage);
            }
        }

        /// <summary>
        /// VisionSetting共通
        /// </summary>
        /// <param name="reqMessage">Request.</param>
        static ResponseMessage ResponseVisionSetting(RequestMessage reqMessage)
        {
            // Crosshair settings follow the same read or write pattern.
            var vision = ProjectManager.GetContainer<RegVision>();
            // res stays null for each _SET case, which selects the save path below.
            object res = null;
            switch ((MessageCode)reqMessage.Code)
            {
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_WEIGHT:
                    res = vision.CrosshairWeight;
                    break;
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_WEIGHT_SET:
                    // Crosshair weight, length and size are read as ints and stored with no bounds
                    // check.
                    vision.CrosshairWeight = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_LENGTH:
                    res = vision.CrosshairLength;
                    break;
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_LENGTH_SET:
                    vision.CrosshairLength = reqMessage.DataAs<int>();
                    break;
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_SIZE:
                    res = vision.CrosshairSize;
                    break;
                case MessageDefine.Message.Tools.CODE_CROSSHAIR_SIZE_SET:
                    vision.CrosshairSize = reqMessage.DataAs<int>();
                    break;
                // Rev1.3 To adjust cross hair and laser point.
                case MessageDefine.Message.Tools.CODE_VISION_CROSSHAIR_CENTERING:
                    // The centering flag is returned boxed, so a false value still produces a
                    // reply with data.
                    res = vision.IsCenteringReticle;
                    break;
                case MessageDefine.Message.Tools.CODE_VISION_CROSSHAIR_CENTERING_SET:
                    // The payload is read as a bool and turns reticle centering on or off.
                    vision.IsCenteringReticle = reqMessage.DataAs<bool>();
                    break;
                default:
                    // Codes outside the eight crosshair cases throw.
                    throw new Exception();
            }

            // A non-null value means the request was a read and is answered without saving.
            if (res != null)
            {
                return new ResponseMessage(reqMessage, OperationCode.SUCCESS, res);
            }
            else
            {
                // Only writes, or reads that found null, reach this call and store the container.
                ProjectManager.SetContainer(vision);
                return new ResponseMessage(reqMessage);
            }
        }
    }
}
