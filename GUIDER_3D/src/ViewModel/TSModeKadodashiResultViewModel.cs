/*
 * Shows live results of the cornering computation and records the computed coordinate. Each idle
 * notification calls Model.CorneringModule.Compute with the current HA and VA, either plainly or
 * with the offsets chosen in OnButton3. It then shifts the result by the station position from
 * GetInstInfo, rounds it, and formats it into the bound strings. OnShown resets the display and
 * subscribes NotifyIdle, and OnEnd removes that subscription. OnRecord saves the last computed
 * coordinate under Model.RegistCoordId and RegistCoordName, takes an optional photo and moves to
 * the next ID. _registCoord and _hasRegistCoord are shared between the idle handlers that write
 * them and OnRecord that reads them.
 */
using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.View;
using ProjectSally.DatabaseExtensions;
using Melvovex;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Cornering;
using Melvovex.Database;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Live stake-out result on the plane. It is refreshed on every idle reading, either directly
    /// or with the chosen offset applied.
    /// </summary>
    public class TSModeKadodashiResultViewModel : BaseTSModeProgramViewModel
    {
        /// <summary>
        /// The four view flags are exclusive, and the left keys 0 to 3 select them.
        /// </summary>
        public bool IsAVD
        {
            get { return _isAVD; }
            set { this.Set(ref _isAVD, value); }
        }

        public bool IsAEh
        {
            get { return _isAEh; }
            set { this.Set(ref _isAEh, value); }
        }
        private bool _isAEh = false;

        public bool IsLEp
        {
            get { return _isLEp; }
            set { this.Set(ref _isLEp, value); }
        }
        private bool _isLEp = false;

        public bool IsXYZ
        {
            get { return _isXYZ; }
            set { this.Set(ref _isXYZ, value); }
        }
        private bool _isXYZ = false;

        /// <summary>
        /// Chooses InOffset or InNormal on every idle reading, and chooses between leaving offset
        /// mode and ending the program in OnButton0. It is set only after the offset popup returns
        /// values, and it is cleared by OnButton0 and OnShown.
        /// </summary>
        private bool _isOffsetMode = false;

        public string HA
        {
            get { return _ha; }
            set { this.Set(ref _ha, value); }
        }
        private string _ha = "";

        public string VA
        {
            get { return _va; }
            set { this.Set(ref _va, value); }
        }
        private string _va = "";

        /// <summary>
        /// Starts true so the AVD view is the default, which matches OnShown and OnLeftButton0.
        /// </summary>
        private bool _isAVD = true;

        public string SD
        {
            get { return _sd; }
            set { this.Set(ref _sd, value); }
        }
        /// <summary>
        /// Unit-only placeholders are shown while no result exists.
        /// </summary>
        private string _sd = "m";

        public string HD
        {
            get { return _hd; }
            set { this.Set(ref _hd, value); }
        }
        private string _hd = "m";

        public string VD
        {
            get { return _vd; }
            set { this.Set(ref _vd, value); }
        }
        private string _vd = "m";

        public string HL
        {
            get { return _hl; }
            set { this.Set(ref _hl, value); }
        }
        private string _hl = "";

        public string VP
        {
            get { return _vp; }
            set { this.Set(ref _vp, value); }
        }
        private string _vp = "%";


        public string StrX
        {
            get { return _strX; }
            set { this.Set(ref _strX, value); }
        }
        private string _strX = string.Empty;

        public string StrY
        {
            get { return _strY; }
            set { this.Set(ref _strY, value); }
        }
        private string _strY = string.Empty;

        public string StrZ
        {
            get { return _strZ; }
            set { this.Set(ref _strZ, value); }
        }
        private string _strZ = string.Empty;

        public string ZahyoCaption
        {
            get { return _zahyoCaption; }
            set { this.Set(ref _zahyoCaption, value); }
        }
        /// <summary>
        /// Stays null until SetupZhy first runs in OnShown.
        /// </summary>
        private string _zahyoCaption;

        public SyncCommand ButtonZhyCommand { get; private set; }

        protected TSModeDataModel Model
        {
            // Read through TSModeDataModel.Instance() on every access, so the offsets written in
            // OnButton3 are read back through the same call in InOffset.
            get { return TSModeDataModel.Instance(); }
        }

        /// <summary>
        /// The last computed coordinate. OnRecord saves this value, not a fresh measurement.
        /// </summary>
        private Xyz _registCoord = new Xyz();

        /// <summary>
        /// 登録座標が有効な結果を保持しているか
        /// </summary>
        private bool _hasRegistCoord = false;
        /// <summary>
        /// Sets the normal-mode labels, with End on key 0 and offset on key 3, which OnButton0
        /// restores when it leaves offset mode.
        /// </summary>
        public TSModeKadodashiResultViewModel()
        {
            EnableLeftButton = true;

            SetButtonText(0, Properties.Resources.End);
            SetButtonText(3, "ｵﾌｾｯﾄ");

            SetLeftButtonText(0, "AVD");
            SetLeftButtonText(1, "AEh");
            SetLeftButtonText(2, "LE%");
            SetLeftButtonText(3, "XYZ");

            ButtonZhyCommand = new SyncCommand(OnButtonZhy);
        }

        /// <summary>
        /// In offset mode key 0 acts as back. It restores the normal labels and title and clears
        /// the flag, so the next idle reading goes through InNormal.
        /// </summary>
        public override async void OnButton0()
        {
            if (_isOffsetMode)
            {
                SetButtonText(0, Properties.Resources.End);
                SetButtonText(3, "ｵﾌｾｯﾄ");
                RevertTitle();
                _isOffsetMode = false;
            }
            else
            {
                // Outside offset mode the same key ends the program.
                await ProgramEnd();
            }
        }

        public override async void OnButton3()
        {
            // The popup returns null on cancel. Otherwise element 0 is the distance offset, and
            // element 1 is a height offset for one point or a base point index for two points.
            var strategy = this.Model.Is2PointCornering ? await Popup.ShowAsync<double[]>(PopupType.Kadodashi2PointOffset, null, null) : await Popup.ShowAsync<double[]>(PopupType.Kadodashi1PointOffset, null, null);

            // A cancelled popup leaves the model and the mode unchanged.
            if (strategy != null)
            {
                this.Model.EnableOffset = true;
                this.Model.DistanceOffset = strategy[0];
                if (!this.Model.Is2PointCornering)
                {
                    this.Model.RelativeHeightOffset = strategy[1];
                }
                else
                {
                    // The index arrives as a double and is truncated to int before the enum cast,
                    // so 1.0 becomes the enum value whose underlying number is 1.
                    this.Model.BasePointOffset = (CorneringOffsetBasePoint)((int)strategy[1]);
                }
                // Switches to the offset layout, and OnButton0 puts the normal labels back.
                SetButtonText(0, "戻る");
                SetButtonText(3, "");
                this.ChangeTitle(Properties.Resources.KadodashiKansoku + "(" + Properties.Resources.Offset + ")");
                // Set last, after all offsets are stored in the model, so the next idle reading in
                // InOffset sees the complete set.
                _isOffsetMode = true;
            }
        }

        /// <summary>
        /// Each left key sets its own flag and clears the other three, so exactly one view flag
        /// stays true.
        /// </summary>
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

        /// <summary>
        /// Restores the default AVD view, leaves offset mode and puts the unit placeholders back
        /// before any reading arrives.
        /// </summary>
        public override void OnShown()
        {
            IsAVD = true;
            IsAEh = false;
            IsLEp = false;
            IsXYZ = false;

            _isOffsetMode = false;

            HA = "";
            VA = "";
            SD = "m";
            VD = "m";
            HD = "m";
            VP = "%";

            StrX = string.Empty;
            StrY = string.Empty;
            StrZ = string.Empty;

            // Reset so that a record made before the first idle result saves nothing.
            _registCoord = new Xyz();
            _hasRegistCoord = false;

            // The caption is built before subscribing, so it already shows the current ID, name
            // and target height when results start.
            SetupZhy();
            MeasureData.SubscribeNotifyIdle(NotifyIdle);
        }

        public override void OnEnd()
        {
            // Pairs with the subscription made in OnShown.
            MeasureData.UnsubscribeNotifyIdle(NotifyIdle);
        }

        public override async void OnRecord()
        {
            // Without a valid computed result the record request is ignored silently.
            if (!_hasRegistCoord) return;

            // Copied before anything awaits, so later idle updates cannot change the values being
            // saved.
            Xyz coord = new Xyz(_registCoord.X, _registCoord.Y, _registCoord.Z);

            // Measuring is stopped before the overwrite prompt and the database write.
            Request<InstrumentStatusViewModel>(RequestType.StopMeasure);

            // Read once and used for the overwrite lookup, the upsert, the photo and the next-ID
            // step alike.
            var zno = this.Model.RegistCoordId;
            var znm = this.Model.RegistCoordName;

            // 上書きチェック（非同期の為 ここに記載）
            RegInput input = ProjectManager.GetContainer<RegInput>();
            // Ask before overwriting only when the existing record has usable X and Y. For name
            // lookups, empty values also count as unused.
            if (input.Overwrite)
            {
                // Looks up the existing record by number when input is by number, and by name
                // otherwise.
                var coord2 = input.Input == InputType.No ? Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.No), zno, Comparison.Equal)) : Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen(nameof(DbCoordinateExt.Name), znm, Comparison.Equal));
                if (coord2 != null)
                {// IDが存在した
                    if ((input.Input == InputType.No && !coord2.X.IsDeleted() && !coord2.Y.IsDeleted()) ||
                        (input.Input == InputType.Name && !coord2.X.IsDeleted() && !coord2.Y.IsDeleted() && !coord2.X.IsEmpty() && !coord2.Y.IsEmpty()))
                    {
                        // The prompt pads the number to 4 and the name to 16 characters, so 12 and
                        // "P1" show as "  12:" followed by 14 spaces and "P1". Answering no
                        // returns without saving.
                        if (!await App.Warning(Properties.Resources.UpdateConfirm + "(" + coord2.No.ToString().PadLeft(4) + ":" + coord2.Name.PadLeft(16) + ")", Properties.Resources.ConfirmUpdateCoord, IconType.Warning, true))
                            return;
                    }
                }
            }

            // 座標値の登録
            if (this.Model.UpsertZa(zno, znm, coord))
            {
                // レコード&撮影
                await RecAndShot(zno, znm, coord);

                // 次のID&機器点名に変更
                SetNextCoordIdName();

                // 表示座標更新
                SetupZhy();

                // Reached only when UpsertZa returns true and any photo wait has ended. On false,
                // the ID, name and caption are left unchanged.
                SoundManager.Play(SoundType.RecData);
            }
        }

        /// <summary>
        /// 角出しの観測結果を表示します。
        /// </summary>
        protected virtual void NotifyIdle()
        {
            // Checked on every reading, so a mode change takes effect from the next idle
            // notification.
            if (_isOffsetMode)
            {
                InOffset();
            }
            else
            {
                InNormal();
            }
        }

        /// <summary>
        /// 角出しの観測結果を表示します。
        /// </summary>
        private void InNormal()
        {
            // In this path the angle strings come straight from the instrument reading. Only the
            // distances, grade and coordinates come from Compute.
            HA = MeasureData.StrHA;
            VA = MeasureData.StrVA;
            HL = MeasureData.StrHL;

            // 有効面が作られていなかったらnullが返ってくる
            var strategy = this.Model.CorneringModule.Compute(new CorneringMeasurement(MeasureData.HA, MeasureData.VA));
            // Until a plane exists, the coordinates are cleared and nothing is recorded.
            if (strategy == null)
            {
                // _registCoord keeps its old value here, but OnRecord checks this flag and will
                // not save it.
                _hasRegistCoord = false;
                SD = "m";
                VD = "m";
                HD = "m";
                VP = "%";

                StrX = string.Empty;
                StrY = string.Empty;
                StrZ = string.Empty;
            }
            else
            {
                Xyz sokuten;
                double si;
                // Supplies the station coordinate and si, which are added to the computed point
                // below.
                this.Model.GetInstInfo(out sokuten, out si);

                var bs = this.Model.GetCommonFs();

                // Instrument-relative point moved to the station. Z adds the instrument height and
                // subtracts the target height. For example, a point Z of 1.0, station Z of 10.0,
                // instrument height 1.5 and target height 1.2 give 11.3.
                _registCoord = new Xyz
                {
                    X = strategy.Point.X + sokuten.X,
                    Y = strategy.Point.Y + sokuten.Y,
                    Z = strategy.Point.Z + sokuten.Z + si - bs
                };
                // The rounded value is stored, so OnRecord saves the rounded coordinate rather
                // than the raw sum.
                _registCoord = RoundUtility.Coordinate(_registCoord);
                _hasRegistCoord = true;
                StrX = string.Format("{0:F3}", _registCoord.X);
                StrY = string.Format("{0:F3}", _registCoord.Y);
                StrZ = string.Format("{0:F3}", _registCoord.Z);

                // 水平距離
                SD = string.Format("{0:F3}m", RoundUtility.Numeric(strategy.Sd));
                // 高さ
                VD = string.Format("{0:F3}m", RoundUtility.Numeric(strategy.Vd));
                // 傾斜距離
                HD = string.Format("{0:F3}m", RoundUtility.Numeric(strategy.Hd));

                // Rounded to two digits before the range check, so -15000.004 becomes -15000.00
                // and is shown as "OVER %", while 9999.5 is shown as "9999.50 %".
                double v = RoundUtility.Numeric(strategy.VP, Digit.Two);
                var s = string.Format("{0:F2} %", v);
                // A grade of ±10000 % or more is shown as OVER, because such values are too large
                // to display.
                if (v >= 10000 || v <= -10000)
                {
                    s = "OVER %";
                }
                VP = s;
            }
        }

        private void InOffset()
        {
            // Both branches pass DistanceOffset. The two-point branch adds BasePointOffset, and
            // the one-point branch adds RelativeHeightOffset.
            var strategy = this.Model.Is2PointCornering ? this.Model.CorneringModule.Compute(new CorneringMeasurement(MeasureData.HA, MeasureData.VA), this.Model.DistanceOffset, this.Model.BasePointOffset) : this.Model.CorneringModule.Compute(new CorneringMeasurement(MeasureData.HA, MeasureData.VA), this.Model.DistanceOffset, this.Model.RelativeHeightOffset);

            // In offset mode a missing result also blanks the angle fields, unlike InNormal.
            if (strategy == null)
            {
                _hasRegistCoord = false;
                HA = "";
                VA = "";
                HL = "";
                SD = "m";
                VD = "m";
                HD = "m";
                VP = "%";

                StrX = string.Empty;
                StrY = string.Empty;
                StrZ = string.Empty;
            }
            else
            {
                Xyz sokuten;
                double si;
                // The station shift is the same as in InNormal, so both modes store coordinates
                // the same way.
                this.Model.GetInstInfo(out sokuten, out si);

                var bs = this.Model.GetCommonFs();

                _registCoord = new Xyz
                {
                    X = strategy.Point.X + sokuten.X,
                    Y = strategy.Point.Y + sokuten.Y,
                    Z = strategy.Point.Z + sokuten.Z + si - bs
                };
                // Rounded before it is stored and formatted, as in InNormal.
                _registCoord = RoundUtility.Coordinate(_registCoord);
                _hasRegistCoord = true;
                StrX = string.Format("{0:F3}", _registCoord.X);
                StrY = string.Format("{0:F3}", _registCoord.Y);
                StrZ = string.Format("{0:F3}", _registCoord.Z);

                // 水平角
                HA = AngUtil.RadToDmsHyphen(strategy.Ha);
                // 垂直角
                VA = AngUtil.RadToDmsHyphen(strategy.Va);
                // 左回り水平角
                HL = AngUtil.RadToDmsHyphen(2.0 * System.Math.PI - strategy.Ha);

                // 水平距離
                SD = string.Format("{0:F3}m", RoundUtility.Numeric(strategy.Sd));
                // 高さ
                VD = string.Format("{0:F3}m", RoundUtility.Numeric(strategy.Vd));
                // 傾斜距離
                HD = string.Format("{0:F3}m", RoundUtility.Numeric(strategy.Hd));

                // The angle strings above come from the computed Ha and Va in radians, not from
                // the instrument, and HL is 2π − Ha, so an Ha of π/2 gives 3π/2. The grade uses
                // the same two-digit rounding and ±10000 cutoff as InNormal.
                var v = RoundUtility.Numeric(strategy.VP, Digit.Two);
                var s = string.Format("{0:F2} %", v);
                if (v >= 10000 || v <= -10000)
                {
                    s = "OVER %";
                }
                VP = s;
            }
        }

        private async void OnButtonZhy()
        {
            // Set before the popup opens, so the popup can read it.
            this.Model.JknInputHasNo = true;
            var ret = await Popup.ShowAsync<bool>(PopupType.JknCoord, null, null);
            // The caption is rebuilt only when the popup returns true.
            if (ret)
            {
                SetupZhy();
            }
        }

        /// <summary>撮影機能</summary>
        protected async Task RecAndShot(int no, string name, Xyz coord)
        {
            // The photo step runs only when the IsRecAndShot setting is on. Otherwise the method
            // completes at once.
            RegRecAndShot xReg = ProjectManager.GetContainer<RegRecAndShot>();
            if (xReg.IsRecAndShot)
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

                // 撮影完了を待つ
                while (VisionViewModel.PhotoTaking)
                {
                    // Polls every 10 ms with no upper bound. OnRecord does not move to the next ID
                    // until PhotoTaking turns false.
                    await Task.Delay(10); // 単に値のチェック
                }
            }
        }

        /// <summary>現在の連番IDと機器点名を次の値に設定します。</summary>
        private void SetNextCoordIdName()
        {
            // The next ID comes from the largest stored number, so gaps in the numbering are not
            // reused.
            var zno = this.Model.GetMaxZno();
            // Starts empty, and GetNextNoName updates both values through ref from the largest
            // stored number.
            var znm = string.Empty;
            CoordDataModel.GetNextNoName(ref zno, ref znm);

            // Stored in the model so that SetupZhy, called right after in OnRecord, shows the new
            // pair.
            this.Model.RegistCoordId = zno;
            this.Model.RegistCoordName = znm;
        }

        private void SetupZhy()
        {
            int noBase = this.Model.RegistCoordId;
            // A null name is treated as empty, so padding and formatting never meet null.
            string nmBase = this.Model.RegistCoordName ?? string.Empty;
            double fsBase = this.Model.GetCommonFs();

            // Padded to 13 characters so the caption width stays steady for short names.
            if (nmBase.Length < 13)
            {
                // "A1" becomes "A1" followed by 11 spaces, and names of 13 characters or more are
                // kept unchanged.
                nmBase = nmBase.PadRight(13, ' ');
            }

            // ID 5, name "A1" and a target height of 1.2 give "(5 : A1" plus 11 spaces and ")" on
            // the first line, then "目標高: 1.200".
            this.ZahyoCaption = $"({noBase} : {nmBase})\n目標高: {fsBase:0.000}";
        }
    }
}
