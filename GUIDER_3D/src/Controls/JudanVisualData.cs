namespace ProjectSally.Controls
{
    /// <summary>
    /// 順探上実測結果表示用データクラス
    /// </summary>
    public class JudanVisualData
    {
        /// <summary>
        /// 施工点TBLインデックス
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 測点番号
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// 測点座標、実測値
        /// </summary>
        public DatabaseExtensions.DbCoordinateExt Coordinate { get; set; }
        /// <summary>
        /// 予定座標
        /// </summary>
        public JudanDesign Design { get; set; }
        /// <summary>
        /// 順探
        /// </summary>
        public JudanConnect Line { get; set; }
        /// <summary>
        /// 順探線インデックス
        /// </summary>
        public int LineIndex { get; set; }
    }
}
