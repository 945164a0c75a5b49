/*
 * Wraps a DbScanData row for a scan list and keeps the row, so visibility changes go straight into
 * it. The stored colour string is parsed once into ScanColor. SetColor records a new choice
 * separately, and Save writes that choice and the current visibility back with a database update.
 */
using ProjectSally.DatabaseExtensions;
using System;
using System.Windows.Media;

namespace ProjectSally.ViewModel
{
    /// <summary>
    ///  スキャン追加処理を設計システム毎に対応
    /// </summary>
    public class ScanDataItem
    {
        private DbScanData _dbData;
        private Color _selectedColor;
        /// <summary>
        /// スキャン名
        /// </summary>
        public string ScanName { get; set; }

        /// <summary>
        /// 選択したスキャン色
        /// </summary>
        public Color ScanColor { get; set; }

        /// <summary>
        /// スキャン表示のオンオフ
        /// </summary>
        public bool IsVisible
        {
            get => _dbData.ScanVisible;
            set => _dbData.ScanVisible = value;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="scanName"></param>
        /// <param name="scandata"></param>
        public ScanDataItem(string scanName, DbScanData scandata)
        {
            _dbData = scandata;
            ScanName = scanName;
            // The string must hold four comma-separated byte values in A,R,G,B order, e.g.
            // "255,0,128,255" gives opaque R0 G128 B255; fewer parts or a value outside 0–255
            // makes the constructor throw.
            var color = scandata.ScanColor.Split(',');
            byte a = byte.Parse(color[0]);
            byte r = byte.Parse(color[1]);
            byte g = byte.Parse(color[2]);
            byte b = byte.Parse(color[3]);
            ScanColor = Color.FromArgb(a, r, g, b);
            _selectedColor = ScanColor;
        }

        /// <summary>
        /// 色をセットする
        /// </summary>
        /// <param name="color">色</param>
        public void SetColor(Color color)
        {
            // ScanColor stays as parsed; only Save picks up this value.
            _selectedColor = color;
        }

        /// <summary>
        /// スキャン表示と選択したスキャン色を保存
        /// </summary>
        public void Save()
        {
            // Written in the same A,R,G,B order the constructor parses, so a saved row reloads to
            // the same colour.
            _dbData.ScanColor = $"{_selectedColor.A},{_selectedColor.R},{_selectedColor.G},{_selectedColor.B}";
            Melvovex.Database.Database.Update(_dbData);
        }
    }
}
