/*
 * Holds camera image and crosshair display settings: brightness, sharpness, white balance,
 * crosshair dimensions and reticle centering, in the Common save scope. WhiteBalance has no
 * initializer and starts at its type's default.
 */
using Melvovex.Container;

namespace ContainerDefine
{
    public class RegVision : ICustomContainerData
    {
        /// <summary>輝度</summary>
        public int Brightness { get; set; } = 0;
        /// <summary>シャープネス</summary>
        public int Sharpness { get; set; } = 0;
        /// <summary>ホワイト・バランス</summary>
        public Brimeto.Ssi.Interfaces.Vision.Image.WhiteBalanceType WhiteBalance { get; set; }
        /// <summary>クロスハードのサイズ</summary>
        public int CrosshairLength { get; set; } = 0;
        /// <summary>
        /// Starts at 0, like CrosshairLength, while CrosshairWeight starts at 2.
        /// </summary>
        public int CrosshairSize { get; set; } = 0;
        /// <summary>リティクル・センタリング</summary>
        public bool IsCenteringReticle { get; set; } = false;

        /// <summary>クロスヘアの太さ</summary>
        public int CrosshairWeight { get; set; } = 2;
        public SaveTo SaveTo { get { return SaveTo.Common; } } // Common

    }
}
