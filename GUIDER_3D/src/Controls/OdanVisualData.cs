/*
 * Plain property holder for one drawn object: its index, caption, coordinate, design, connected
 * line and that line's index, with no logic of its own.
 */
using Melvovex.NET.Extension;
using ProjectSally.DatabaseExtensions;
using System;

namespace ProjectSally.Controls
{
    /// <summary>
    /// オダンビジュアルデータ（描画オブジェクトの実データ）を表すクラスです。
    /// </summary>
    public class OdanVisualData
    {
        public int Index { get; set; }
        public string Caption { get; set; }
        public DbCoordinateExt Coordinate { get; set; }
        public OdanDesign Design { get; set; }
        public OdanConnect Line { get; set; }
        public int LineIndex { get; set; }
    }
}
