using System.Linq;
using Melvovex.Calc;

namespace ProjectSally
{
    /// <summary>
    /// コンテナ操作のユーティリティ
    /// </summary>
    public static class ContainerUtility
    {
        /// <summary>
        /// 環境設定情報を再ロードする
        /// </summary>
        /// <returns>成否</returns>
        public static bool ResetRegEnv()
        {
            // Any exception from creating or storing the fresh containers is logged and turned
            // into false, so callers only see success or failure and never the exception itself.
            try
            {
                // 保存場所が「Common」だと「ProjectManager」からは常に読み込まれてしまって保存できないため
                // 一旦「Project」扱いのデータをリセットする
                var postEnv = new RegEnv();
                var postInput = new RegInput();
                var postCalc = new RegCalc();

                // RegEnv, RegInput and RegCalc all report SaveTo.Project. These three calls are
                // the whole reset, and containers with SaveTo.Common are not touched here.
                ProjectManager.SetContainer(postEnv, false);
                ProjectManager.SetContainer(postInput, false);
                ProjectManager.SetContainer(postCalc, false);
            }
            catch (System.Exception e)
            {
                Melvovex.Logger.Error(e);
                // A failure partway through can leave the earlier containers already replaced and
                // the later ones not, because the calls run in order and are not rolled back.
                return false;
            }

            // Reached only when all three SetContainer calls returned without throwing.
            return true;
        }

        /// <summary>
        /// 接回設定情報を取得する
        /// </summary>
        /// <param name="tsuikai">接回種類</param>
        /// <param name="data">データ種類</param>
        /// <returns>接回個数／セット数／差</returns>
        public static int GetRegTsuikaiData(ViewModel.TsuikaiType tsuikai, TsuikaiDataType data)
        {
            // Stays null when the tsuikai value matches none of the four named cases, and that
            // sends the lookup into the fallback branch below.
            RegTsuikaiSub target = null;
            switch (tsuikai)
            {
                // Each case reads the project's RegTsuikai container again and keeps only the
                // sub-setting for that survey kind.
                case ViewModel.TsuikaiType.Multilateral: target = ProjectManager.GetContainer<RegTsuikai>().Multilateral; break;
                case ViewModel.TsuikaiType.Boundary: target = ProjectManager.GetContainer<RegTsuikai>().Boundary; break;
                case ViewModel.TsuikaiType.Protruding: target = ProjectManager.GetContainer<RegTsuikai>().Protruding; break;
                case ViewModel.TsuikaiType.Situation: target = ProjectManager.GetContainer<RegTsuikai>().Situation; break;
            }

            // A known tsuikai kind reads one sub-setting. Any other value falls through to the
            // maximum across all four kinds.
            if (target != null)
            {
                return GetTsuikaiData(target, data);
            }
            else
            {
                // Collects the requested value from every kind so the strictest setting wins. For
                // example, if Horizontal maps to 2, 0, 1 and 0 across the four kinds, the result
                // is 2.
                var containes = new System.Collections.Generic.List<int>();
                // The list always gets exactly four entries, so Max never sees an empty sequence
                // and never throws for that reason.
                foreach (var item in new[] {
                        ProjectManager.GetContainer<RegTsuikai>().Multilateral,
                        ProjectManager.GetContainer<RegTsuikai>().Boundary,
                        ProjectManager.GetContainer<RegTsuikai>().Protruding,
                        ProjectManager.GetContainer<RegTsuikai>().Situation })
                {
                    // Each entry goes through the same data-type mapping as the single-kind path,
                    // so the fallback compares like with like.
                    containes.Add(GetTsuikaiData(item, data));
                }

                // The result is the largest value, not the sum or the first one. A large setting
                // on any one kind therefore governs the whole result.
                return containes.Max();
            }
        }

        /// <summary>
        /// 接回設定情報を掘り出す
        /// </summary>
        /// <param name="src">データ元</param>
        /// <param name="data">データ種類</param>
        /// <returns>接回個数／セット数／差</returns>
        private static int GetTsuikaiData(RegTsuikaiSub src, TsuikaiDataType data)
        {
            // Maps one TsuikaiDataType onto the matching field of the sub-setting. The three count
            // fields are enums and are cast to their underlying int, while the difference fields
            // are already int.
            switch (data)
            {
                // An unrecognised data type is answered with the horizontal count instead of
                // failing, because default shares this branch with Horizontal.
                default:
                // The cast gives the enum's numeric value, so callers depend on TsuikaiCount's
                // underlying numbers matching the counts they mean.
                case TsuikaiDataType.Horizontal: return (int)src.Horizontal;
                case TsuikaiDataType.Vertical: return (int)src.Vertical;
                // TsuikaiSet is also returned through its underlying int, so its numbering carries
                // the same dependency as TsuikaiCount.
                case TsuikaiDataType.Distance: return (int)src.Distance;
                // The Diff fields need no cast. They come back exactly as stored, including zero
                // for a sub-setting built with new RegTsuikaiSub().
                case TsuikaiDataType.DiffMeasure: return src.DiffMeasure;
                case TsuikaiDataType.DiffDistance: return src.DiffDistance;
                case TsuikaiDataType.DiffAngle: return src.DiffAngle;
                case TsuikaiDataType.DiffConstant: return src.DiffConstant;
            }
        }
    }

