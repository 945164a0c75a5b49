/*
 * Shows the centering result for the current sighting and registers it as a coordinate. Each time
 * MeasureData reports idle, NotifyIdle asks the centering module for a result and turns it into
 * display strings and into _registCoord, shifted by the station coordinate and heights. The left
 * buttons switch between four display panels. OnRecord saves _registCoord through the model,
 * asking before overwriting a valid stored coordinate. After a successful save it may take a photo
 * and then advances the registration number and name shown in ZahyoCaption.
 */
using ProjectSally.Model;
using ProjectSally.View;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc.Centering;
using System;
using System.Threading.Tasks;
using DbCoordinateExt = ProjectSally.DatabaseExtensions.DbCoordinateExt;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 心出し結果表示ViewModel
    /// </summary>
    public class TSModeShindashiResultViewModel : BaseTSModeProgramViewModel
    {
        /// <summary>
        /// Four flags select the visible panel; OnShown and each left-button handler set exactly
        /// one of them to true.
        /// </summary>
        public bool IsAVD
        {
            get => _isAVD;
            set => Set(ref _isAVD, value);
        }
        private bool _isAVD = true;


        public bool IsAEh
        {
            get => _isAEh;
            set => Set(ref _isAEh, value);
        }
        private bool _isAEh = false;

        public bool IsLEp
        {
            get => _isLEp;
            set => Set(ref _isLEp, value);
        }
        private bool _isLEp = false;

        public bool IsXYZ
        {
            get => _isXYZ;
            set => Set(ref _isXYZ, value);
        }
        private bool _isXYZ = false;


        /// <summary>
        /// 水平角
        /// </summary>
        public string HA
        {
            get => _ha;
            set => Set(ref _ha, value);
        }
        private string _ha;
        /// <summary>
        /// 鉛直角
        /// </summary>
        public string VA
        {
            get => _va;
            set => Set(ref _va, value);
        }
        private string _va;

        /// <summary>
        /// 斜距離
        /// </summary>
        public string SD
        {
            get => _sd;
            set => Set(ref _sd, value);
        }
        private string _sd = "m";

        /// <summary>
        /// 水平距離
        /// </summary>
        public string HD
        {
            get => _hd;
            set => Set(ref _hd, value);
        }
        private string _hd = "m";
        /// <summary>
        /// 比高
        /// </summary>
        public string VD
        {
            get => _vd;
            set => Set(ref _vd, value);
        }
        private string _vd = "m";

        /// <summary>
        /// 左折り角
        /// </summary>
        public string HL
        {
            get => _hl;
            set => Set(ref _hl, value);
        }
        private string _hl = "";

        /// <summary>
        /// 勾配
        /// </summary>
        public string VP
        {
            get => _vp;
            set => Set(ref _vp, value);
        }
        private string _vp = "%";
        /// <summary>
        /// 曲率半径
        /// </summary>
        public string R
        {
            get => _r;
            set => Set(ref _r, value);
        }
        private string _r = "m";

        /// <summary>
        /// X表示
        /// </summary>
        public string StrX
        {
            get => _strX;
            set => Set(ref _strX, value);
        }
        private string _strX = string.Empty;

        /// <summary>
        /// Y表示
        /// </summary>
        public string StrY
        {
            get => _strY;
            set => Set(ref _strY, value);
        }
        private string _strY = string.Empty;

        /// <summary>
        /// Z表示
        /// </summary>
        public string StrZ
        {
            get => _strZ;
            set => Set(ref _strZ, value);
        }
        private string _strZ = string.Empty;

        /// <summary>
        /// 座標文字
        /// </summary>
        public string ZahyoCaption
        {
            get => _zahyoCaption;
            set => Set(ref _zahyoCaption, value);
        }
        private string _zahyoCaption;




        // 子モデル *************************************
        public SyncCommand ButtonZhyCommand { get; }
        private TSModeDataModel Model => TSModeDataModel.Instance();

        // **********************************************/

        /// <summary>
        /// 登録座標
        /// </summary>
        private Xyz _registCoord = new Xyz();

        /// <summary>
        /// 登録座標が有効な結果を保持しているか
        /// </summary>
        private bool _hasRegistCoord = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSModeShindashiResultViewModel() : base()
        {

            this.EnableLeftButton = true;

            this.SetButtonText(0, Properties.Resources.End);
            this.SetLeftButtonText(0, "AVD");
            this.SetLeftButtonText(1, "AEh");
            this.SetLeftButtonText(2, "LE%");
            this.SetLeftButtonText(3, "XYZ");

            ButtonZhyCommand = new SyncCommand(OnButtonZhy);

        }
        #region Override

        public override async void OnButton0()
        {
            await ProgramEnd();
        }

        public override void OnLeftButton0()
        {
            IsAVD = true;
            IsAEh = false;
            IsLEp = false;
            IsXYZ = false;
        }

        public override void OnLeftButton1()
        {
            IsAVD = false;
            IsAEh = true;
            IsLEp = false;
            IsXYZ = false;
        }

        public override void OnLeftButton2()
        {
            IsAVD = false;
            IsAEh = false;
            IsLEp = true;
            IsXYZ = false;
        }

        public override void OnLeftButton3()
        {
            IsAVD = false;
            IsAEh = false;
            IsLEp = false;
            IsXYZ = true;
        }


        public override void OnShown()
        {
            IsAVD = true;
            IsAEh = false;
            IsLEp = false;
            IsXYZ = false;

            HA = "";
            VA = "";
            SD = "m";
            VD = "m";
            HD = "m";
            VP = "%";
            R = "m";
            StrX = string.Empty;
            StrY = string.Empty;
            StrZ = string.Empty;
            // The previous result and registration are cleared before subscribing, so a coordinate
            // from an earlier visit cannot be recorded.
            _registCoord = new Xyz();
            _hasRegistCoord = false;

            // 局数表示の取込
            SetupZhy();

            // The handler is removed again in OnEnd, so the two calls must stay paired; NotifyIdle
            // is what fills every display field.
            MeasureData.SubscribeNotifyIdle(NotifyIdle);     // 計測結果が通知された際ニュートラルに戻す
        }

        public override void OnEnd()
        {
            MeasureData.UnsubscribeNotifyIdle(NotifyIdle);
        }

        public async override void OnRecord()
        {

            // Recording does nothing until NotifyIdle has produced a result.
            if (!_hasRegistCoord) return;

            // A copy is taken before any await, because NotifyIdle may replace _registCoord while
            // this method waits on dialogs or the photo.
            Xyz coord = new Xyz(_registCoord.X, _registCoord.Y, _registCoord.Z);

            Request<InstrumentStatusViewModel>(RequestType.StopMeasure);

            int zno = Model.RegistCoordId;
            string znm = Model.RegistCoordName;

            // 取込設定が上書きである場合
            RegInput reg = ProjectManager.GetContainer<RegInput>();
            // With overwrite enabled, the existing record is looked up by number or by name,
            // following reg.Input, so the user can confirm before it is replaced.
            if (reg.Overwrite)
            {
                // 上書き前の名称検索処理
                DbCoordinateExt beforeZa = (reg.Input == InputType.No) ?
                    Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("No", zno, Melvovex.Database.Comparison.Equal)) :
                    Melvovex.Database.Database.SelectFirst<DbCoordinateExt>(Melvovex.Database.WhereSelector.Gen("Name", znm, Melvovex.Database.Comparison.Equal));

                // 上書き前の座標が有効な値である場合は確認する
                if (beforeZa != null)
                {
                    // Confirmation is asked only when the stored X and Y are not deleted, and for
                    // name input also not empty. Declining returns without saving.
                    if ((reg.Input == InputType.No && !beforeZa.X.IsDeleted() && !beforeZa.Y.IsDeleted()) ||
                        (reg.Input == InputType.Name && !beforeZa.X.IsDeleted() && !beforeZa.Y.IsDeleted() && !beforeZa.X.IsEmpty() && !beforeZa.Y.IsEmpty()))
                    {
                        // PadLeft right-aligns both parts, so number 7 appears as three spaces
                        // then 7.
                        if (!await App.Warning(Properties.Resources.UpdateConfirm + "(" + beforeZa.No.ToString().PadLeft(4) + ":" + beforeZa.Name.PadLeft(16) + ")", Properties.Resources.ConfirmUpdateCoord, IconType.Warning, true)) return;
                    }
                }
            }

            // 上記の確認チェック後、問題なければ上書き前の原簿が無くても新規登録する。
            if (Model.UpsertZa(zno, znm, coord))
            {
                // The photo, the next number and name, the caption refresh and the sound happen
                // only after UpsertZa succeeds; a failed upsert leaves everything as it was.
                await RecAndShot(zno, znm, coord);
                SetNextCoordIdName();
                SetupZhy();
                SoundManager.Play(SoundType.RecData);
            }
        }

        #endregion
        #region Notify
        /// <summary>
        /// アイドル時処理
        /// </summary>
        protected void NotifyIdle()
        {
            // 計測結果の空隙判定
            CenteringResult result = Model.CenteringModule.Compute(new CenteringMeasurement(MeasureData.HA, MeasureData.VA));

            // A null result blanks every field back to its unit-only text and disables recording.
            if (result == null)
            {
                HA = "";
                VA = "";
                HL = "";
                SD = "m";
                VD = "m";
                HD = "m";
                VP = "%";
                R = "m";
                StrX = string.Empty;
                StrY = string.Empty;
                StrZ = string.Empty;
                _hasRegistCoord = false;
            }
            else
            {
                Xyz stCoord;
                double instHeight = 0.0;
                // The station coordinate and instrument height are combined with the target height
                // below to turn the relative result into a coordinate.
                this.Model.GetInstInfo(out stCoord, out instHeight);
                double fsHeight = Model.GetCommonFs();

                // Example: point (1.000, 2.000, 0.500), station (100.000, 200.000, 10.000),
                // instrument height 1.500 and target height 1.200 give (101.000, 202.000, 10.800).
                _registCoord = new Xyz()
                {
                    X = result.Point.X + stCoord.X,
                    Y = result.Point.Y + stCoord.Y,
                    Z = result.Point.Z + stCoord.Z + instHeight - fsHeight,
                };

                // Rounding happens before the strings are built, so the displayed X, Y and Z match
                // what OnRecord would save.
                _registCoord = RoundUtility.Coordinate(_registCoord);
                _hasRegistCoord = true;

                StrX = string.Format("{0:F3}", _registCoord.X);
                StrY = string.Format("{0:F3}", _registCoord.Y);
                StrZ = string.Format("{0:F3}", _registCoord.Z);

                HA = AngUtil.RadToDmsHyphen(result.Ha);
                VA = AngUtil.RadToDmsHyphen(result.Va);
                // HL is the full circle minus Ha; for example, Ha of π/2 gives 3π/2.
                HL = AngUtil.RadToDmsHyphen(Math.PI * 2 - result.Ha);

                SD = string.Format("{0:F3}m", RoundUtility.Numeric(result.Sd));
                VD = string.Format("{0:F3}m", RoundUtility.Numeric(result.Vd));
                HD = string.Format("{0:F3}m", RoundUtility.Numeric(result.Hd));

                R = string.Format("{0:F3}m", RoundUtility.Numeric(result.Radius));

                // The grade is rounded to hundredths; a value of 10000 or more in either sign
                // shows OVER %, while 25.5 shows 25.50 %.
                double val = RoundUtility.Numeric(result.VP, Melvovex.Calc.Digit.Hundredths);

                string str = string.Format("{0:F2} %", val);
                if (val >= 10000 || val <= -10000) str = "OVER %";
                VP = str;


            }
        }


        #endregion


        #region Private

        private async void OnButtonZhy()
        {
            // The flag is set on the shared model before the popup opens, and the caption is
            // rebuilt only when the popup returns true.
            Model.JknInputHasNo = true;
            bool ret = await BaseViewModel.Popup.ShowAsync<bool>(PopupType.JknCoord);
            if (ret)
            {
                // 局数を指定、登録して戻る
                SetupZhy();
            }
        }

        /// <summary>
        /// 登録設定が有効な場合、写真を撮影して撮影完了まで待つ
        /// </summary>
        protected async Task RecAndShot(int no, string name, Melvovex.Calc.Xyz coord)
        {
            // When the setting is off this returns at once. Otherwise it requests a photo and
            // polls PhotoTaking every 10 ms until the photo is finished.
            if (ProjectManager.GetContainer<RegRecAndShot>().IsRecAndShot)
            {
                PhotoParameter param = new PhotoParameter();
                param.Key = "TSモード";
                param.IsPointSet = true;

                param.No = no;
                param.Name = name;
                param.X = coord.X;
                param.Y = coord.Y;
                param.Z = coord.Z;

                Request<VisionViewModel>(RequestType.TakePhoto, param);

                while (VisionViewModel.PhotoTaking)
                {
                    await Task.Delay(10);
                }
            }
        }

        private void SetNextCoordIdName()
        {
            // Starting from the highest stored number, GetNextNoName updates both values by
            // reference. The result becomes the number and name that the next OnRecord and
            // SetupZhy use.
            int zno = Model.GetMaxZno();
            string znm = string.Empty;
            CoordDataModel.GetNextNoName(ref zno, ref znm);

            Model.RegistCoordId = zno;
            Model.RegistCoordName = znm;
        }


        /// <summary>
        /// 座標文字列のセットアップ
        /// </summary>
        private void SetupZhy()
        {
            int no = Model.RegistCoordId;
            string name = Model.RegistCoordName ?? string.Empty;


            // 目標高をプロジェクト設定から取ってくる
            double fs = Model.GetCommonFs();

            // Short names are padded to 13 characters, so P1 gets 11 trailing spaces; longer names
            // are kept as they are.
            if (name.Length < 13)
            {
                name = name.PadRight(13, ' ');
            }
            // The caption has two lines, the number and name, then the target height with three
            // decimals, so 1.2 shows as 1.200.
            ZahyoCaption = $"({no} : {name})\n目標高: {fs:0.000}";
        }
        #endregion
    }
}
