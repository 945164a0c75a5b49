using System;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 境界メーター描画に使用するデータクラス。
    /// </summary>
    public class KyokaiVisualData
    {
        /// <summary>
        /// 境界線データのインデックス
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 境界線のタグ名。
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 高さを含む座標値 クラス
        /// </summary>
        public DatabaseExtensions.DbCoordinateExt Coordinate { get; set; }

        /// <summary>
        /// 描画用のデザインクラス
        /// </summary>
        public KyokaiDesign Design { get; set; }

        /// <summary>
        /// 境界線から認識した直線クラス
        /// </summary>
        public KyokaiConnect Line { get; set; }

        /// <summary>
        /// それの属するラインのインデックス
        /// </summary>
        public int LineIndex { get; set; }

    }
}
