/*
 * Holds instrument state and target settings: tracking and auto-lock state, prism or non-prism
 * measurement with their constants, automatic search angles and timing, and vertical angle
 * options. It also declares the AutoLockState and PrismType enums that its properties use. All of
 * these values are saved in the Common scope.
 */
using Melvovex.Calc;
using Melvovex.Container;

namespace ContainerDefine
{
    public class RegInst : ICustomContainerData
    {
        /// <summary>追尾するか否か</summary>
        public bool IsTracking { get; set; } = false;
        /// <summary>オートロック状態</summary>
        public AutoLockState AutoLockState { get; set; } = AutoLockState.AutoLockOff;
        /// <summary>
        /// Defaults to prism measurement, consistent with the AutoLockOff and Custom defaults
        /// above.
        /// </summary>
        public bool IsPrism { get; set; } = true;
        /// <summary>ターゲットの自動捜索において、自動検査するときの捜査幅(度)、デフォルト値2°、リンクファイル使用前提のため、グローバル登録。モジュールやテストツールごとに違う値となることは少ない</summary>
        public double SearchHorizontalAngle { get; set; } = 2;
        /// <summary>ターゲットの自動捜索において、自動検査するときの捜査幅(度)、デフォルト値2°、リンクファイル使用前提のため、グローバル登録。モジュールやテストツールごとに違う値となることは少ない</summary>
        public double SearchVerticalAngle { get; set; } = 2;
        /// <summary>プリズム種類</summary>
        public PrismType Prism { get; set; } = PrismType.Custom;
        /// <summary>
        /// PrismConst and NonPrismConst below both start at 0.
        /// </summary>
        public int PrismConst { get; set; } = 0;
        /// <summary>自動で捜査を行うか</summary>
        public bool AutoSearch { get; set; } = false;
        /// <summary>大きい標的を使用しているとき、追えなくなってから、何秒間は探しに行かないか。</summary>
        public double LostTargetFollowTime { get; set; } = 2;
        /// <summary>鉛直角度の補正方向</summary>
        public VerticalOffset VerticalAngleOffset { get; set; }
        /// <summary>
        /// Like VerticalAngleOffset, this property has no initializer, so it starts at its type's
        /// default value.
        /// </summary>
        public Second MinimumAngleSecond { get; set; }
        public int NonPrismConst { get; set; } = 0;
        /// <summary>ノンプリズムの標準偏差</summary>
        public int NonPrismStdDev { get; set; } = 0;

        public SaveTo SaveTo { get { return SaveTo.Common; } } // Common
    }

    /// <summary>
    /// AutoLockOff is the first member, so it is also the enum's default value.
    /// </summary>
    public enum AutoLockState
    {
        AutoLockOff,
        AutoLockOn,
        AutoLocked,
        NonPrism,
    }

    /// <summary>
    /// Custom is the first member, so it is the enum default, and Prism also sets it explicitly.
    /// </summary>
    public enum PrismType
    {
        Custom,
        SSeries_360,
        SSeries_Multi_Track,
    }
}
