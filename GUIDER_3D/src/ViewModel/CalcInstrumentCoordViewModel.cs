/*
 * Collects known-point observations for computing the instrument's coordinates and keeps them in
 * the shared CalcInstrumentCoordModel, one entry per observation number held in _measureCount. The
 * screen shows one entry at a time: DisplayData loads the entry for the current number from the
 * model, or clears the fields when there is none. AddData validates the fields, stores them under
 * the current number and moves on to the next number. At the ninth entry it runs the calculation
 * instead of advancing. OnRecord starts a measurement and sets _measureStart, and the following
 * OnMeasure fills in the angles and distance and registers the entry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Melvovex.TotalStation.Calc;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using ProjectSally.ViewModel;

namespace ProjectSally.ViewModel
{
    public class CalcInstrumentCoordViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Set by OnRecord and cleared by OnMeasure, so only a measurement started through OnRecord
        /// fills in angles and registers an entry.
        /// </summary>
        bool _measureStart = false;
        int _measureCount = 1;
        string _measureTitle = "1点目観測";
        DbCoordinateExt _selectCoord;
        bool _isHeightChecked = true;
        bool _Is2DChecked = false;
        bool _Is3DChecked = true;
        double _ha = double.NaN;
        double _va = double.NaN;
        double _sd = Double.NaN;
        double _hd = Double.NaN;
        double _h = double.NaN;
        bool _isSDChecked = true;
        bool _IsSDReadOnly = false;

        public CalcInstrumentCoordModel _model;

        public string MesureTitle
        {
            get => _measureTitle;
            set
            {
                // Callers pass only the number as text, and the suffix is appended here, so "3" is
                // shown as "3点目観測".
                value = value + "点目観測";
                Set(ref _measureTitle, value);
            }
        }
        public DbCoordinateExt SelectCoord { get => _selectCoord; set => Set(ref _selectCoord, value); }
        public bool IsHeightChecked
        {
            get => _isHeightChecked;
            set
            {
                Set(ref _isHeightChecked, value);
                // Keeps the 2D flag the opposite of the height flag on every assignment.
                Is2DChecked = !_isHeightChecked;
            }
        }
        public bool Is2DChecked { get => _Is2DChecked; set => Set(ref _Is2DChecked, value); }
        public bool Is3DChecked { get => _Is3DChecked; set => Set(ref _Is3DChecked, value); }
        public double HA { get => _ha; set => Set(ref _ha, value); }
        public double VA { get => _va; set => Set(ref _va, value); }
        public double SD
        {
            get => _sd;
            set
            {
                Set(ref _sd, value);
                // HD is derived from the current VA, so VA must already hold the matching angle.
                // DisplayData sets VA before SD, and OnMeasure overwrites HD with the measured
                // value straight after. A NaN distance leaves HD unchanged.
                if (!double.IsNaN(SD))
                {
                    double rad = Melvovex.Calc.AngUtil.DmsToRad(VA);
                    double hd = BasicCalc.HorizontalDistance(SD, rad);
                    //傾斜補正→球差補正→投影補正→縮尺補正
                    hd = CorrectionCalc.CurvatureRefractionToHD(hd, SD, rad);
                    hd = CorrectionCalc.ProjectionToHD(hd);
                    hd = CorrectionCalc.ScaleToHD(hd);
                    HD = hd;
                }
            }
        }
        public double HD { get => _hd; set => Set(ref _hd, value); }
        public double H
        {
            get => _h;
            set
            {
                Set(ref _h, value);
            }
        }
        public bool IsSDChecked { get => _isSDChecked; set => Set(ref _isSDChecked, value); }
        public bool IsSDReadOnly { get => _IsSDReadOnly; set => Set(ref _IsSDReadOnly, value); }

        public SyncCommand CheckCommand { get; }

        //デフォルトコンストラクタ
        public CalcInstrumentCoordViewModel() : base(ProgramType.CalcInstrumentCoord)
        {
            // The SD check box command runs CheckSD, which keeps the read-only state and the
            // cleared values in step with the check.
            CheckCommand = new SyncCommand(CheckSD);

            SubTitle = Properties.Resources.KnownPoint + Properties.Resources.Observation;
            SetButtonText(0, Properties.Resources.End);
            SetButtonText(1, Properties.Resources.Search);
            SetButtonText(2, Properties.Resources.Delete);
            SetButtonText(3, Properties.Resources.Calculate);
            SetButtonText(4, Properties.Resources.Prev);
            SetButtonText(5, Properties.Resources.Next);
            // Delete stays disabled until DisplayData shows an entry that is already stored.
            SetButtonEnabled(2, false);

            // The model is a shared instance, so stored entries and IsProgramStart outlive this
            // view model across page switches.
            _model = CalcInstrumentCoordModel.Instance();
        }

        //ボタン[1]　計算終了
        public async override void OnButton0()
        {
            await ProgramEnd();
        }

        //ボタン[2]　検索
        public async override void OnButton1()
        {
            //検索画面表示
            MeasureInstdata result = await Popup.ShowAsync<MeasureInstdata>(Model.PopupType.InstMeasureList);
            if (result != null)
            {
                // Search jumps straight to the chosen entry's number, and DisplayData then loads
                // that entry.
                _measureCount = result.Index;
                MesureTitle = (_measureCount).ToString();
                DisplayData();
            }
        }

        //ボタン[3]　削除
        public override void OnButton2()
        {
            _model.Remove(_measureCount);
            // The number never drops below 1 after a delete, so removing entry 1 leaves the screen
            // on entry 1.
            if (_measureCount > 1)
            {
                _measureCount--;
            }
            MesureTitle = (_measureCount).ToString();
            DisplayData();
        }

        //ボタン[4]　計算
        public async override void OnButton3()
        {
            //計算データ不足のチェック
            if (!_model.CalcCheckData())
            {
                // Checks run in order, and the first one that fails shows its message and stops
                // before CalcMain is reached.
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertObservationKonwnTwoPointOrMore, IconType.Error);
                return;
            }

            //既知点の座標存在チェック
            string error = string.Empty;
            // The model fills error through the ref parameter, and that text is inserted into the
            // message about missing coordinates.
            if (!_model.CalcCheckExistCoord(ref error))
            {
                await App.Error(Properties.Resources.Error, string.Format(Properties.Resources.AlertKnownPointNoCoord, error), IconType.Error);
                return;
            }

            //計算
            if (!_model.CalcMain())
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailedToCalcInstrumentPoint, IconType.Error);
                return;
            }

            //画面切り替え
            await NextPage();
        }

        //ボタン[5]　前
        public async override void OnButton4()
        {
            // From the first entry, Prev leaves the screen; otherwise it steps back one entry and
            // reloads it.
            if(_measureCount == 1)
            {
                await PrevPage();
            }
            else
            {
                _measureCount--;
                MesureTitle = (_measureCount).ToString();
                DisplayData();
            }
        }

        //ボタン[6]　次
        public async override void OnButton5()
        {
            //データ登録
            if (!await AddData()) { return; }
        }

        //画面切り替え時の最初のイベント
        public override void OnShown()
        {
            //プログラム開始
            if (!_model.IsProgramStart)
            {
                // Runs only on the first show after the program starts. It resets to entry 1 and
                // seeds the instrument height from the first CicFsItems value when one exists.
                _measureCount = 1;
                _model.IsProgramStart = true;

				if (RegData.CicFsItems != null && RegData.CicFsItems.Count > 0)
				{
					H = RegData.CicFsItems[0];
				}
			}

            //画面初期化
            MesureTitle = (_measureCount).ToString();
            DisplayData();
            base.OnShown();
        }

        //測定イベント
        public override async void OnMeasure()
        {
            // A measurement started by OnRecord is stopped before the results are read.
            if (_measureStart)
            {
                await StopMeasure();
            }

            // The distance is taken only when the SD box is checked and the measurement produced a
            // distance. HD is then replaced by the measured HD.
            if (!double.IsNaN(MeasureData.SD) && IsSDChecked)
            {
                SD = MeasureData.SD;
                HD = MeasureData.HD;
            }

            // Without a preceding OnRecord only the distance is updated, and no angles are set and
            // nothing is registered.
            if (_measureStart)
            {
                //水平角、鉛直角
                HA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.HA);
                VA = Melvovex.Calc.AngUtil.RadToDms(MeasureData.VA);

                //データ登録
                if (await AddData(true))
                {
                    SoundManager.Play(SoundType.RecData);
                }
                _measureStart = false;
            }

            base.OnMeasure();
        }

        //測定開始
        public async override void OnRecord()
        {
            await StartMeasure();
            _measureStart = true;
        }

        //データ登録
        async Task<bool> AddData(bool isRec = false)
        {
			//既知点CPの存在チェック
			if (_selectCoord == null)
			{
				await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectKnownPoint, IconType.Error);
				return false;
			}
			// Rejected when the model's check fails for this known point at the current number.
			if (!_model.CheckCoordData(_measureCount, _selectCoord))
			{
				await App.Error(Properties.Resources.InputError, Properties.Resources.AlertExistKnownPoint, IconType.Error);
				return false;
			}

			//水平角
			if (double.IsNaN(_ha))
			{
				await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasHorizontalAngle, IconType.Error);
				return false;
			}

            //鉛直角
            if (double.IsNaN(_va))
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasVerticalAngle, IconType.Error);
                return false;
            }

            //斜距離
			if (_isSDChecked)
			{
				if (double.IsNaN(_sd))
				{
					await App.Error(Properties.Resources.InputError, Properties.Resources.AlertMeasDistance, IconType.Error);
					return false;
				}
			}

			//角度をラジアンに変換
			double rad = Melvovex.Calc.AngUtil.DmsToRad(_ha);
            double va = Melvovex.Calc.AngUtil.DmsToRad(_va);
            // With SD unchecked, 1e-37 is stored in place of the distance. DisplayData later tests
            // the stored distance with DoubleExtensions.IsEmpty to decide whether to show SD as
            // unchecked.
            double sd = _isSDChecked ? _sd : 1e-37;
            double th = _h;

            //取得ボタン押下時　測定データ登録
            if (isRec)
            {
                // Only the OnRecord path records the shot, and it does so before the entry is
                // stored.
                await RecAndShot("器械座標算出(XYZ)", SelectCoord);
            }

            //2次元計算の場合は標高値を無視する
            if (!_isHeightChecked)
            {
                // This overwrites Z on the selected coordinate object itself, so the stored entry
                // carries the placeholder height. DisplayData derives IsHeightChecked from IsEmpty
                // on that Z.
                _selectCoord.Z = 1e-37;
            }

			//登録
			_model.ListAdd(_measureCount, _selectCoord, rad, va, sd, th);

			//範囲を越えたか判定
			if (_measureCount == 9)
            {
                // OnButton3 is async void and is not awaited, so AddData returns true while the
                // checks and calculation may still be running.
                OnButton3();
            }
            else
            {
                // DisplayData then shows the entry already stored under the new number, or empty
                // fields if there is none.
                _measureCount++;
                MesureTitle = (_measureCount).ToString();

                //画面クリア
                DisplayData();
            }
            return true;
        }

        //データクリア
        void ClearData()
        {
            SelectCoord = null;
            HA = double.NaN;
            VA = double.NaN;
            SD = double.NaN;
            HD = double.NaN;
            // H is left untouched, so the instrument height carries over to the next entry. The
            // dimension choice returns to height-enabled.
            IsHeightChecked = true;
        }

        /// <summary>
        /// 画面へ表示
        /// </summary>
        void DisplayData()
        {
            //入力値の表示
            DbCoordinateExt selectCoord = null;
            double ha = double.NaN;
            double va = double.NaN;
            double sd = double.NaN;
            double th = double.NaN;
            // GetListData fills the ref arguments and returns true only when an entry exists for
            // the current number. The angles are stored in radians and converted back to DMS for
            // display.
            if (_model.GetListData(_measureCount, ref selectCoord, ref ha, ref va, ref sd, ref th))
            {
                SelectCoord = selectCoord;
                IsHeightChecked = !DoubleExtensions.IsEmpty(selectCoord.Z);
                HA = Melvovex.Calc.AngUtil.RadToDms(ha);
                VA = Melvovex.Calc.AngUtil.RadToDms(va);
                if (DoubleExtensions.IsEmpty(sd))
                {
                    SD = double.NaN;
                    IsSDChecked = false;
                    _IsSDReadOnly = true;
                }
                else
                {
                    SD = sd;
                    IsSDChecked = true;
                    _IsSDReadOnly = false;
                }
                H = th;
                // Delete is enabled only while a stored entry is shown.
                SetButtonEnabled(2, true);
            }
            else
            {
                ClearData();
                SetButtonEnabled(2, false);
            }

            //検索ボタンを有効
            if (_model.PointInfoList.Count > 0)
            {
                // Search is enabled only while the model holds at least one stored point.
                SetButtonEnabled(1, true);
            }
            else
            {
                SetButtonEnabled(1, false);
            }
        }

        void CheckSD()
        {
            // Unchecking SD makes the distance read-only and clears SD and HD. Setting SD to NaN
            // skips the HD recomputation in the SD setter.
            IsSDReadOnly = !IsSDChecked;
			if (!IsSDChecked)
			{
                SD = double.NaN;
				HD = double.NaN;
			}
		}
	}
}
