/*
 * Wraps one DbScanData row for display in a scan-editing list, turning raw fields into text. Frame
 * type and density become resource labels, a station lookup yields the setup point, and an unknown
 * scan date falls back to the scan file's last write time. The text properties are computed on
 * every read, so GetPointName queries the database each time a cell is read.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using System.IO;
using Brimeto.Jxl.Types;

namespace ProjectSally.ViewModel
{
    public class ScanDataEditItem : BaseModel
    {
        //密度
        private const double DENSITY_COARSE = 0.001;        //!光スキャナでのスキャン密度 = コース
        private const double DENSITY_STANDARD = 0.0005;     //!光スキャナでのスキャン密度 = スタンダード
        private const double DENSITY_FINE = 0.00025;        //!光スキャナでのスキャン密度 = ファイン
        private const double DENSITY_SUPER_FINE = 0.000125; //!光スキャナでのスキャン密度 = スーパーファイン

        /// <summary>
        /// 選択状態？
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }
        /// <summary>
        /// New rows start selected.
        /// </summary>
        private bool _isSelected = true;

        /// <summary>
        /// アクセサ
        /// </summary>                                             
        public DbScanData DbData { get; private set; }              //!DBスキャンデータ
        public string ScanName { get; set; }                        //!スキャン名
        public string ScanPoint => GetPointName();                  //!設置点
        /// <summary>
        /// Only the exact text "Unknown" triggers the file-date fallback.
        /// </summary>
        public string ScanTime => DbData.ScanDate == "Unknown" ? GetFileDate() : DbData.ScanDate; //!日付
        /// <summary>
        /// "#,0" groups thousands with no decimals: 1234567 becomes 1,234,567 under a culture using
        /// commas.
        /// </summary>
        public string ScanCount => DbData.DataCount.ToString("#,0");//!スキャン数
        public string Frame => GetFrameName();                      //!スキャン領域
        public string Density => GetDensityName();                  //!スキャン密度

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScanDataEditItem(string scanName, DbScanData dbData)
        {
            ScanName = scanName;
            DbData = dbData;
        }

        /// <summary>
        /// スキャン領域を取得
        /// </summary>
        private string GetFrameName()
        {
            // Frame types not listed fall through to an empty string.
            switch ((ScanType)DbData.FrameType)//!スキャン領域の種類で分岐
            {
                case ScanType.FullCircle://リング型
                    return Resources.Ring;

                case ScanType.Rectangle://矩形
                    return Resources.Rectangular;

                case ScanType.Polygon://ポリゴン型
                    return Resources.Polygonal;

                case ScanType.FullDome://ドーム
                    return Resources.Dome;
            }
            return "";
        }

        /// <summary>
        /// スキャン密度を取得（スキャン密度でスイッチ文）
        /// </summary>
        private string GetDensityName()
        {
            switch (DbData.Density)
            {
                case DENSITY_COARSE:
                    return Resources.Coarse;

                case DENSITY_STANDARD:
                    return Resources.Standard;

                case DENSITY_FINE:
                    return Resources.Fine;

                case DENSITY_SUPER_FINE:
                    return Resources.Superfine;
            }
            return "";
        }

        /// <summary>
        /// スキャン点を取得
        /// </summary>
        private string GetPointName()
        {
            try
            {
                //!ステーション情報取得
                var station = Melvovex.Database.Database.SelectFirst<DbScanStation>(Melvovex.Database.WhereSelector.Gen("Id", DbData.ScanStationId));
                // A zero InstCoordId skips the coordinate lookup and shows FREE.
                if (station.InstCoordId == 0)
                {
                    return "FREE";
                }
                //!設置点の座標取得
                var data = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("Id", station.InstCoordId));
                // Produces "No:Name", e.g. 3:BM1 for point number 3 named BM1.
                return data.No + ":" + data.Name;
            }
            catch
            {
                // Any failure in either lookup, including a missing row, yields an empty cell
                // instead of an exception.
                return "";
            }
        }

        /// <summary>
        /// プロジェクトフォルダにあるスキャンファイルの更新日時
        /// </summary>
        private string GetFileDate()
        {
            // For project A the path is RootDir\A\A Files\Sde.rwi\<FileName>; a missing file gives
            // an empty date, and the format's slashes take the culture's date separator.
            var filePath = System.IO.Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", "Sde.rwi", DbData.FileName);
            //ファイルの存在チェック
            if (File.Exists(filePath))
            {
                //日時
                return new FileInfo(filePath).LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else return "";
        }
    }
}
