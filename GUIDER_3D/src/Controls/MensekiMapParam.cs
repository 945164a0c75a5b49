using System;
using System.Collections.Generic;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 図面要素のパラメータのまとめクラス
    /// </summary>
    public class MensekiMapParam
    {
        /// <summary>
        /// 図面要素のリスト
        /// </summary>
        public List<MensekiVisualData> VisualData { get; set; }
        /// <summary>
        /// リセットビューフレグ
        /// </summary>
        public bool DoReset { get; set; }
    }

    /// <summary>
    /// 図面要素のクラス
    /// </summary>
    public class MensekiVisualData
    {
        /// <summary>
        /// 図面のナンバー
        /// </summary>
        public int PNo { get; set; }
        /// <summary>
        /// 図面内でのインデックス
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// キャプション
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// 2次元座標
        /// </summary>
        public DatabaseExtensions.DbCoordinateExt Coordinate { get; set; }

        /// <summary>
        /// 図面要素のデザイン
        /// </summary>
        public MensekiDesign Design { get; set; }
        /// <summary>
        /// 図面要素の接続情報
        /// </summary>
        public MensekiConnect Line { get; set; }
        /// <summary>
        /// 図面要素の接続情報にあるべき番号
        /// 歪んだ図面を吸収するために使われる
        /// </summary>
        public int LineIndex { get; set; }
    }
}
