/*
 * Holds the correction settings: on/off switches for each correction, a switch for the correction
 * dialog, and the pressure, temperature, scale, projection and curvature values. The five
 * correction and dialog switches default to on, and AutoLockOff defaults to off. Pressure starts
 * at 1013.25, the standard sea-level value in hectopascals.
 */
using Melvovex.Container;

namespace ContainerDefine
{
    public class RegCorr : ICustomContainerData
    {
        /// <summary>MP補正ON/OFF</summary>
        public bool Weather { get; set; } = true;
        /// <summary>距離補正ON/OFF</summary>
        public bool Scale { get; set; } = true;
        /// <summary>投影補正ON/OFF</summary>
        public bool Projection { get; set; } = true;
        /// <summary>地球曲率の補正ON/OFF</summary>
        public bool Curvature { get; set; } = true;
        /// <summary>MP補正設定ダイアログの表示ON/OFF</summary>
        public bool ShowDlg { get; set; } = true;
        /// <summary>気圧</summary>
        public double Pressure { get; set; } = 1013.25;
        /// <summary>気温</summary>
        public double Temperature { get; set; } = 20.0;
        /// <summary>縮尺係数</summary>
        public double ScaleFactor { get; set; } = 1.0;
        /// <summary>投影高</summary>
        public double ProjectionHeight { get; set; } = 0.0;
        /// <summary>曲率計算係数 標準：k= 0.133</summary>
        public double CurvatureConstant { get; set; } = 0.133;
        /// <summary>アクティブ点を自動計測後に自動で追尾解除するか</summary>
        public bool AutoLockOff { get; set; } = false;
        /// <summary>
        /// The getter has no setter and always returns Common, so no instance can change its save
        /// scope.
        /// </summary>
        public SaveTo SaveTo { get { return SaveTo.Common; } } // Common

    }
}
