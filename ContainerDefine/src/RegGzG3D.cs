/*
 * Holds search, joystick and non-prism range settings together with the station setup. The setup
 * is a station point and a backsight point, each with a number, name and X/Y/Z coordinates, plus
 * StationHi and the backsight direction angle, all in the Common scope.
 */
using Melvovex.Container;
namespace ContainerDefine
{
    public class RegGzG3D : ICustomContainerData
    {
        /// <summary>ターゲットの自動捜索において、回転する際に何回測定したら実際に回転させるか。（最低1回測定した時でも回転させることがある)</summary>
        public int MeasCnt { get; set; } = 1;
        public int JoystickSpeed { get; set; } = 0;
        /// <summary>ノンプリズム計測時の最短計測距離</summary>
        public int NonPrismMeasureMinRange { get; set; } = 2;
        /// <summary>ノンプリズム計測時の最長計測距離</summary>
        public int NonPrismMeasureMaxRange { get; set; } = 9999;
        /// <summary>
        /// Station and backsight numbers, coordinates and StationHi all start at zero, and both
        /// names start as empty strings.
        /// </summary>
        public int StationNo { get; set; } = 0;
        public double StationX { get; set; } = 0;
        public double StationY { get; set; } = 0;
        public double StationZ { get; set; } = 0;
        public int BacksightNo { get; set; } = 0;
        public double BacksightX { get; set; } = 0;
        public double BacksightY { get; set; } = 0;
        public double BacksightZ { get; set; } = 0;
        public double StationHi { get; set; } = 0;
        /// <summary>後視点の方向角度</summary>
        public double DirectionAngle { get; set; } = 0;
        /// <summary>
        /// Both live view coordinates start at -1, unlike every other numeric default in this
        /// class.
        /// </summary>
        public double LiveViewLocationX { get; set; } = -1;
        public double LiveViewLocationY { get; set; } = -1;
        public string StationName { get; set; } = "";
        public string BacksightName { get; set; } = "";
        /// <summary>
        /// Has no setter, so the scope cannot be changed by assignment.
        /// </summary>
        public SaveTo SaveTo { get { return SaveTo.Common; } } // Common
    }
}
