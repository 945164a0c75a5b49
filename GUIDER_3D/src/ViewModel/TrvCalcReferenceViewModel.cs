/*
 * Backs the known-point entry screen of a traverse calculation. It loads the saved start,
 * back-sight, end and target points and the direction angles for the current traverse type from
 * the shared TrvCalcModel, lets the user edit them, and writes them back. OnShown must run first,
 * because it copies the calculation type that every later switch branches on. Changing a point or
 * the first angle-kind flag calls CalcDirection, which asks the model for a direction angle and
 * overwrites Angle1 or Angle2. DataPut lets the model check the values before storing them, and
 * the forward button moves on to the observation input screen only when that store succeeds.
 */
using System;
using System.Threading.Tasks;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// [TJ2-08]トラバース計算
    /// 既知点成果入力：ViewModel
    /// </summary>
    /// <seealso cref="ProjectSally.ViewModel.BaseProgramViewModel" />
    public class TrvCalcReferenceViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// The model
        /// </summary>
        private TrvCalcModel _model = TrvCalcModel.Instance();

        #region プロパティー

        /// <summary>
        /// Copied from the model in OnShown. DataPut and CalcDirection branch on it, so it must be
        /// set before any point is assigned; otherwise the point setters would compute angles for
        /// the wrong type.
        /// </summary>
        private TrvCalcType _currentTrvCalcType;
        /// <summary>
        /// Gets or sets the the type of the current trv calc.
        /// </summary>
        /// <value>
        /// The the type of the current the trv calc.
        /// </value>
        public TrvCalcType CurrentTrvCalcType
        {
            get => _currentTrvCalcType;
            set => Set(ref _currentTrvCalcType, value);
        }

        /// <summary>
        /// Start point; for the radial type it holds the K point. CalcDirection pairs it with BPt
        /// to derive Angle1.
        /// </summary>
        private DbCoordinateExt _spt;
        /// <summary>
        /// Gets or sets the s point model.
        /// </summary>
        /// <value>
        /// The s point model.
        /// </value>
        public DbCoordinateExt SPt
        {
            get => _spt;
            set
            {
                // The previous value is kept so the angle is recomputed only when the assigned
                // reference differs from it by !=, not on every assignment of the same object.
                var o = _spt;
                Set(ref _spt, value);
                if (o != value)
                {
                    // Runs after Set so that CalcDirection reads the new point.
                    CalcDirection();
                }

            }
        }

        /// <summary>
        /// Back-sight point, used by the radial, open and joint types; the closing type neither
        /// loads nor saves it.
        /// </summary>
        private DbCoordinateExt _bpt;
        /// <summary>
        /// Gets or sets the b point model.
        /// </summary>
        /// <value>
        /// The b point model.
        /// </value>
        public DbCoordinateExt BPt
        {
            get => _bpt;
            set
            {
                // Same pattern as SPt: the angle is recomputed only on a change.
                var o = _bpt;
                Set(ref _bpt, value);
                if (o != value)
                {
                    CalcDirection();
                }
            }
        }

        /// <summary>
        /// The _ept
        /// </summary>
        private DbCoordinateExt _ept;
        /// <summary>
        /// Gets or sets the e point model.
        /// </summary>
        /// <value>
        /// The e point model.
        /// </value>
        public DbCoordinateExt EPt
        {
            get => _ept;
            set
            {
                // End point. Only the joint type pairs it with TPt to derive Angle2; the closing
                // type just stores its number.
                var o = _ept;
                Set(ref _ept, value);
                if (o != value)
                {
                    CalcDirection();
                }
            }
        }

        /// <summary>
        /// The TPT
        /// </summary>
        private DbCoordinateExt _tpt;
        /// <summary>
        /// Gets or sets the t point model.
        /// </summary>
        /// <value>
        /// The t point model.（nullで直線）
        /// </value>
        public DbCoordinateExt TPt
        {
            get => _tpt;
            set
            {
                // A null target is allowed here and is saved by DataPut as TrvCalcModel.NULL_VAL
                // rather than 0.
                var o = _tpt;
                Set(ref _tpt, value);

                if (o != value)
                {
                    CalcDirection();
                }

            }
        }

        /// <summary>
        /// The _angle1
        /// </summary>
        private double _angle1;
        /// <summary>
        /// Gets or sets the angle1.
        /// </summary>
        /// <value>
        /// The angle1.
        /// </value>
        public double Angle1
        {
            // Direction angle on the start side. The setter is plain, so writing it here or from
            // CalcDirection triggers no further recomputation.
            get => _angle1;
            set => Set(ref _angle1, value);
        }

        /// <summary>
        /// The input係_angle1
        /// </summary>
        private bool _inAngle1;
        /// <summary>
        /// Gets or sets a value indicating whether [at angle1].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [at angle1]; otherwise, <c>false</c>.
        /// </value>
        public bool InAngle1
        {
            get => _inAngle1;
            set
            {
                // Angle kind for Angle1: true is saved as kind 0 and false as 1. Toggling it
                // recomputes Angle1, because CalcAngle takes this flag as an argument.
                var o = _inAngle1;
                Set(ref _inAngle1, value);
                if (o != value)
                {
                    CalcDirection();
                }

            }
        }

        /// <summary>
        /// The angle（Z対象）
        /// </summary>
        private double _angle2;
        /// <summary>
        /// Gets or sets the angle2.
        /// </summary>
        /// <value>
        /// The angle2.
        /// </value>
        public double Angle2
        {
            // Direction angle on the end side, filled only for the joint type.
            get => _angle2;
            set => Set(ref _angle2, value);
        }

        /// <summary>
        /// The input係angle2
        /// </summary>
        private bool _inAngle2;
        /// <summary>
        /// Gets or sets a value indicating whether [at angle2].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [at angle2]; otherwise, <c>false</c>.
        /// </value>
        public bool InAngle2
        {
            get => _inAngle2;
            set
            {
                // Only stores the flag. Angle2 is recomputed only when CalcDirection runs from a
                // point setter or from InAngle1.
                Set(ref _inAngle2, value);
            }
        }
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="TrvCalcReferenceViewModel"/> class.
        /// </summary>
        public TrvCalcReferenceViewModel() : base(ProgramType.Traverse)
        {
        }

        /// <summary>
        /// Called when [shown].
        /// </summary>
        public override void OnShown()
        {
            // ボタンテキストの更新
            SetButtonText((int)DialogButtonID.BTN1, Resources.End);
            SetButtonText((int)DialogButtonID.BTN5, Resources.Prev);
            SetButtonText((int)DialogButtonID.BTN6, Resources.Next);

            ////// データ取得
            // 計算方法
            CurrentTrvCalcType = _model.CurrentTrvCalcType;

            // 計算方法別表示切替
            switch (CurrentTrvCalcType)
            {
                // 閉合
                case TrvCalcType.Heigo:
                    {
                        // サブタイトル更新
                        SubTitle = Resources.ClosingTraverse;

                        // 画面表示項目取得
                        DbTrvHeigoData dbTrvHeigoData = new DbTrvHeigoData();
                        // Each case reads the saved record for its type, resolves the stored point
                        // numbers to coordinates with GetPnt, and then assigns the properties.
                        // Because CurrentTrvCalcType is already set, the point setters run
                        // CalcDirection for this type; for the closing type that call changes
                        // nothing.
                        _model.GetTrvData(ref dbTrvHeigoData);
                        
                        // 始点No取得
                        DbCoordinateExt dbCoordinateExt_SNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvHeigoData.SNo, ref dbCoordinateExt_SNo);

                        // 終点No.取得
                        DbCoordinateExt dbCoordinateExt_ENo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvHeigoData.Eno, ref dbCoordinateExt_ENo);

                        // 画面表示項目反映
                        SPt = dbCoordinateExt_SNo;
                        // BPt is not touched for the closing type and keeps whatever it held
                        // before.
                        EPt = dbCoordinateExt_ENo;
                        // Kind 0 becomes true here, which is the inverse of DataPut's InAngle1 ? 0
                        // : 1 encoding.
                        InAngle1 = dbTrvHeigoData.SKnd == 0;
                        Angle1 = dbTrvHeigoData.SAng;

                        break;
                    }

                // 放射
                case TrvCalcType.Housha:
                    {
                        // サブタイトル更新
                        SubTitle = Resources.RadialTraverse;

                        // 画面表示項目取得
                        DbTrvHoushaData dbTrvHoushaData = new DbTrvHoushaData();
                        _model.GetTrvData(ref dbTrvHoushaData);

                        // K点No.取得
                        DbCoordinateExt dbCoordinateExtKNo = new DbCoordinateExt();
                        // For the radial type the K point goes into SPt, so CalcDirection pairs it
                        // with BPt like a start point.
                        _model.GetPnt(dbTrvHoushaData.KNo, ref dbCoordinateExtKNo);

                        // B点No.取得
                        DbCoordinateExt dbCoordinateExtBNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvHoushaData.BNo, ref dbCoordinateExtBNo);

                        // 画面表示項目反映
                        SPt = dbCoordinateExtKNo;
                        // With SPt already set, this assignment lets CalcDirection compute Angle1
                        // from the model. The saved BAng assigned just after then replaces that
                        // value.
                        BPt = dbCoordinateExtBNo;
                        InAngle1 = dbTrvHoushaData.BKnd == 0;
                        Angle1 = dbTrvHoushaData.BAng;

                        break;
                    }

                // 開放
                case TrvCalcType.Kaiho:
                    {
                        // サブタイトル更新
                        SubTitle = Resources.OpenTraverse;

                        // 画面表示項目取得
                        DbTrvKaihoData dbTrvKaihoData = new DbTrvKaihoData();
                        _model.GetTrvData(ref dbTrvKaihoData);
                        
                        // S点No.取得
                        DbCoordinateExt dbCoordinateExtSNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvKaihoData.SNo, ref dbCoordinateExtSNo);

                        // B点No.取得
                        DbCoordinateExt dbCoordinateExtBNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvKaihoData.BNo, ref dbCoordinateExtBNo);
                        
                        // 画面表示項目反映
                        SPt = dbCoordinateExtSNo;
                        // Same flow as the radial case, with the S point as the start.
                        BPt = dbCoordinateExtBNo;
                        InAngle1 = dbTrvKaihoData.BKnd == 0;
                        Angle1 = dbTrvKaihoData.BAng;

                        break;
                    }

                // 結合
                case TrvCalcType.Ketugo:
                    {
                        // サブタイトル更新
                        SubTitle = Resources.JointTraverse;

                        // 画面表示項目取得
                        DbTrvKetugoData dbTrvKetugoData = new DbTrvKetugoData();
                        _model.GetTrvData(ref dbTrvKetugoData);

                        // S点No.取得
                        DbCoordinateExt dbCoordinateExtSNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvKetugoData.SNo, ref dbCoordinateExtSNo);

                        // B点No.取得
                        DbCoordinateExt dbCoordinateExtBNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvKetugoData.Bno, ref dbCoordinateExtBNo);

                        // E点No.取得
                        DbCoordinateExt dbCoordinateExtENo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvKetugoData.ENo, ref dbCoordinateExtENo);

                        // T点No.取得
                        DbCoordinateExt dbCoordinateExtTNo = new DbCoordinateExt();
                        _model.GetPnt(dbTrvKetugoData.TNo, ref dbCoordinateExtTNo);

                        // 画面表示項目反映
                        SPt = dbCoordinateExtSNo;
                        BPt = dbCoordinateExtBNo;
                        EPt = dbCoordinateExtENo;
                        // With EPt already set, assigning TPt makes CalcDirection compute Angle2
                        // as well. The saved TAng below overwrites it.
                        TPt = dbCoordinateExtTNo;

                        // As in the other cases, Angle1 is set after InAngle1, whose setter may
                        // recompute it, so the saved angle is kept.
                        InAngle1 = dbTrvKetugoData.BKnd == 0;
                        Angle1 = dbTrvKetugoData.BAng;
                        // Angle2 is assigned before InAngle2. This order keeps the saved angle
                        // only because the InAngle2 setter does not recompute.
                        Angle2 = dbTrvKetugoData.TAng;
                        InAngle2 = dbTrvKetugoData.TKnd == 0;

                        break;
                    }

                // For any other type nothing is loaded, and all properties keep their previous
                // values.
                default: break;
            }

            // サブタイトル
            UpdateSubtitle();
        }

        /// <summary>
        /// Called when [button0].
        /// </summary>
        public override void OnButton0()
        {
            // 測量終わる
            BaseViewModel.Program.End();
        }

        /// <summary>
        /// デー格納
        /// </summary>
        /// <returns>
        /// 格納結果 
        ///   [true ] 成功
        ///   [false] 失敗
        /// </returns>
        public async Task<bool> DataPut()
        {
            // 計算方法別
            switch (CurrentTrvCalcType)
            {
                // 閉合トラバース
                case TrvCalcType.Heigo:
                    {
                        // データ取得
                        DbTrvHeigoData data = new DbTrvHeigoData();
                        // Starting from the stored record keeps any fields this screen does not
                        // edit. Only the point numbers, angle kinds and angles are overwritten.
                        _model.GetTrvData(ref data);

                        // データセット
                        data.SNo = SPt?.No ?? 0;
                        // A missing start or end point is written as number 0. The kind flag is
                        // encoded as 0 for true and 1 for false, which matches how OnShown reads
                        // it back.
                        data.SKnd = InAngle1 ? 0 : 1;
                        data.SAng = Angle1;
                        data.Eno = EPt?.No ?? 0;

                        // データの更新（後）
                        if (await _model.CheckCalcCondition(CurrentTrvCalcType, data))
                        {
                            // データの格納
                            return _model.PutTrvData(TrvCalcType.Heigo, data);
                        }
                    }
                    // Reached when CheckCalcCondition rejects the data; control falls through to
                    // the final return false and nothing is stored.
                    break;
                // 放射トラバース
                case TrvCalcType.Housha:
                    {
                        // データ取得
                        DbTrvHoushaData data = new DbTrvHoushaData();
                        _model.GetTrvData(ref data);

                        // データセット
                        data.KNo = SPt?.No ?? 0;
                        // SPt supplies the K point number here, mirroring how OnShown loads it.
                        data.BNo = BPt?.No ?? 0;
                        data.BKnd = InAngle1 ? 0 : 1;
                        data.BAng = Angle1;

                        // データの更新（後）
                        if (await _model.CheckCalcCondition(CurrentTrvCalcType, data))
                        {
                            // データの格納
                            return _model.PutTrvData(TrvCalcType.Housha, data);
                        }
                    }
                    break;
                // 開放トラバース
                case TrvCalcType.Kaiho:
                    {
                        // データ取得
                        DbTrvKaihoData data = new DbTrvKaihoData();
                        _model.GetTrvData(ref data);

                        // データセット
                        data.SNo = SPt?.No ?? 0;
                        data.BNo = BPt?.No ?? 0;
                        data.BKnd = InAngle1 ? 0 : 1;
                        data.BAng = Angle1;

                        // データの更新（後）
                        if (await _model.CheckCalcCondition(CurrentTrvCalcType, data))
                        {
                            // データの格納
                            return _model.PutTrvData(TrvCalcType.Kaiho, data);
                        }
                    }
                    break;
                // 結合トラバース
                case TrvCalcType.Ketugo:
                    {
                        // データ取得
                        DbTrvKetugoData data = new DbTrvKetugoData();
                        _model.GetTrvData(ref data);

                        // データセット
                        data.SNo = SPt?.No ?? 0;
                        data.Bno = BPt?.No ?? 0;
                        data.BKnd = InAngle1 ? 0 : 1;
                        data.BAng = Angle1;
                        data.ENo = EPt?.No ?? 0;
                        // Unlike the other points, a null target is written as
                        // TrvCalcModel.NULL_VAL instead of 0.
                        data.TNo = TPt == null ? TrvCalcModel.NULL_VAL : TPt.No;
                        // The target-side kind uses the same 0/1 encoding as BKnd.
                        data.TKnd = InAngle2 ? 0 : 1;
                        data.TAng = Angle2;

                        // データの更新（後）
                        if (await _model.CheckCalcCondition(CurrentTrvCalcType, data))
                        {
                            // データの格納
                            return _model.PutTrvData(TrvCalcType.Ketugo, data);
                        }
                    }
                    break;
                default:
                    // 非該当
                    break;
            }
            // False covers both an unrecognised type and a failed condition check. Otherwise the
            // method has already returned the result of PutTrvData.
            return false;
        }

        /// <summary>
        /// 計算方法
        /// </summary>
        private void CalcDirection()
        {
            // Refreshes Angle1, and for the joint type also Angle2, from the current points
            // whenever a setter reports a change. CalcAngle receives the two point numbers and the
            // matching kind flag and fills ang. When it returns false, the old angle stays. If
            // either point of a pair is null, that pair is skipped.
            switch (CurrentTrvCalcType)
            {
                // The closing type keeps the user's or the saved angle; no direction is derived.
                case TrvCalcType.Heigo:
                    // 閉合トラバースは統一
                    break;
                case TrvCalcType.Kaiho:
                case TrvCalcType.Housha:
                    // S,B指定されている場合
                    if (SPt != null && BPt != null)
                    {
                        // 方向角算出
                        double ang = 0;
                        // Example: with S and B both chosen, toggling InAngle1 reruns this call
                        // with the new flag and replaces Angle1 with its result.
                        if (_model.CalcAngle(SPt.No, BPt.No, InAngle1, ref ang))
                        {
                            // 求めた方向角セット
                            Angle1 = ang;
                        }
                    }
                    break;
                case TrvCalcType.Ketugo:
                    // S,B指定されている場合
                    if (SPt != null && BPt != null)
                    {
                        // 方向角算出
                        double ang = 0;
                        if (_model.CalcAngle(SPt.No, BPt.No, InAngle1, ref ang))
                        {
                            // 求めた方向角セット
                            Angle1 = ang;
                        }
                    }

                    // E,T指定されている場合
                    if (EPt != null && TPt != null)
                    {
                        // 方向角算出
                        double ang = 0;
                        // Uses the E-to-T pair with InAngle2, independently of the S-to-B pair
                        // above. One pair can therefore update while the other is still
                        // incomplete.
                        if (_model.CalcAngle(EPt.No, TPt.No, InAngle2, ref ang))
                        {
                            // 求めた方向角セット
                            Angle2 = ang;
                        }
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Called when [button4].
        /// </summary>
        public async override void OnButton4()
        {
            // 画面遷移
            await DirectJump(typeof(TrvCalcMainViewModel));
        }

        /// <summary>
        /// Called when [button5].
        /// </summary>
        public async override void OnButton5()
        {
            // データ格納
            if (await DataPut())
            {
                // 画面遷移
                await DirectJump(typeof(TrvCalcInputViewModel));
            }
        }
    }

}
