/*
 * Drives a paged total-station setup that finds the instrument point by resection from three known
 * points, optionally gives it a height, offers to register it, and then orients the horizontal
 * angle on one of the known points. After construction, the page number is changed only in
 * ChangePage, and it is the shared state everything branches on: the four function buttons, the
 * measure and record events, and the labels set in ButtonUpdate. Pages 0, 2 and 4 take each known
 * point's X and Y. Pages 1, 3 and 5 store the angles and slope distance sighted to that point, and
 * page 5 then runs the resection that fills ResultX and ResultY. Page 6 takes elevation and
 * heights, page 7 sights a point to derive ResultZ, and page 8 offers registration before page 9.
 * The three adopt commands compute a back-sight angle from ResultX/ResultY, store the instrument
 * and back-sight data through the model, and end the program.
 */
using ProjectSally.DatabaseExtensions;
using static ProjectSally.Extensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using ProjectSally.ViewModelDatabase;
using ProjectSally.ViewSource;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Resection;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// TS　3点設置ビューモデル
    /// </summary>
    public class TSMode3PointSetupViewModel : BaseTSModeProgramViewModel
    {

        // 場側座標X
        private double _x;
        /// <summary>
        /// First known point's X; it is set to NaN in OnShown to mean not yet entered, and button 3
        /// on page 0 refuses to move on while it is still NaN.
        /// </summary>
        public double X
        {
            get { return this._x; }
            set { Set(ref _x, value); }
        }

        // 場側座標Y
        private double _y;
        public double Y
        {
            get { return this._y; }
            set { Set(ref _y, value); }
        }

        // 場側座標XX
        private double _xx;
        /// <summary>
        /// Second known point's X, with the same NaN rule as X, checked on page 2.
        /// </summary>
        public double XX
        {
            get { return this._xx; }
            set { Set(ref _xx, value); }
        }

        // 場側座標YY
        private double _yy;
        public double YY
        {
            get { return this._yy; }
            set { Set(ref _yy, value); }
        }

        // 場側座標XXX
        private double _xxx;
        /// <summary>
        /// Third known point's X, with the same NaN rule, checked on page 4.
        /// </summary>
        public double XXX
        {
            get { return this._xxx; }
            set { Set(ref _xxx, value); }
        }

        // 場側座標YYY
        private double _yyy;
        public double YYY
        {
            get { return this._yyy; }
            set { Set(ref _yyy, value); }
        }

        // 標高値
        private double _elevation;
        /// <summary>
        /// Starts as NaN in OnShown and must be entered before Next on page 6; it is the base of
        /// the ResultZ formula on page 7.
        /// </summary>
        public double Elevation
        {
            get { return this._elevation; }
            set { Set(ref _elevation, value); }
        }

        // 器械高
        private double _instrumentHeight;
        /// <summary>
        /// Loaded from the model's instrument info in OnShown; it is subtracted in the ResultZ
        /// formula and stored with the instrument point in SetBackSignt.
        /// </summary>
        public double InstrumentHeight
        {
            get { return this._instrumentHeight; }
            set { Set(ref _instrumentHeight, value); }
        }

        // 視準高
        private double _foresightHeight;
        /// <summary>
        /// Loaded from the model's shared value in OnShown and written back there after a height
        /// sighting on page 7.
        /// </summary>
        public double ForesightHeight
        {
            get { return this._foresightHeight; }
            set { Set(ref _foresightHeight, value); }
        }

        // 器械点X
        private double _resultX;
        /// <summary>
        /// Instrument point X, filled only by a successful resection on page 5 and used for
        /// registration and every adopt command.
        /// </summary>
        public double ResultX
        {
            get { return this._resultX; }
            set { Set(ref _resultX, value); }
        }

        // 器械点Y
        private double _resultY;
        public double ResultY
        {
            get { return this._resultY; }
            set { Set(ref _resultY, value); }
        }

        // 器械点Z
        private double _resultZ;
        /// <summary>
        /// Instrument point Z, set either by the height sighting on page 7 or from the current
        /// instrument Z when Unuse is pressed on page 6.
        /// </summary>
        public double ResultZ
        {
            get { return this._resultZ; }
            set { Set(ref _resultZ, value); }
        }

        //　1点目水平角
        public double Ha1 { get; set; }

        //　1点目鉛直角
        public double Va1 { get; set; }

        //　1点目斜距
        public double Sd1 { get; set; }

        //　2点目水平角
        public double Ha2 { get; set; }

        //　2点目鉛直角
        public double Va2 { get; set; }

        //　2点目斜距
        public double Sd2 { get; set; }

        //　3点目水平角
        public double Ha3 { get; set; }

        //　3点目鉛直角
        public double Va3 { get; set; }

        //　3点目斜距
        public double Sd3 { get; set; }

        // ページ番号値
        private int _currentPage = 0;

        /// <summary>
        /// These are computed from _currentPage and have no setters, so ChangePage must raise a
        /// change for each of them; exactly one is true for pages 0 to 9.
        /// </summary>
        public bool IsPage0 => _currentPage == 0;
        public bool IsPage1 => _currentPage == 1;
        public bool IsPage2 => _currentPage == 2;
        public bool IsPage3 => _currentPage == 3;
        public bool IsPage4 => _currentPage == 4;
        public bool IsPage5 => _currentPage == 5;
        public bool IsPage6 => _currentPage == 6;
        public bool IsPage7 => _currentPage == 7;
        public bool IsPage8 => _currentPage == 8;
        public bool IsPage9 => _currentPage == 9;


        /// <summary>採用コマンド1</summary>
        public SyncCommand AdoptFirstPointCommand { get; }
        /// <summary>採用コマンド2</summary>
        public SyncCommand AdoptSecondPointCommand { get; }
        /// <summary>採用コマンド3</summary>
        public SyncCommand AdoptThirdPointCommand { get; }

        /// <summary>
        /// モデル
        /// </summary>
        public TSModeDataModel Model => TSModeDataModel.Instance();


        /// <summary>
        /// 計測中フラグ
        /// </summary>
        private bool _isMeasuring = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TSMode3PointSetupViewModel()
        {
            // コマンド定義
            AdoptFirstPointCommand = new SyncCommand(AdoptFirstPoint);
            // Each adopt command wraps a private method that ends in SetBackSignt, so running any
            // of them finishes the program.
            AdoptSecondPointCommand = new SyncCommand(AdoptSecondPoint);
            AdoptThirdPointCommand = new SyncCommand(AdoptThirdPoint);
        }


        public override void OnShown()
        {
            // Only the instrument height is taken from the current instrument info here; the
            // stored point is read again in OnButton1 if the height step is skipped.
            this.Model.GetInstInfo(out Xyz xyz, out double ih);
            InstrumentHeight = ih;

            // Starts from the shared foresight height, which a height sighting on page 7 writes
            // back through SetCommonFs.
            ForesightHeight = Model.GetCommonFs();

            // NaN marks each coordinate and the elevation as not entered, which is what the Next
            // checks in OnButton3 test for.
            X = double.NaN;
            Y = double.NaN;
            XX = double.NaN;
            YY = double.NaN;
            XXX = double.NaN;
            YYY = double.NaN;
            Elevation = double.NaN;

            // Every opening restarts at page 0, which also relabels the buttons and clears the
            // measure count.
            ChangePage(0);
        }

        /// <summary>
        /// ボタン0押下
        /// </summary>
        public override async void OnButton0()
        {
            // プログラム終了
            await ProgramEnd();
        }

        /// <summary>
        /// ボタン1押下
        /// </summary>
        public override async void OnButton1()
        {
            // Button 1 is Reference on pages 0, 2 and 4, Unuse on page 6 and Regist on page 8; on
            // other pages no case matches and nothing happens.
            switch (_currentPage)
            {
                // The popup's bool result is ignored; whatever ReferencePoint holds once it closes
                // is copied into the first known point, and if it is null, X and Y keep their
                // earlier values, which are NaN straight after OnShown.
                case 0:
                    {
                        // 基準点
                        await Popup.ShowAsync<bool>(PopupType.RefCoord);
                        // 選択された点を入力済みとして扱う
                        if (this.Model.ReferencePoint != null)
                        {
                            // 場側座標X
                            X = this.Model.ReferencePoint.X;

                            // 場側座標Y
                            Y = this.Model.ReferencePoint.Y;
                        }

                        break;
                    }
                // Same pattern for the second known point, filling XX and YY.
                case 2:
                    {
                        // 基準点
                        await Popup.ShowAsync<bool>(PopupType.RefCoord);
                        // 選択された点を入力済みとして扱う
                        if (this.Model.ReferencePoint != null)
                        {
                            // 場側座標X
                            XX = this.Model.ReferencePoint.X;

                            // 場側座標Y
                            YY = this.Model.ReferencePoint.Y;
                        }

                        break;
                    }
                // Same pattern for the third known point, filling XXX and YYY.
                case 4:
                    {
                        // 基準点
                        await Popup.ShowAsync<bool>(PopupType.RefCoord);
                        // 選択された点を入力済みとして扱う
                        if (this.Model.ReferencePoint != null)
                        {
                            // 場側座標X
                            XXX = this.Model.ReferencePoint.X;

                            // 場側座標Y
                            YYY = this.Model.ReferencePoint.Y;
                        }

                        break;
                    }
                // On page 6 button 1 is labelled Unuse. It skips the height sighting on page 7 and
                // goes straight to page 8, so ResultZ takes the current instrument point Z.
                case 6:
                    {
                        // 標高を使わない場合は現在の器械点Zを維持する
                        this.Model.GetInstInfo(out Xyz instXyz, out _);
                        ResultZ = instXyz.Z;

                        // 次のページへ
                        ChangePage(8);
                        break;
                    }
                case 8:
                    {
                        // 登録 条件をみたしていない場合も反応させてアラートを出す
                        bool ret = await Popup.ShowAsync<bool>(PopupType.RegCoord);
                        // A false popup result leaves page 8 open with no message.
                        if(ret)
                        {
                            // ResultZ is stored as it stands. If page 7 was skipped through Unuse,
                            // this is the current instrument point Z.
                            var coord = new DbCoordinateExt(this.Model.RegistCoordId, this.Model.RegistCoordName, ResultX, ResultY, ResultZ);
                            // Only a successful AddCoord advances to page 9; on failure an error
                            // is shown and page 8 stays open, so Regist can be pressed again.
                            if (CoordDataModel.AddCoord(coord))
                            {
                                SoundManager.Play(SoundType.RecData);

                                // 次のページへ
                                ChangePage(_currentPage + 1);
                            }
                            else
                            {
                                await App.Error(Resources.Error, Resources.AlertFailedToRegistCoord, IconType.Error, true);
                            }
                        }                        
                        break;
                    }
            }
        }

        /// <summary>
        /// ボタン2押下
        /// </summary>
        public override void OnButton2()
        {
            // Prev from a sighting page returns to the input page just before it. From pages 2, 4
            // and 8 it goes back two pages, skipping the earlier sighting; for example, page 8
            // returns to 6, not 7. Pages 0, 6 and 9 have no case.
            switch (_currentPage)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                    {
                        // 前のページへ
                        ChangePage(_currentPage - 1);
                        break;
                    }
                case 2:
                case 4:
                case 8:
                    {
                        // 前のページへ
                        ChangePage(_currentPage - 2);
                        break;
                    }
            }
        }

        /// <summary>
        /// ボタン3押下
        /// </summary>
        public override async void OnButton3()
        {
            // Next checks that the values this page collects are set, reports the first missing
            // one and stays on the page; only when all are present does it advance.
            switch (_currentPage)
            {
                case 0:
                    {
                        if (double.IsNaN(X))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputX, IconType.Error, true);
                            return;
                        }

                        // 0ページは座標入力済み? 
                        if (double.IsNaN(Y))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputY, IconType.Error, true);
                            return;
                        }

                        // 次のページへ
                        ChangePage(_currentPage + 1);

                        break;
                    }
                case 2:
                    {
                        if (double.IsNaN(XX))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputX, IconType.Error, true);
                            return;
                        }

                        // 2ページは座標入力済み? 
                        if (double.IsNaN(YY))
                        {
                            await App.Error(
                                Resources.InputError,
                                Resources.AlertInputY,
                                IconType.Error,
                                true
                            ); return;
                        }

                        // 次のページへ
                        ChangePage(_currentPage + 1);

                        break;
                    }
                case 4:
                    {
                        if (double.IsNaN(XXX))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputX, IconType.Error, true);
                            return;
                        }
                        // 4ページは座標入力済み? 
                        if (double.IsNaN(YYY))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputY, IconType.Error, true);
                            return;
                        }

                        // 次のページへ
                        ChangePage(_currentPage + 1);

                        break;
                    }
                // Page 6 checks elevation, instrument height and foresight height in that order,
                // since all three feed the ResultZ formula on page 7.
                case 6:
                    {
                        if (double.IsNaN(Elevation))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputElevation, IconType.Error, true);
                            return;
                        }
                        // 器械高入力済み? 
                        if (double.IsNaN(InstrumentHeight))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputInstrumentHeight, IconType.Error, true);
                            return;
                        }
                        // 視準高入力済み? 
                        if (double.IsNaN(ForesightHeight))
                        {
                            await App.Error(Resources.InputError, Resources.AlertInputForesightHeight, IconType.Error, true);
                            return;
                        }

                        // 次のページへ
                        ChangePage(_currentPage + 1);

                        break;
                    }
                // From page 8, Next (labelled Setting) moves to page 9 without registering the
                // coordinate.
                case 8:
                    {
                        // 次のページへ
                        ChangePage(_currentPage + 1);
                        break;
                    }
            }
        }

        /// <summary>
        /// 据付点、後視点の設定画面遷移
        /// </summary>
        private async void SetBackSignt(Xyz instPt, Xyz backPt, double backHa)
        {
            // 座標取得とHzAngの丸めを実施
            instPt = RoundUtility.Coordinate(instPt);
            // The back-sight point and the angle are rounded like the instrument point before any
            // of them is stored, so the angle setting, instrument info and back-sight info all
            // receive the rounded values.
            backPt = RoundUtility.Coordinate(backPt);
            backHa = RoundUtility.Angle(backHa);

            // 後視点の方位角を設定(補正値は無し)
            AngleManager.SetHorizontalAngle(MeasureData.HA, backHa, false);

            // 機械高と器械点を登録
            this.Model.SetInstInfo(instPt, InstrumentHeight);

            // 後視点座標を保持
            this.Model.SetBackSightInfo(backPt);

            // 終了
            await ProgramEnd();
        }

        /// <summary>
        /// 採点点採用処理
        /// 既知点1に後視方向角セットアップを行う
        /// </summary>
        private void AdoptFirstPoint()
        {
            // TSからみた器械点
            var InstPt = new Xyz(ResultX, ResultY, ResultZ);
            // 後視点
            var backPt = new Xyz(X, Y, 0);
            // 後視方向角
            var backAngle = BasicCalc.DirectionAngle(InstPt, backPt) - Ha1;
            // 現在の視準方向角を取得
            var currentHz = MeasureData.HA;
            // The back-sight angle is the direction from the resected point to known point 1,
            // minus the horizontal angle read when that point was sighted, plus the current
            // reading. Traced: direction 50, Ha1 20 and current reading 100 give backAngle 30 and
            // 130 before AngUtil.Normalize.
            var backHa = AngUtil.Normalize(currentHz + backAngle);

            // SetBackSignt stores the orientation, instrument point and back-sight point, then
            // ends the program, so adopting is the last step of the flow.
            SetBackSignt(InstPt, backPt, backHa);
        }

        /// <summary>
        /// 採点点採用処理
        /// 既知点2に後視方向角セットアップを行う
        /// </summary>
        private void AdoptSecondPoint()
        {
            // TSからみた器械点
            var instPt = new Xyz(ResultX, ResultY, ResultZ);
            // 後視点
            var backPt = new Xyz(XX, YY, 0);
            // 後視方向角
            var backAngle = BasicCalc.DirectionAngle(instPt, backPt) - Ha2;
            // 現在の視準方向角を取得
            var currentHz = MeasureData.HA;
            // Same calculation as for the first point, using the direction to known point 2 and
            // the angle Ha2 read when it was sighted.
            var backHa = AngUtil.Normalize(currentHz + backAngle);

            // Ends the program through SetBackSignt with known point 2 as the back-sight.
            SetBackSignt(instPt, backPt, backHa);
        }

        /// <summary>
        /// 採点点採用処理
        /// 既知点3に後視方向角セットアップを行う
        /// </summary>
        private void AdoptThirdPoint()
        {
            // TSからみた器械点
            var instPt = new Xyz(ResultX, ResultY, ResultZ);
            // 後視点
            var backPt = new Xyz(XXX, YYY, 0);
            // 後視方向角
            var backAngle = BasicCalc.DirectionAngle(instPt, backPt) - Ha3;
            // 現在の視準方向角を取得
            var currentHz = MeasureData.HA;
            // Same calculation using the direction to known point 3 and Ha3.
            var backHa = AngUtil.Normalize(currentHz + backAngle);

            // Ends the program through SetBackSignt with known point 3 as the back-sight.
            SetBackSignt(instPt, backPt, backHa);
        }

        /// <summary>
        /// ページ遷移処理
        /// </summary>
        private void ChangePage(int page)
        {
            // Every change, even to the same page, relabels the buttons, notifies all ten IsPage
            // properties and resets MeasureCount, so a partial reading count never carries into
            // another page.
            _currentPage = page;

            // ボタンの更新を行う
            ButtonUpdate();

            // ページ移動に合わせて表示更新
            RaisePropertyChanged(nameof(IsPage0));
            RaisePropertyChanged(nameof(IsPage1));
            RaisePropertyChanged(nameof(IsPage2));
            RaisePropertyChanged(nameof(IsPage3));
            RaisePropertyChanged(nameof(IsPage4));
            RaisePropertyChanged(nameof(IsPage5));
            RaisePropertyChanged(nameof(IsPage6));
            RaisePropertyChanged(nameof(IsPage7));
            RaisePropertyChanged(nameof(IsPage8));
            RaisePropertyChanged(nameof(IsPage9));

            // 計測回数クリア
            this.Model.MeasureCount = 0;
        }

        /// <summary>
        /// ボタン更新
        /// </summary>
        private void ButtonUpdate()
        {
            // Input pages 0, 2 and 4 show Reference and Next. Sighting pages 1, 3, 5 and 7 show
            // only Prev, because measuring there runs through OnRecord and OnMeasure. Page 6 shows
            // Unuse and Next, page 8 shows Regist, Prev and Setting, and page 9 only End; End
            // appears on every page.
            switch (_currentPage)
            {
                case 0:
                    {
                        SetButtonText(0, Resources.End);
                        SetButtonText(1, Resources.Reference);
                        SetButtonText(2, string.Empty);
                        SetButtonText(3, Resources.Next);
                        break;
                    }
                case 1:
                case 3:
                case 5:
                case 7:
                    {
                        SetButtonText(0, Resources.End);
                        SetButtonText(1, string.Empty);
                        SetButtonText(2, Resources.Prev);
                        SetButtonText(3, string.Empty);
                        break;
                    }
                case 2:
                case 4:
                    {
                        SetButtonText(0, Resources.End);
                        SetButtonText(1, Resources.Reference);
                        SetButtonText(2, Resources.Prev);
                        SetButtonText(3, Resources.Next);
                        break;
                    }
                case 6:
                    {
                        SetButtonText(0, Resources.End);
                        SetButtonText(1, Resources.Unuse);
                        SetButtonText(2, string.Empty);
                        SetButtonText(3, Resources.Next);
                        break;
                    }
                case 8:
                    {
                        SetButtonText(0, Resources.End);
                        SetButtonText(1, Resources.Regist);
                        SetButtonText(2, Resources.Prev);
                        SetButtonText(3, Resources.Setting);
                        break;
                    }
                case 9:
                    {
                        SetButtonText(0, Resources.End);
                        SetButtonText(1, string.Empty);
                        SetButtonText(2, string.Empty);
                        SetButtonText(3, string.Empty);
                        break;
                    }
            }
        }

        /// <summary>
        /// Readings that arrive on any page other than 1, 3, 5 or 7 are ignored.
        /// </summary>
        public override async void OnMeasure()
        {
            // 視準ページか?
            if (_currentPage != 1 &&
                _currentPage != 3 &&
                _currentPage != 5 &&
                _currentPage != 7)
            {
                return;
            }

            // MeasCnt sets how many readings make up one sighting. For example, with 3 the first
            // two calls only raise MeasureCount to 1 and 2; the third reaches 3, clears the count,
            // stops measuring and runs MeasureCalc. With 0, the first reading completes the
            // sighting.
            var mc = ProjectManager.GetContainer<RegTS>().MeasCnt;
            this.Model.MeasureCount++;
            var calcFlg = false;

            if (mc == 0 || (mc > 0 && this.Model.MeasureCount >= mc))
            {
                // カウンタのクリア
                this.Model.MeasureCount = 0;
                // 計測停止
                await StopMeasure();
                // 計算処理
                calcFlg = true;
            }

            // The _isMeasuring flag is raised around the MeasureCalc call, and the call is skipped
            // whenever the flag is already set.
            if (calcFlg)
            {
                // 計測中でなければ処理に入る
                if (!_isMeasuring)
                {
                    // 計測中フラグを立てる
                    _isMeasuring = true;

                    // 計測結果の取得処理
                    this.MeasureCalc();

                    // 計測完了後に計測中フラグを下げる
                    _isMeasuring = false;
                }
            }
        }

        /// <summary>
        /// Record starts a fresh sighting on pages 1, 3, 5 and 7. The count is reset so OnMeasure
        /// counts from one, and OnRec is set on the model before StartMeasure.
        /// </summary>
        public override async void OnRecord()
        {
            // 計測ステージか?
            if (_currentPage != 1 &&
                _currentPage != 3 &&
                _currentPage != 5 &&
                _currentPage != 7)
            {
                return;
            }

            this.Model.MeasureCount = 0;

            this.Model.OnRec = true;

            // 計測開始
            await StartMeasure();
        }

        /// <summary>
        /// 計算ロジック
        /// </summary>
        private async void MeasureCalc()
        {
            // Each sighting page keeps the readings current in MeasureData when the count
            // completes and moves one page on; page 5 also runs the resection and page 7 derives
            // the height.
            switch (_currentPage)
            {
                case 1:
                    {
                        // 1ページ  
                        Ha1 = MeasureData.HA;
                        Va1 = MeasureData.VA;
                        Sd1 = MeasureData.SD;

                        // 次のページへ
                        ChangePage(_currentPage + 1);
                        break;
                    }
                case 3:
                    {
                        // 2ページ
                        Ha2 = MeasureData.HA;
                        Va2 = MeasureData.VA;
                        Sd2 = MeasureData.SD;

                        // 次のページへ
                        ChangePage(_currentPage + 1);
                        break;
                    }
                case 5:
                    {
                        // 3ページ
                        Ha3 = MeasureData.HA;
                        Va3 = MeasureData.VA;
                        Sd3 = MeasureData.SD;

                        // The known points carry Z 0, and only X and Y of the resection result are
                        // used; the instrument height comes later, from page 7 or from Unuse on
                        // page 6.
                        var pt1 = new Xyz(X, Y, 0);
                        var pt2 = new Xyz(XX, YY, 0);
                        var pt3 = new Xyz(XXX, YYY, 0);

                        var container = new ResectionContainer();
                        container.AddMeasurement(new ResectionMeasurement(pt1, Ha1, Va1, Sd1, 0));
                        container.AddMeasurement(new ResectionMeasurement(pt2, Ha2, Va2, Sd2, 0));
                        container.AddMeasurement(new ResectionMeasurement(pt3, Ha3, Va3, Sd3, 0));

                        ResectionResult result = null;

                        // A false return from Compute shows an error and breaks out of the switch,
                        // while an exception shows the same error and returns. In both cases, as
                        // with a null result below, the page stays at 5, so the third point can be
                        // recorded again and Ha3, Va3 and Sd3 are overwritten.
                        try
                        {
                            // 後方交会計算
                            if (!container.Compute(0, out result))
                            {
                                await App.Error(
                                        Resources.Error,
                                        Resources.AlertFailedToCalcCoord,
                                        IconType.Error,
                                        true
                                    );
                                break;
                            }
                        }
                        catch
                        {
                            await App.Error(
                            Resources.Error,
                                Resources.AlertFailedToCalcCoord,
                                IconType.Error,
                                true
                            );
                            return;
                        }


                        if (result != null)
                        {
                            // 器械点X
                            ResultX = result.Result.X;

                            // 器械点Y
                            ResultY = result.Result.Y;
                        }
                        else
                        {
                            await App.Error(
                                        Resources.Error,
                                        Resources.AlertFailedToCalcCoord,
                                        IconType.Error,
                                        true
                                    );
                            return;
                        }
                        // 次のページへ
                        ChangePage(_currentPage + 1);

                        break;
                    }
                case 7:
                    {
                        // 4ページ
                        var ih = MeasureData.VD;

                        // The local named ih holds MeasureData.VD. Traced with elevation 10.000,
                        // foresight height 1.500, VD 0.800 and instrument height 1.400: 10.000 +
                        // 1.500 - 0.800 - 1.400 gives 9.300 before RoundUtility.Height.
                        ResultZ = RoundUtility.Height(Elevation + ForesightHeight - ih - InstrumentHeight);

                        // Saves the foresight height used here as the shared value, which OnShown
                        // reads the next time this flow opens.
                        Model.SetCommonFs(ForesightHeight);

                        // 次のページへ
                        ChangePage(_currentPage + 1);

                        break;
                    }
            }
        }
    }
}