    /// <summary>
    /// 共通設定情報 
    /// </summary>
    public class RegCommon : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        public string ConnectDevice { get; set; } = "";

        /// <summary>
        /// 機種名
        /// </summary>
        public string ConnectInstrument { get; set; } = "";

        /// <summary>
        /// 型式名
        /// </summary>
        public string ConnectModel { get; set; } = "";

        /// <summary>
        /// 機器番号
        /// </summary>
        public string ConnectSerial { get; set; } = "";

        /// <summary>
        /// ファームウェア
        /// </summary>
        public string ConnectFwInfo { get; set; } = "";

        /// <summary>
        /// 選択中のジョブ名
        /// </summary>
        public string JobName { get; set; } = "";

        /// <summary>
        /// 前回視準
        /// </summary>
        public bool LastShowVision { get; set; } = true;

        /// <summary>
        /// 前回画面片側のカラー情報
        /// </summary>
        public int ScanColorMode { get; set; } = 0;

        /// <summary>
        /// 測点スキャンカラー情報
        /// </summary>
        public bool IsStationScanColor { get; set; } = false;

        /// <summary>
        /// バックアップフォルダーのパス
        /// </summary>
        public string BackupFolderPath { get; set; } = "";

        /// <summary>
        /// MS200InstrumentWiFiのパスワード
        /// </summary>
        public string WiFiPassword { get; set; } = "";
    }

    /// <summary>
    /// プロジェクトスキーマ 
    /// </summary>
    public class RegProjectSchema : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// Starts at 0 for a project whose schema entry has never been saved. Stored per project
        /// because SaveTo is Project.
        /// </summary>
        public int Version { get; set; } = 0;
    }

    /// <summary>
    /// 補正情報
    /// </summary>
    public class RegCorr : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 気象補正
        /// </summary>
        public bool Weather { get; set; } = true;

        /// <summary>
        /// 投影補正
        /// </summary>
        public bool Scale { get; set; } = true;

        /// <summary>
        /// 仰角補正
        /// </summary>
        public bool Projection { get; set; } = true;

        /// <summary>
        /// 曲率光線補正
        /// </summary>
        public bool Curvature { get; set; } = true;

        /// <summary>
        /// 補正値のダイアログ表示
        /// </summary>
        public bool ShowDlg { get; set; } = true;

        /// <summary>
        /// 気圧
        /// </summary>
        public double Pressure { get; set; } = 1013.25;

        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { get; set; } = 20;

        /// <summary>
        /// 改正器差
        /// </summary>
        public double ScaleFactor { get; set; } = 1;

        /// <summary>
        /// 投影高さ
        /// </summary>
        public double ProjectionHeight { get; set; }

        /// <summary>
        /// 屈折率
        /// </summary>
        public double CurvatureConstant { get; set; } = 0.133;

        /// <summary>
        /// 自動ロックオフ
        /// </summary>
        public bool AutoLockOff { get; set; } = false;
    }

    /// <summary>
    /// 機器設定情報
    /// </summary>
    public class RegInst : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 反射体の材質選択
        /// </summary>
        public bool IsPrism { get; set; } = true;

        /// <summary>
        /// トラッキング状態  
        /// </summary>
        public bool IsTracking { get; set; }

        /// <summary>
        /// 自動追尾状態
        /// </summary>
        public AutoLockState AutoLockState { get; set; }

        /// <summary>
        /// 反射体の材質のローカル保存 
        /// </summary>
        public PrismType Prism { get; set; }

        /// <summary>
        /// プリズム定数
        /// </summary>
        public int PrismConst { get; set; }

        /// <summary>
        /// ﾉﾝﾌﾟﾘｽﾞﾑ定数
        /// </summary>
        public int NonPrismConst { get; set; }

        /// <summary>
        /// ターゲット探索自動追尾 
        /// </summary>
        public bool AutoSearch { get; set; }

        /// <summary>
        /// 鉛直角オフセット
        /// </summary>
        public VerticalOffset VerticalAngleOffset { get; set; }

        /// <summary>
        /// 最小角読定
        /// </summary>
        public Second MinimumAngleSecond { get; set; }

        /// <summary>
        /// (探索範囲)水平角 
        /// </summary>
        public double SearchHorizontalAngle { get; set; } = 2.0;

        /// <summary>
        /// (探索範囲)鉛直角
        /// </summary>
        public double SearchVerticalAngle { get; set; } = 2.0;

        /// <summary>
        /// (自動追尾モードにトラッキング状態を切り替える時間)
        /// </summary>
        public double LostTargetFollowTime { get; set; } = 2.0;

        /// <summary>
        /// (ﾉﾝﾌﾟﾘｽﾞﾑ測定の標準偏差設定) 
        /// </summary>
        public int NonPrismStdDev { get; set; }
    }

    /// <summary>
    /// 機器設定情報（拡張用）
    /// </summary>
    public class RegInstExt : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// ボトムノッチ使用
        /// </summary>
        public bool IsBottomNotch { get; set; }
    }

    /// <summary>
    /// 記録&ショット設定情報
    /// </summary>
    public class RegRecAndShot : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 記録 ＆ ショット
        /// </summary>
        public bool IsRecAndShot { get; set; }

        /// <summary>
        /// 測定結果表示（画像表示）
        /// </summary>
        public bool IsShowResult { get; set; } = true;

        /// <summary>
        /// 不良値ショット
        /// </summary>
        public bool IsShotInInvalidCoord { get; set; }
    }

    /// <summary>
    /// ビジョン設定情報
    /// </summary>
    public class RegVision : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// ホワイトバランス
        /// </summary>
        public Brimeto.Ssi.Interfaces.Vision.Image.WhiteBalanceType WhiteBalance { get; set; }

        /// <summary>
        /// 明るさ
        /// </summary>
        public int Brightness { get; set; } = 0;

        /// <summary>
        /// シャープネス
        /// </summary>
        public int Sharpness { get; set; } = 0;

        /// <summary>
        /// ノイズリダクション
        /// </summary>
        public int Quality { get; set; } = 0;

        /// <summary>
        /// クロスオーバーレイ・クロスヘア長さ
        /// </summary>
        public int CrosshairLength { get; set; }

        /// <summary>
        /// クロスオーバーレイ・クロスヘアサイズ
        /// </summary>
        public int CrosshairSize { get; set; }

        /// <summary>
        /// クロスオーバーレイ・クロスヘア太さ
        /// </summary>
        public int CrosshairWeight { get; set; } = 2;

        /// <summary>
        /// クロスオーバーレイ・クロスヘアのセンタースクリーンの色
        /// </summary>
        public bool IsCenteringReticle { get; set; }

        /// <summary>
        /// 下げ振りオーバーレイ・下げ振り糸の長さ
        /// </summary>
        public int PlummetRectAngleLength { get; set; }

        /// <summary>
        /// 下げ振りオーバーレイ・下げ振り糸の太さ
        /// </summary>
        public int PlummetRectAngleWeight { get; set; } = 2;

        /// <summary>
        /// 下げ振りオーバーレイ・下げ振りビーズのサイズ
        /// </summary>
        public int PlummetRectAngleSize { get; set; }
    }

    /// <summary>
    /// G3D:TBC共通・設定情報
    /// </summary>
    public class RegGzG3D : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 測定回数の自動カウントアップ
        /// </summary>
        public int MeasCnt { get; set; } = 1;

        /// <summary>
        /// ジョイスティック速度
        /// </summary>
        public int JoystickSpeed { get; set; } = 0;

        /// <summary>
        /// ノンプリズム使用時の測定可能となる距離（MIN）
        /// </summary>
        public int NonPrismMeasureMinRange { get; set; } = 2;

        /// <summary>
        /// ノンプリズム使用時の測定可能となる距離（MAX）
        /// </summary>
        public int NonPrismMeasureMaxRange { get; set; } = 9999;

        /// <summary>
        /// G3ライブビューの位置X
        /// </summary>
        public double LiveViewLocationX { get; set; } = -1;

        /// <summary>
        /// G3ライブビューの位置Y
        /// </summary>
        public double LiveViewLocationY { get; set; } = -1;

        /// <summary>
        /// MS測点局番
        /// </summary>
        public int StationNo { get; set; } = 0;

        /// <summary>
        /// 測点名
        /// </summary>
        public string StationName { get; set; } = "";

        /// <summary>
        /// 測点X
        /// </summary>
        public double StationX { get; set; } = 0;

        /// <summary>
        /// 測点Y
        /// </summary>
        public double StationY { get; set; } = 0;

        /// <summary>
        /// 測点Z
        /// </summary>
        public double StationZ { get; set; } = 0;

        /// <summary>
        /// 後視局番
        /// </summary>
        public int BacksightNo { get; set; } = 0;

        /// <summary>
        /// 後視名
        /// </summary>
        public string BacksightName { get; set; } = "";

        /// <summary>
        /// 後視X
        /// </summary>
        public double BacksightX { get; set; } = 0;

        /// <summary>
        /// 後視Y
        /// </summary>
        public double BacksightY { get; set; } = 0;

        /// <summary>
        /// 後視Z
        /// </summary>
        public double BacksightZ { get; set; } = 0;

        /// <summary>
        /// 器械高
        /// </summary>
        public double StationHi { get; set; } = 0;

        /// <summary>
        /// Direction Angle
        /// </summary>
        public double DirectionAngle { get; set; } = 0;

        /// <summary>
        /// ボトムノッチ使用
        /// </summary>
        public bool IsBottomNotch { get; set; } = false;

        /// <summary>
        /// GZ発GEの場合-1になる
        /// </summary>
        public bool IsFromGZ { get; set; } = false;
    }

    /// <summary>
    /// 環境設定情報
    /// </summary>
    public class RegEnv : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 観察者
        /// </summary>
        public string Observer { get; set; } = "";

        /// <summary>
        /// 気象
        /// </summary>
        public ViewModel.WeatherType Weather { get; set; }

        /// <summary>
        /// 風向き
        /// </summary>
        public ViewModel.WindType Wind { get; set; }

        /// <summary>
        /// 使用機器
        /// </summary>
        public string UseInstrument { get; set; } = "";

        /// <summary>
        /// 使用機器製造番号
        /// </summary>
        public string SerialNoInstrument { get; set; } = "";
    }

    /// <summary>
    /// 入力設定情報
    /// </summary>
    public class RegInput : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <summary>
        /// 局番上限値。
        /// </summary>
        public const int MaxNo = 99999;

        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 入力形式
        /// </summary>
        public ViewModel.InputType Input { get; set; }

        /// <summary>
        /// 自動カウントアップ
        /// </summary>
        public ViewModel.CountType Count { get; set; }

        /// <summary>
        /// 同一番号・同一コード上書
        /// </summary>
        public bool Overwrite { get; set; }

        /// <summary>
        /// 高さ補正有無
        /// </summary>
        public bool InputZ { get; set; } = true;

        /// <summary>
        /// 所周始点番号との増減値
        /// </summary>
        public int Displacement { get; set; } = 1; // ●4割増処理：追加

        /// <summary>
        /// フィールドブック入力中は器械点を維持する
        /// </summary>
        public bool FieldBookFixInstrument { get; set; }

        /// <summary>
        /// フィールドブック入力中は後視点を維持する
        /// </summary>
        public bool FieldBookFixBacksight { get; set; }
    }

    /// <summary>
    /// 計算設定情報
    /// </summary>
    public class RegCalc : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 座標誤差計算式
        /// </summary>
        public Calculation CoordCalc { get; set; }

        /// <summary>
        /// 座標端数
        /// </summary>
        public Digit CoordDigit { get; set; } = Digit.D3;

        /// <summary>
        /// 座標端数処理
        /// </summary>
        public Rounding CoordDecimal { get; set; } = Rounding.FDFU;

        /// <summary>
        /// 高さ端数
        /// </summary>
        public Digit HeightDigit { get; set; } = Digit.D3;

        /// <summary>
        /// 高さ端数処理
        /// </summary>
        public Rounding HeightDecimal { get; set; } = Rounding.FDFU;

        /// <summary>
        /// 斜距離端数
        /// </summary>
        public Digit SlopeDistanceDigit { get; set; } = Digit.D3;

        /// <summary>
        /// 斜距離端数・角度端数処理
        /// </summary>
        public Rounding SlopeDistanceDecimal { get; set; } = Rounding.FDFU;

        /// <summary>
        /// 角度端数・・角度端数処理
        /// </summary>
        public Digit AngleDigit { get; set; }

        /// <summary>
        /// 角度端数処理
        /// </summary>
        public Rounding AngleDecimal { get; set; } = Rounding.FDFU;

        /// <summary>
        /// 逆計算距離/座標端数
        /// </summary>
        public Digit AntilogarithmDigit { get; set; } = Digit.FLOAT;

        /// <summary>
        /// 逆計算距離/座標端数処理
        /// </summary>
        public Rounding FoldAreaDecimal { get; set; }

        /// <summary>
        /// 合計面積/座標端数
        /// </summary>
        public Digit FoldAreaDigit { get; set; } = Digit.D6;

        /// <summary>
        /// 面積/座標端数
        /// </summary>
        public Digit AreaDigit { get; set; } = Digit.D7;

        /// <summary>
        /// 面積/座標端数処理
        /// </summary>
        public Rounding AreaDecimal { get; set; }

        /// <summary>
        /// 幅杭距離端数
        /// </summary>
        public Digit WidthStakeDigit { get; set; } = Digit.D3;

        /// <summary>
        /// 幅杭距離端数処理
        /// </summary>
        public Rounding WidthStakeDecimal { get; set; } = Rounding.FDFU;

        /// <summary>
        /// 増距離計算
        /// </summary>
        public Melvovex.Calc.Calculation AddDistanceCalc { get; set; }
    }

    /// <summary>
    /// 走査設定情報
    /// </summary>
    public class RegScan : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 画像を重ねて表示
        /// </summary>
        public bool IsDrawOverlay { get; set; } = true;

        /// <summary>
        /// 画像の重畳量カット
        /// </summary>
        public int Overlap { get; set; } = 10;

        /// <summary>
        /// 画像表示サイズ
        /// </summary>
        public Brimeto.Sde.SdePointSize PointSize { get; set; }

        /// <summary>
        /// 露光補正状態
        /// </summary>
        public bool FixExposure { get; set; }

        /// <summary>
        /// サムネール保存（すべての測定情報）
        /// </summary>
        public bool IsCheckThumbnail { get; set; } = true;

        /// <summary>
        /// 距離範囲
        /// </summary>
        public double RangeFilter { get; set; } = 0;

        /// <summary>
        /// SSCFile別表示設定
        /// </summary>
        public Melvovex.Container.DictionaryData<string, bool> GroupVisible { get; set; } = new Melvovex.Container.DictionaryData<string, bool>();
    }

    /// <summary>
    ///  表示範囲設定情報
    /// </summary>
    public class RegScanRange : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 距離で処理する（最小）
        /// </summary>
        public bool EnableMinimum { get; set; } = false;

        /// <summary>
        /// 距離で処理する（最大）
        /// </summary>
        public bool EnableMaximum { get; set; } = false;

        /// <summary>
        /// 最小距離
        /// </summary>
        public double Minimum { get; set; } = 1;

        /// <summary>
        /// 最大距離
        /// </summary>
        public double Maximum { get; set; } = 10000;
    }

    /// <summary>
    /// 接回設定情報
    /// </summary>
    public class RegTsuikai : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 多辺点補正の接回動作
        /// </summary>
        public RegTsuikaiSub Multilateral { get; set; } = new RegTsuikaiSub { Horizontal = ViewModel.TsuikaiCount.Two, Vertical = ViewModel.TsuikaiCount.One, Distance = ViewModel.TsuikaiSet.Two };

        /// <summary>
        /// 境界補正の接回動作
        /// </summary>
        public RegTsuikaiSub Boundary { get; set; } = new RegTsuikaiSub();

        /// <summary>
        /// 突出物点補正の接回動作
        /// </summary>
        public RegTsuikaiSub Protruding { get; set; } = new RegTsuikaiSub { Horizontal = ViewModel.TsuikaiCount.One, Vertical = ViewModel.TsuikaiCount.One, Distance = ViewModel.TsuikaiSet.One };

        /// <summary>
        ///　状況記録の接回動作
        /// </summary>
        public RegTsuikaiSub Situation { get; set; } = new RegTsuikaiSub();

        /// <summary>
        /// 接回終了の自動判定
        /// </summary>
        public bool IsTsuikaiEndAuto { get; set; } = true;

        /// <summary>
        /// 2Lの臨界値
        /// </summary>
        public double HorizontalAngle2L { get; set; } = 270;

        /// <summary>
        /// 3Rの臨界値
        /// </summary>
        public double HorizontalAngle3r { get; set; } = 120;

        /// <summary>
        /// 高さ補正
        /// </summary>
        public bool IsPrismCheck { get; set; } = false;

        /// <summary>
        /// 器械高用反射体
        /// </summary>
        public int BackSightPrism { get; set; } = 0;

        /// <summary>
        /// 多辺点補正
        /// </summary>
        public int MultilateralPointPrism { get; set; } = 0;

        /// <summary>
        /// 境界補正
        /// </summary>
        public int BoundaryPointPrism { get; set; } = 0;

        /// <summary>
        /// 突出物点補正
        /// </summary>
        public int ProtrudingPointPrism { get; set; } = 0;

        /// <summary>
        /// 状況記録
        /// </summary>
        public int SituationPointPrism { get; set; } = 0;

        /// <summary>
        /// 自動計測回数の条件
        /// </summary>
        public int AutoHorizontal { get; set; }

        /// <summary>
        /// 自動計測セット数の条件
        /// </summary>
        public int AutoVertical { get; set; }

        /// <summary>
        /// 次の登録番号
        /// </summary>
        public int NextPointNo { get; set; } = 0;

        /// <summary>
        /// 次の後視登録番号
        /// </summary>
        public int NextBacksightPointNo { get; set; } = 0;
    }

    /// <summary>
    /// 接回設定情報（下層）
    /// </summary>
    public class RegTsuikaiSub
    {
        /// <summary>
        /// 水平
        /// </summary>
        public ViewModel.TsuikaiCount Horizontal { get; set; }

        /// <summary>
        /// 鉛直
        /// </summary>
        public ViewModel.TsuikaiCount Vertical { get; set; }

        /// <summary>
        /// 距離
        /// </summary>
        public ViewModel.TsuikaiSet Distance { get; set; }

        /// <summary>
        /// 計測差
        /// </summary>
        public int DiffMeasure { get; set; }

        /// <summary>
        /// 角度差
        /// </summary>
        public int DiffAngle { get; set; }

        /// <summary>
        /// 距離差
        /// </summary>
        public int DiffDistance { get; set; }

        /// <summary>
        /// 定数差
        /// </summary>
        public int DiffConstant { get; set; }

        /// <summary>
        /// 点番号
        /// </summary>
        public int No { get; set; } = 1;

        /// <summary>
        /// 点名称
        /// </summary>
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// 観測設定情報
    /// </summary>
    public class RegCoordCollect : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 次の登録番号
        /// </summary>
        public int NextPointNo { get; set; } = 0;
    }

    /// <summary>
    /// 杭打設定情報
    /// </summary>
    public class RegStakeout : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 目標点をプリズムから見たデータを表示
        /// </summary>
        public bool ViewFromPrism { get; set; } = true;

        /// <summary>
        /// 点変更時にトラッキング
        /// </summary>
        public bool ChangeTracking { get; set; } = true;

        /// <summary>
        /// センチメートル単位でトラッキング
        /// </summary>
        public bool TrackingCentimeters { get; set; }

        /// <summary>
        /// 接近杭打距離
        /// </summary>
        public double NearRange { get; set; } = 1;

        /// <summary>
        /// １回測定後停止
        /// </summary>
        public bool MeasureOnce { get; set; }

        /// <summary>
        /// 接近時の音切替
        /// </summary>
        public bool ChangeSound { get; set; }
    }

    /// <summary>
    /// TS管路設定情報
    /// </summary>
    public class RegTS : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 測定回数の自動カウントアップ
        /// </summary>
        public int MeasCnt { get; set; } = 1;

        /// <summary>
        /// 設備始点距離記憶
        /// </summary>
        public double Fs { get; set; } = 0;

        /// <summary>
        /// TS管路の器械設置の記憶
        /// </summary>
        public double Fs0 { get; set; } = -999;

        /// <summary>
        /// TS管路の器械設置の記憶
        /// </summary>
        public double Fs1 { get; set; } = -999;

        /// <summary>
        /// TS管路の器械設置の記憶
        /// </summary>
        public double Fs2 { get; set; } = -999;

        /// <summary>
        /// TS管路の器械設置の記憶
        /// </summary>
        public double Fs3 { get; set; } = -999;

        /// <summary>
        /// TS管路の器械設置の記憶
        /// </summary>
        public double Fs4 { get; set; } = -999;

        /// <summary>
        /// 最新の器械設置の記憶
        /// </summary>
        public RegKisetsu Kisetsu { get; set; } = new RegKisetsu();
    }

    /// <summary>
    /// 結果画面用の設置データ
    /// </summary>
    public class RegKisetsu
    {
        /// <summary>
        /// 器械高
        /// </summary>
        public double Height { get; set; } = 0.0;

        /// <summary>
        /// X
        /// </summary>
        public double X { get; set; } = 0.0;

        /// <summary>
        /// Y
        /// </summary>
        public double Y { get; set; } = 0.0;

        /// <summary>
        /// Z
        /// </summary>
        public double Z { get; set; } = 0.0;

        /// <summary>
        /// BackX
        /// </summary>
        public double BackX { get; set; } = 0.0;
        /// <summary>
        /// BackY
        /// </summary>
        public double BackY { get; set; } = 0.0;

        /// <summary>
        /// 加重平均数
        /// </summary>
        public int DistAve { get; set; } = 0;
    }

    /// <summary>
    /// 全体設計
    /// </summary>
    public class RegOverallDesign : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 平面図調査
        /// </summary>
        public PlaneSurveyDesign PlaneSurvey { get; set; } = new PlaneSurveyDesign();

        /// <summary>
        /// 杭打
        /// </summary>
        public StakeoutDesign Stakeout { get; set; } = new StakeoutDesign();

        /// <summary>
        /// 座標観測（座標取得を含む）
        /// </summary>

        public CoordCollectDesign CoordCollect { get; set; } = new CoordCollectDesign();
    }

    /// <summary>
    /// 平面図調査
    /// </summary>
    public class PlaneSurveyDesign
    {
        /// <summary>
        /// 四角
        /// </summary>
        public Controls.DesignData RectangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 逆三角
        /// </summary>
        public Controls.DesignData InvertedTriangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 三角
        /// </summary>
        public Controls.DesignData TriangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 丸
        /// </summary>
        public Controls.DesignData CircleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// プラス
        /// </summary>
        public Controls.DesignData PlusDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// クロス
        /// </summary>
        public Controls.DesignData CrossDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// マーク連線
        /// </summary>
        public bool DrawLine { get; set; } = true;

        /// <summary>
        /// 矢印角度
        /// </summary>
        public int Angle { get; set; } = 10;
    }

    /// <summary>
    /// 杭打
    /// </summary>
    public class StakeoutDesign
    {
        /// <summary>
        /// 四角
        /// </summary>
        public Controls.DesignData RectangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 逆三角
        /// </summary>
        public Controls.DesignData InvertedTriangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 楕円
        /// </summary>
        public Controls.DesignData EllipseDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 丸
        /// </summary>
        public Controls.DesignData CircleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// マーク連線
        /// </summary>
        public bool DrawLine { get; set; } = true;

        /// <summary>
        /// 矢印角度
        /// </summary>
        public int Angle { get; set; } = 10;
    }

    /// <summary>
    /// 座標観測（座標取得を含む）
    /// </summary>
    public class CoordCollectDesign
    {
        /// <summary>
        /// 丸
        /// </summary>
        public Controls.DesignData CircleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 四角
        /// </summary>
        public Controls.DesignData RectangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// 逆三角
        /// </summary>
        public Controls.DesignData InvertedTriangleDesign { get; set; } = new Controls.DesignData();

        /// <summary>
        /// マーク連線
        /// </summary>
        public bool DrawLine { get; set; } = true;

        /// <summary>
        /// 矢印角度
        /// </summary>
        public int Angle { get; set; } = 10;
    }

    /// <summary>
    /// ポップアップ位置
    /// </summary>
    public class RegPopupLocation : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// リストバージョン
        /// </summary>
        public string Version { get; set; } = "";

        /// <summary>
        /// ポップアップリスト
        /// </summary>
        public Melvovex.Container.DictionaryData<string, string> PopupLocations { get; set; } = new Melvovex.Container.DictionaryData<string, string>();
    }

    /// <summary>
    /// 断面設定情報
    /// </summary>
    public class RegOdan : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary> 自動計測中の測定ボタンが非表示なのが不便なので表示だけでもすることができるようにする条件の実装 2019/12/22 </summary>
        public bool AutoFlg { get; set; } = false;

        /// <summary> (地点0)入力したFsの値を設定する記憶 </summary>
        public double Fs0 { get; set; } = -999;

        /// <summary> (地点1)入力したFsの値を設定する記憶 </summary>
        public double Fs1 { get; set; } = -999;

        /// <summary> (地点2)入力したFsの値を設定する記憶 </summary>
        public double Fs2 { get; set; } = -999;

        /// <summary> (地点3)入力したFsの値を設定する記憶 </summary>
        public double Fs3 { get; set; } = -999;

        /// <summary> (地点4)入力したFsの値を設定する記憶 </summary>
        public double Fs4 { get; set; } = -999;

        /// <summary> 中心杭の測点間隔 </summary>
        public int Sta { get; set; } = 20;

        /// <summary> 横断点の測点間隔 </summary>
        public int Cal { get; set; } = 10;

        /// <summary>
        /// Default prefix text "No." for this cross-section setting. It is kept in common settings
        /// with the other RegOdan values, so it is shared across projects.
        /// </summary>
        public string FKname { get; set; } = "No.";

        /// <summary> 幅・勾配表示の動作 </summary>
        public bool KakuDsp { get; set; } = false;

        /// <summary> 背景計測の幅（地点０）表示の動作 </summary>
        public bool HabaDsp { get; set; } = false;

        /// <summary> 背景計測の幅（地点０）計算の動作 </summary>
        public bool HabaChk { get; set; } = false;

        /// <summary> 背景計測の幅（地点０）左値 </summary>
        public double HabaL { get; set; } = 0;

        /// <summary> 背景計測の幅（地点０）右値 </summary>
        public double HabaR { get; set; } = 0;

        /// <summary> 詳細の地点0のメモ </summary>
        public string Memo0 { get; set; } = string.Empty;

        /// <summary> 詳細の地点1のメモ </summary>
        public string Memo1 { get; set; } = string.Empty;

        /// <summary> 詳細の地点2のメモ </summary>
        public string Memo2 { get; set; } = string.Empty;

        /// <summary> 詳細の地点3のメモ </summary>
        public string Memo3 { get; set; } = string.Empty;

        /// <summary> 詳細の地点4のメモ </summary>
        public string Memo4 { get; set; } = string.Empty;

        /// <summary> 設員始点値の記憶 </summary>
        public double Fs { get; set; } = 0;

        /// <summary> 局点の自動連続を行うかどうかの記憶     2019//12/23 自動化で設定を変えられるように記憶する必要があるため追加　</summary>
        public bool TrkContinue { get; set; } = true;

        /// <summary> 次の追加距離記憶            2019/12/23 自動化で追加距離が初期化されてしまうのを防ぐため追加</summary>
        public double NextTuikaL { get; set; } = 0;

        /// <summary> 縦断線の動作 </summary>
        public bool SokusenChk { get; set; } = false;

        /// <summary> 端点を線で結ぶ動作 </summary>
        public bool SokusenSessen { get; set; } = false;

        /// <summary> T字の幅 </summary>
        public double SokusenHaba { get; set; } = 0.1;
    }

    /// <summary>
    /// 境界設定情報
    /// </summary>
    public class RegKyokai : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Project;

        /// <summary>
        /// 連続杭打ち
        /// </summary>
        public bool Renzoku { get; set; } = true;

        /// <summary>
        /// 標高値
        /// </summary>
        public double Elevation { get; set; } = 0;

        /// <summary>
        /// 座標系高さ
        /// </summary>
        public double Scale { get; set; } = 1;

        /// <summary>
        /// 値差
        /// </summary>
        public double Tolerance { get; set; } = 2000;

        /// <summary>
        /// 防護幅
        /// </summary>
        public double FixedValue { get; set; } = 20;

        /// <summary>
        /// 温度
        /// </summary>
        public double Temperature { get; set; } = 20;

        /// <summary>
        /// 膨張係数
        /// </summary>
        public double Expansion { get; set; } = 0.0000116;

        /// <summary>
        /// 補正値
        /// </summary>
        public double CorrectionValue { get; set; } = 0;
    }

    /// <summary>
    /// レーザー光設定情報
    /// </summary>
    public class RegLaserAdvanced : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// レーザー光の強度
        /// </summary>
        public int Strength { get; set; } = 0;
    }

    /// <summary>
    /// 縦断設定情報
    /// </summary>
    public class RegJudan : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 設員始点値の記憶
        /// </summary> 
        public double Fs { get; set; } = 0;

        /// <summary>
        /// 標高値
        /// </summary> 
        public string DefTpName { get; set; } = string.Empty;

        /// <summary>
        /// 標高値
        /// </summary> 
        public double DefTpTui { get; set; }

        /// <summary>
        /// 公差
        /// </summary> 
        public int LimitKan { get; set; } = 40;

        /// <summary>
        /// 公差
        /// </summary> 
        public int LimitHei { get; set; } = 50;

        /// <summary>
        /// プロットの角
        /// </summary> 
        public bool KakuDsp { get; set; } = false;

        /// <summary>
        /// プロットタブの角度設定（垂直）
        /// </summary>  
        public int KakYoko { get; set; }

        /// <summary>
        /// プロットタブの角度設定（水平）
        /// </summary>   
        public int KakTate { get; set; }
    }

    /// <summary>
    /// 経過時間設定情報
    /// </summary>
    public class RegCheck : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 録モード 0:連続計測モード 1:高精度計測モード 2:標準計測モード
        /// </summary>
        public int CheckType { get; set; } = 0;

        /// <summary>
        /// 記録後の局ＮＯ欄のモード 0:連続局番モード 1:単独距離モード
        /// </summary>
        public bool Renzoku { get; set; } = true;
    }

    /// <summary>
    /// TP線表組 断面面積 の設定情報
    /// </summary>
    public class RegMensekiKakuzu : Melvovex.Container.IContainerData, ICustomContainerData
    {
        /// <inheritdoc/>
        public SaveTo SaveTo => SaveTo.Common;

        /// <summary>
        /// 法面数量 要求軌道 0:単独 1:2条 2:3条
        /// </summary>
        public int Mode { get; set; }

        /// <summary>
        /// リフレッシュ onInitialize()対策用
        /// </summary>
        public bool Refresh { get; set; }

        /// <summary>
        /// TP線局番上限
        ///
        /// UI用のテンポラリ変数
        /// </summary>
        public double SNo { get; set; } = double.NaN;

        /// <summary>
        /// 法面他線局番上限
        ///
        /// UI用のテンポラリ変数
        /// </summary>
        public double ENo { get; set; } = double.NaN;

        /// <summary>
        /// 中心局番上限
        ///
        /// UI用のテンポラリ変数
        /// </summary>
        public double CNo { get; set; } = double.NaN;

        /// <summary>
        /// Ｒ
        /// </summary>
        public double Radius { get; set; } = double.NaN;
    }

}
