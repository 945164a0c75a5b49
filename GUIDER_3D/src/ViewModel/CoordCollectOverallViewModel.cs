/*
 * Shows the instrument point, the backsight point and every recorded check point of a coordinate
 * collection on one full-screen plot, and lets a further point be recorded from here. It works on
 * the ForOverall record of the shared CoordCollectModel, which CoordCollectRecodeViewModel sets
 * before jumping to this screen. Recording takes two steps: OnRecord raises a flag and starts a
 * measurement, and OnMeasure, when the reading arrives, stores it, stops measuring and calls
 * DoRecode. DoRecode saves the point, moves to the next record and redraws. The symbol and line
 * settings are read afresh from the design registry on every property get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// CoordCollectOverallViewModelクラス
    /// </summary>
    public class CoordCollectOverallViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// ビジュアルデータ
        /// </summary>
        public List<VisualData> VisualData { get; set; }
        /// <summary>
        /// サークル記号設定取得
        /// </summary>
        public DesignData CircleDesign => ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.CircleDesign;
        /// <summary>
        /// 四角形記号設定取得
        /// </summary>
        public DesignData RectangleDesign => ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.RectangleDesign;
        /// <summary>
        /// 三角形記号設定取得
        /// </summary>
        public DesignData InvertedTriangleDesign => ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.InvertedTriangleDesign;
        /// <summary>
        /// 線分を引くか取得
        /// </summary>
        public bool DrawLine => ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.DrawLine;
        /// <summary>
        /// 引く線分の角度取得
        /// </summary>
        public int Angle => ProjectManager.GetContainer<RegOverallDesign>().CoordCollect.Angle;

        /// <summary>
        /// 設定コマンド
        /// </summary>
        public SyncCommand SettingCommand { get; }
        /// <summary>
        /// 閉じるコマンド
        /// </summary>
        public SyncCommand CloseCommand { get; }

        /// <summary>
        /// Set by OnRecord and read by OnMeasure, so that only a measurement started for recording
        /// is saved; other measurements only update SD.
        /// </summary>
        private bool _isRecode = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CoordCollectOverallViewModel() : base(ProgramType.CoordCollect)
        {
            // The setting button opens the design dialog, and the close button returns to the
            // record screen rather than ending the program.
            SettingCommand = new SyncCommand(SettingDesign);
            CloseCommand = new SyncCommand(JumpCollectRecord);
            Fullscreen = true;
        }

        public override void OnShown()
        {
            // The plot is rebuilt each time the screen appears, so points recorded on the record
            // screen in the meantime are included.
            Draw();
        }

        public override async void OnMeasure()
        {
            // SD is copied on every measurement, whether or not a record is pending.
            CoordCollectModel.Instance().ForOverall.SD = MeasureData.SD;

            if (_isRecode)
            {
                // The angles arrive in radians and are stored after conversion by RadToDms.
                CoordCollectModel.Instance().ForOverall.HA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                CoordCollectModel.Instance().ForOverall.VA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.VA);

                // Measuring is stopped before the record is written, and the sound plays only when
                // DoRecode returns true.
                await StopMeasure();
                if (await DoRecode())
                {
                    SoundManager.Play(SoundType.RecData);
                }

                // The flag is reset only after the save has finished, whether it succeeded or
                // failed.
                _isRecode = false;
            }
        }

        public override async void OnRecord()
        {
            _isRecode = true;
            await StartMeasure();
        }

        #region プライベート関数

        /// <summary>
        /// テキスト・シンボル設定ダイアログ表示
        /// </summary>
        private async void SettingDesign()
        {
            // The setting properties are announced again only when the dialog returns true.
            var ret = await Popup.ShowAsync<bool>(PopupType.CoordCollectOverallSetting);
            if (ret)
            {
                // These properties have no backing fields and read the registry on each get, so a
                // change notification is all the view needs to pick up the new values.
                RaisePropertyChanged(nameof(CircleDesign));
                RaisePropertyChanged(nameof(RectangleDesign));
                RaisePropertyChanged(nameof(InvertedTriangleDesign));
                RaisePropertyChanged(nameof(DrawLine));
                RaisePropertyChanged(nameof(Angle));
            }
        }

        /// <summary>
        /// 座標コレクタ状況実測記録に移動
        /// </summary>
        private async void JumpCollectRecord()
        {
            // Opens the record screen directly, which works on the same model that was handed over
            // through ForOverall.
            await DirectJump(typeof(CoordCollectRecodeViewModel));
        }

        /// <summary>
        /// Saves the current ForOverall record. It returns false after showing an error if the
        /// database write fails, and in that case nothing is advanced or redrawn.
        /// </summary>
        private async Task<bool> DoRecode()
        {
            // Coordinates are calculated from the stored readings before the record is written.
            CoordCollectModel.Instance().ForOverall.CalcCoord();
            if (!CoordCollectModel.Instance().ForOverall.RecodeData(true))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertFailedToRegistDatabase, IconType.Error);
                return false;
            }

            // The selected point is reloaded from the database by its No, so the shot and the
            // backsight both refer to the stored coordinate row.
            var point = Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("No", CoordCollectModel.Instance().ForOverall.SelectCoord.No));
            await RecAndShot("座標コレクタ", point);

            // Set after the shot, so InstrumentData refers to the point just recorded. NextData
            // then moves the model on, and Draw adds the new point to the plot.
            InstrumentData.LastBacksightPoint = point;

            CoordCollectModel.Instance().ForOverall.NextData();
            Draw();

            return true;
        }

        private void Draw()
        {
            // The first two entries are always the instrument point (rectangle) and the backsight
            // point (inverted triangle). One circle follows for each recorded entry, in RecodeList
            // order.
            var list = new List<VisualData>()
            {
                // 器械点
                new VisualData()
                {
                    Design = Design.Rectangle,
                    Coordinate = CoordCollectModel.Instance().InstSelectCoord,
                    Line = Connect.Normal
                },
                // 後視点
                new VisualData()
                {
                    Design = Design.InvertedTriangle,
                    Coordinate = CoordCollectModel.Instance().BackSelectCoord,
                    Line = Connect.Normal
                },
            };

            // 検査点
            foreach (var coord in CoordCollectModel.Instance().RecodeList)
            {
                // Each coordinate is looked up by No in the current coordinate list. When nothing
                // matches, the entry gets a null coordinate.
                list.Add(new VisualData()
                {
                    Design = Design.Circle,
                    Coordinate = CoordDataModel.CurrentCoordinates.FirstOrDefault(x => x.No == coord.SelectCoord.No),
                    Line = Connect.Normal
                });
            }
            // A new list is assigned and then announced so that the view redraws; adding to the
            // old List would raise no notification.
            VisualData = list;
            RaisePropertyChanged(nameof(VisualData));
        }

        #endregion
    }
}
