/*
 * Backs the field-book entry popup. The user picks an instrument point, a backsight point and a
 * collimation point, and enters the horizontal angle, vertical angle and slope distance; Enter
 * then saves them through the field-book model. Each point setter runs Interpolation. It loads the
 * three measurements from a stored DbFieldBook row that matches all three point ids, or resets
 * them to NaN, so any change of point overwrites typed values. After a successful save, the
 * instrument and backsight points are cleared unless their fix flags are set, and the collimation
 * point advances by the configured displacement. OnClose clears the points and writes both fix
 * flags back to the RegInput container, from which the flag fields are initialised next time.
 */
using Melvovex;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using System.Linq;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 野帳入力画面のViewModel
    /// </summary>
    public class InputFieldBookViewModel : BasePopupViewModel
    {
        /// <summary>
        /// 野帳モデル
        /// </summary>
        FieldBookDataModel _model = FieldBookDataModel.Instance();

        /// <summary>
        /// 測設点
        /// </summary>
        private DbCoordinateExt _instrumentPoint = null;
        /// <summary>
        /// 測設点
        /// </summary>
        public DbCoordinateExt InstrumentPoint
        {
            get => _instrumentPoint;
            // Set runs before Interpolation so the lookup sees the new point; assigning null here
            // also resets HA, VA and SD to NaN.
            set { Set(ref _instrumentPoint, value); Interpolation(); }
        }
        /// <summary>
        /// 後視点
        /// </summary>
        private DbCoordinateExt _backsightPoint = null;
        /// <summary>
        /// 後視点
        /// </summary>
        public DbCoordinateExt BacksightPoint
        {
            get => _backsightPoint;
            set { Set(ref _backsightPoint, value); Interpolation(); }
        }
        /// <summary>
        /// 視準点
        /// </summary>
        private DbCoordinateExt _collimationPoint = null;
        /// <summary>
        /// 視準点
        /// </summary>
        public DbCoordinateExt CollimationPoint
        {
            get => _collimationPoint;
            set { Set(ref _collimationPoint, value); Interpolation(); }
        }

        /// <summary>
        /// 測設点の名称を固定
        /// </summary>
        private bool _fixInstrumentPoint = ProjectManager.GetContainer<RegInput>().FieldBookFixInstrument;
        /// <summary>
        /// 測設点の名称を固定
        /// </summary>
        public bool FixInstrumentPoint
        {
            get => _fixInstrumentPoint;
            set => Set(ref _fixInstrumentPoint, value);
        }
        /// <summary>
        /// 後視点の名称を固定
        /// </summary>
        private bool _fixBacksightPoint = ProjectManager.GetContainer<RegInput>().FieldBookFixBacksight;
        /// <summary>
        /// 後視点の名称を固定
        /// </summary>
        public bool FixBacksightPoint
        {
            get => _fixBacksightPoint;
            set => Set(ref _fixBacksightPoint, value);
        }

        /// <summary>
        /// 水平角
        /// </summary>
        private double _ha = double.NaN;
        /// <summary>
        /// 水平角
        /// </summary>
        public double HA
        {
            // NaN marks a value that was neither entered nor found; Enter refuses to save while
            // any of HA, VA or SD is NaN.
            get => _ha;
            set => Set(ref _ha, value);
        }
        /// <summary>
        /// 鉛直角
        /// </summary>
        private double _va = double.NaN;
        /// <summary>
        /// 鉛直角
        /// </summary>
        public double VA
        {
            get => _va;
            set => Set(ref _va, value);
        }
        /// <summary>
        /// 斜距
        /// </summary>
        private double _sd = double.NaN;
        /// <summary>
        /// 斜距
        /// </summary>
        public double SD
        {
            get => _sd;
            set => Set(ref _sd, value);
        }


        /// <summary>
        /// 入力コマンド
        /// </summary>
        public SyncCommand EnterCommand { get; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputFieldBookViewModel() : base(PopupType.InputFieldBook)
        {
            EnterCommand = new SyncCommand(Enter);
            // Saving goes through EnterCommand, and Enter never closes the popup, so several
            // readings can be entered in one session.
            UseOk = false;
        }

        /// <summary>
        /// 補間
        /// </summary>
        private void Interpolation()
        {
            // A lookup needs all three points; with any of them missing, control falls through to
            // the NaN reset at the end.
            if (InstrumentPoint != null && BacksightPoint != null && CollimationPoint != null)
            {
                // Any point with Id 0 skips the database query and also leads to the NaN reset.
                if (InstrumentPoint.Id != 0 && BacksightPoint.Id != 0 && CollimationPoint.Id != 0)
                {
                    // The query matches on all three ids; if several rows match, FirstOrDefault
                    // takes the first one returned.
                    var existData = Melvovex.Database.Database.Select<DbFieldBook>().Where(x => x.InstrumentId == InstrumentPoint.Id && x.BacksightId == BacksightPoint.Id && x.CollimationId == CollimationPoint.Id).FirstOrDefault();
                    if (existData != null)
                    {
                        HA = existData.HorizontalAngle;
                        VA = existData.VerticalAngle;
                        SD = existData.SlopeDistance;
                        // Returning here skips the reset below, so the loaded values stay.
                        return;
                    }
                }
            }
            // Reached whenever no stored row applies, which clears any values typed for the
            // previous point combination.
            HA = double.NaN;
            VA = double.NaN;
            SD = double.NaN;
        }

        /// <summary>
        /// 入力
        /// </summary>
        private void Enter()
        {
            //全ての点が入力されたときだけ処理する
            if ((InstrumentPoint != null) && (BacksightPoint != null) && (CollimationPoint != null))
            {
                //角度&斜距だけ揃ってないデータは登録しない
                if (!double.IsNaN(HA) && !double.IsNaN(VA) && !double.IsNaN(SD))
                {
                    // The bool result gates everything below; on false the points and values stay
                    // as entered, so the user can retry.
                    if (_model.AddFieldBookData(InstrumentPoint, BacksightPoint, CollimationPoint, HA, VA, SD))
                    {
                        //登録成功したら、指定に応じて名称入力欄をクリアする
                        //測設点
                        if (!FixInstrumentPoint)
                        {
                            // Setting null runs Interpolation, so HA, VA and SD also become NaN.
                            InstrumentPoint = null;
                        }
                        //後視点
                        if (!FixBacksightPoint)
                        {
                            BacksightPoint = null;
                        }

                        //視準点は次の点の名称を取得して設定する
                        int dir = (ProjectManager.GetContainer<RegInput>().Count == CountType.DOWN) ? -1 : 1;
                        // The next number steps by Displacement: upward unless Count is DOWN,
                        // which steps downward. For example, No 10 with Displacement 2 gives 12,
                        // or 8 under DOWN.
                        var incCoordNo = (CollimationPoint.No + (dir * ProjectManager.GetContainer<RegInput>().Displacement));
                        // The target number is searched in CurrentCoordinates by No; if several
                        // coordinates share it, the first one is taken.
                        DbCoordinateExt incCoord = CoordDataModel.CurrentCoordinates.Where(x => x.No == incCoordNo).FirstOrDefault();
                        if (incCoord == null)
                        {
                            //座標が見つからなかったら、名称のみ確定した状態で打設
                            string incCoordName = string.Empty;
                            // MakeIncrementName builds the name from the current collimation name
                            // shifted by the same signed step and writes it into incCoordName.
                            global::Melvovex.NameMaker.MakeIncrementName(CollimationPoint.Name, (dir * ProjectManager.GetContainer<RegInput>().Displacement), ref incCoordName);
                            incCoord = new DbCoordinateExt(incCoordNo, incCoordName);
                        }
                        // This must come after incCoordNo and the name are built, since both read
                        // the old CollimationPoint; the assignment also reruns Interpolation for
                        // the new combination.
                        CollimationPoint = incCoord;

                        //野帳リストの再読み込み
                        _model.InitFieldBookList();
                    }
                }
            }
        }

        /// <summary>
        /// 既存の値を取得
        /// </summary>
        /// <returns></returns>
        private DbFieldBook GetExistData()
        {
            return Melvovex.Database.Database.Select<DbFieldBook>().Where(x => x.InstrumentId == InstrumentPoint.Id && x.BacksightId == BacksightPoint.Id && x.CollimationId == CollimationPoint.Id).FirstOrDefault();
        }

        public override bool OnClose()
        {
            //編集欄を空にする
            InstrumentPoint = null;
            BacksightPoint = null;
            // Clearing the points also leaves HA, VA and SD at NaN through Interpolation.
            CollimationPoint = null;
            //画面に応じて設定値を更新
            var container = ProjectManager.GetContainer<RegInput>();
            container.FieldBookFixInstrument = FixInstrumentPoint;
            container.FieldBookFixBacksight = FixBacksightPoint;
            // The container is written back with SetContainer so that the field initialisers of
            // the next instance read these flags.
            ProjectManager.SetContainer<RegInput>(container);
            return true;
        }
    }
}
