/*
 * Edits the threshold settings for four tabs (Multilateral, Boundary, Protruding, Situation), each
 * held in its own TsuikaiParameterViewModel, plus the AutoH and AutoV values. OnShown loads each
 * value either from the RegTsuikai container or from a stash that PrismConstant fills before
 * switching to the prism popup. Each stash is consumed once and then reset to null or -1. OnAccept
 * writes everything back to the container. The grade buttons fill preset numbers into the current
 * tab's model. When opened with a true Attribute, accept and close both switch back to the
 * accuracy-check popup.
 */
using Melvovex.Database;
using ProjectSally.Model;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 距離測定の補正設定用のビューモデル
    /// </summary>
    public class PlaneSurveySettingViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Reset and reread from Attribute on every OnShown. PrismConstant forwards it to the prism
        /// popup.
        /// </summary>
        private bool _isPopUp = false; // 測定画面からポップアップされたか                
        /// <summary>
        /// -1 means no tab index is stashed.
        /// </summary>
        private int _tmpTabIndex = -1; // PrismConstantReturn時にタブを以前の状態にする為用            
        /// <summary>
        /// Non-null only between PrismConstant and the next Map call for that type, which uses the
        /// stash and then clears it.
        /// </summary>
        private TsuikaiParameterViewModel _tmpMModel = null;
        private TsuikaiParameterViewModel _tmpBModel = null;
        private TsuikaiParameterViewModel _tmpPModel = null;
        private TsuikaiParameterViewModel _tmpSModel = null;
        /// <summary>
        /// -1 means nothing is stashed, so OnShown reads the container instead.
        /// </summary>
        private int _tmpAutoH = -1;
        private int _tmpAutoV = -1;
        private int _tabIndex;  //タブの選択インデックス
        private TsuikaiParameterViewModel _mModel = new TsuikaiParameterViewModel();
        private TsuikaiParameterViewModel _bModel = new TsuikaiParameterViewModel();
        private TsuikaiParameterViewModel _pModel = new TsuikaiParameterViewModel();
        private TsuikaiParameterViewModel _sModel = new TsuikaiParameterViewModel();

        /// <summary>
        /// True until SetData runs.
        /// </summary>
        private bool _isDisableHTsuikai = true;
        private int _AutoH = 0;
        private int _AutoV = 0;

        // プリズム定数タブの設定ボタンがクリックされたときのコマンド
        public SyncCommand PConstCommand { get; }
        public SyncCommand FisrtGradeCommand { get; }
        public SyncCommand SecondGradeCommand { get; }
        public SyncCommand ThirdGradeCommand { get; }
        public SyncCommand FourthGradeCommand { get; }


        // 閾値タブ(M)モデル
        public TsuikaiParameterViewModel MModel
        {
            get
            {
                return _mModel;
            }
            private set
            {
                Set(ref _mModel, value);
            }
        }
        // 閾値タブ(B)モデル
        public TsuikaiParameterViewModel BModel
        {
            get
            {
                return _bModel;
            }
            private set
            {
                Set(ref _bModel, value);
            }
        }
        // 閾値タブ(P)モデル
        public TsuikaiParameterViewModel PModel
        {
            get
            {
                return _pModel;
            }
            private set
            {
                Set(ref _pModel, value);
            }
        }
        // 閾値タブ(S)モデル
        public TsuikaiParameterViewModel SModel
        {
            get
            {
                return _sModel;
            }
            private set
            {
                Set(ref _sModel, value);
            }
        }
        // 閾値の選択の間違いの警告を表示するかどうか
        public bool IsDisableHTsuikai
        {
            get
            {
                return _isDisableHTsuikai;
            }
            set
            {
                Set(ref _isDisableHTsuikai, value);
            }
        }
        #region 閾値の選択タブに関するプロパティ
        /// <summary>
        /// Calling SetData after every assignment refreshes each model's IsVTsuikai. The value is
        /// compared against (int)TsuikaiType members elsewhere.
        /// </summary>
        public int TabIndex
        {
            get
            {
                return _tabIndex;
            }
            set
            {
                Set(ref _tabIndex, value);
                SetData();
            }
        }
        #endregion
        #region 測点変更時の動作設定に関するプロパティ
        //-------------------------------------------------
        // 水平
        public int AutoH
        {
            get
            {
                return _AutoH;
            }
            set
            {
                Set(ref _AutoH, value);
            }
        }

        //-------------------------------------------------
        // 高低
        public int AutoV
        {
            get
            {
                return _AutoV;
            }
            set
            {
                Set(ref _AutoV, value);
            }
        }
        #endregion

        /// <summary>
        /// For TabIndex 0 to 2, vertical selection on M, B and P depends on whether the instrument
        /// point's CurrentTsuikaiInfo exists. When it is null, vertical selection is enabled unless
        /// HTsuikai is Half. When it is set, vertical selection is disabled on all three. For any
        /// other index, only SModel is disabled. Change is then raised for all four models.
        /// </summary>
        private void SetData()
        {
            // 閾値のコンボボックス 操作可否設定 - 干渉図の場合は操作不可
            if(TabIndex >= 0 && TabIndex <= 2)
            {
                bool ret = (ProjectSally.Model.PlaneSurveyInstPointModel.Instance().CurrentTsuikaiInfo == null);
                IsDisableHTsuikai = ret;       // 閾値選択が不能だった場合は警告を隠す
                if(ret)
                {
                    MModel.IsVTsuikai = (_mModel.HTsuikai == TsuikaiCount.Half) ? false : true;
                    BModel.IsVTsuikai = (_bModel.HTsuikai == TsuikaiCount.Half) ? false : true;
                    PModel.IsVTsuikai = (_pModel.HTsuikai == TsuikaiCount.Half) ? false : true;
                }
                else
                {
                    MModel.IsVTsuikai = false;
                    BModel.IsVTsuikai = false;
                    PModel.IsVTsuikai = false;
                }

            }
            else
            {
                SModel.IsVTsuikai = false;
            }
            RaisePropertyChanged("MModel");
            RaisePropertyChanged("BModel");
            RaisePropertyChanged("PModel");
            RaisePropertyChanged("SModel");
        }

        //プリズム定数画面に遷移したときタブ戻りで設定した角誤差、辺誤差を以前の状態に戻すため (タブ戻りの場合はDBの値を使用しないため)
        private TsuikaiParameterViewModel Map(TsuikaiType type)
        {
            TsuikaiParameterViewModel vm = new TsuikaiParameterViewModel();
            RegTsuikaiSub info = null;
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    if (_tmpMModel != null)
                    {
                        vm = _tmpMModel;
                        _tmpMModel = null;
                    }
                    else
                    {
                        info = ProjectManager.GetContainer<RegTsuikai>().Multilateral;
                    }
                    break;
                case TsuikaiType.Boundary:
                    if (_tmpBModel != null)
                    {
                        vm = _tmpBModel;
                        _tmpBModel = null;
                    }
                    else
                    {
                        info = ProjectManager.GetContainer<RegTsuikai>().Boundary;
                    }
                    break;
                case TsuikaiType.Protruding:
                    if (_tmpPModel != null)
                    {
                        vm = _tmpPModel;
                        _tmpPModel = null;
                    }
                    else
                    {
                        info = ProjectManager.GetContainer<RegTsuikai>().Protruding;
                    }
                    break;
                case TsuikaiType.Situation:
                    if (_tmpSModel != null)
                    {
                        vm = _tmpSModel;
                        _tmpSModel = null;
                    }
                    else
                    {
                        info = ProjectManager.GetContainer<RegTsuikai>().Situation;
                    }
                    break;
            }
            if(info != null)
            {
                vm.No = info.No;
                vm.Name = info.Name;
                // Order matters here. Setting HTsuikai to Half forces VTsuikai to Half, and
                // setting VTsuikai to Half turns DisTsuikai Two into Half. Assigning Horizontal,
                // then Vertical, then Distance lets each stored value overwrite those side
                // effects. For example, stored Two/One/Two survives intact.
                vm.HTsuikai = info.Horizontal;
                vm.VTsuikai = info.Vertical;
                vm.DisTsuikai = info.Distance;
                vm.DiffMeasure = info.DiffMeasure;
                vm.DiffDistance = info.DiffDistance;
                vm.DiifDoubleAngle = info.DiffAngle;
                vm.DiffConstant = info.DiffConstant;
            }
            return vm;
        }

        /// <summary>
        /// Copies the model back into the matching sub-record of a freshly fetched container, then
        /// stores the whole container. An unlisted type or a null model writes nothing.
        /// </summary>
        private void Save(TsuikaiType type, TsuikaiParameterViewModel vm)
        {
            RegTsuikai regPro = ProjectManager.GetContainer<RegTsuikai>();
            RegTsuikaiSub info = null;
            switch (type)
            {
                case TsuikaiType.Multilateral:
                    info = regPro.Multilateral;
                    break;
                case TsuikaiType.Boundary:
                    info = regPro.Boundary;
                    break;
                case TsuikaiType.Protruding:
                    info = regPro.Protruding;
                    break;
                case TsuikaiType.Situation:
                    info = regPro.Situation;
                    break;
            }
            if (info != null &&vm != null)
            {
                info.No = vm.No;
                info.Name = vm.Name;
                info.Horizontal = vm.HTsuikai;
                info.Vertical = vm.VTsuikai;
                info.Distance = vm.DisTsuikai;
                info.DiffMeasure = vm.DiffMeasure;
                info.DiffDistance = vm.DiffDistance;
                info.DiffAngle = vm.DiifDoubleAngle;
                info.DiffConstant = vm.DiffConstant;

                switch (type)
                {
                    case TsuikaiType.Multilateral:
                        info = regPro.Multilateral;
                        break;
                    case TsuikaiType.Boundary:
                        info = regPro.Boundary;
                        break;
                    case TsuikaiType.Protruding:
                        info = regPro.Protruding;
                        break;
                    case TsuikaiType.Situation:
                        info = regPro.Situation;
                        break;
                }
                ProjectManager.SetContainer<RegTsuikai>(regPro, false);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveySettingViewModel() : base(PopupType.PlaneSurveySetting)
        {
            PConstCommand = new SyncCommand(PrismConstant);
            FisrtGradeCommand = new SyncCommand(FisrtGradeSetParameter);
            SecondGradeCommand = new SyncCommand(SecondGradeSetParameter);
            ThirdGradeCommand = new SyncCommand(ThirdGradeSetParameter);
            FourthGradeCommand = new SyncCommand(FourthGradeSetParameter);
        }

        // Popup表示前の処理もろもろをここに書く
        public override void OnShown()
        {
            MModel = Map(TsuikaiType.Multilateral);
            BModel = Map(TsuikaiType.Boundary);
            PModel = Map(TsuikaiType.Protruding);
            SModel = Map(TsuikaiType.Situation);

            if (_tmpAutoH != -1)
            {
                AutoH = _tmpAutoH;
                _tmpAutoH = -1;
            }
            else
            {
                AutoH = ProjectManager.GetContainer<RegTsuikai>().AutoHorizontal;
            }
            if (_tmpAutoV != -1)
            {
                AutoV = _tmpAutoV;
                _tmpAutoV = -1;
            }
            else
            {
                AutoV = ProjectManager.GetContainer<RegTsuikai>().AutoVertical;
            }

            if(_tmpTabIndex != -1)
            {
                TabIndex = _tmpTabIndex;
                _tmpTabIndex = -1;
            }
            else
            {
                // With no stashed tab, the dialog opens on the Multilateral tab.
                TabIndex = (int)TsuikaiType.Multilateral;
            }

            // このフラグは初期化をかけないと、このビューを開き直した際に前回値が残ってしまう
            _isPopUp = false;

            // アトリビュートのキャスト 結果設定でうまくいかなかったときはポップアップから来ていないフラグとして扱う
            bool? attrib = Attribute as bool?;
            // attrib is null when Attribute is not a bool, and _isPopUp then stays false.
            if(attrib != null)
            {
                _isPopUp = attrib.Value;
            }

            base.OnShown();
        }

        /// <summary>
        /// AutoH and AutoV are stored first. Each Save call then fetches the container again,
        /// updates one sub-record and stores it. When opened from the measurement screen, it
        /// switches to the accuracy-check popup and returns false instead of the base result.
        /// </summary>
        public override bool OnAccept()
        {
            RegTsuikai regPro = ProjectManager.GetContainer<RegTsuikai>();
            regPro.AutoHorizontal = _AutoH;
            regPro.AutoVertical = _AutoV;

            ProjectManager.SetContainer<RegTsuikai>(regPro, false);
            Save(TsuikaiType.Multilateral, MModel);
            Save(TsuikaiType.Boundary, BModel);
            Save(TsuikaiType.Protruding, PModel);
            Save(TsuikaiType.Situation, SModel);

            // 測定画面からポップアップされていた場合
            if(_isPopUp)
            {
                PopupMaster.Change(PopupType.PlaneSurveyAccuracyCheck);
                return false;
            }

            return base.OnAccept();
        }

        /// <summary>
        /// Nothing is saved on close. Edited models are replaced by container values the next time
        /// OnShown maps them, because no stash exists then.
        /// </summary>
        public override bool OnClose()
        {
            if(_isPopUp)
            {
                PopupMaster.Change(PopupType.PlaneSurveyAccuracyCheck);
                return false;
            }
            return base.OnClose();
        }


        /// <summary>
        /// Only the model of the current TabIndex changes. On the Boundary tab this sets
        /// DiffMeasure 8, DiifDoubleAngle 15, DiffDistance 20 and DiffConstant 10.
        /// </summary>
        private void FisrtGradeSetParameter() // 1級精度ボタンの処理
        {
            if (TabIndex == (int)TsuikaiType.Multilateral)
                GradeSetParameter(_mModel, "MModel", 8, 15, 20, 10);
            if (TabIndex == (int)TsuikaiType.Boundary)
                GradeSetParameter(_bModel, "BModel", 8, 15, 20, 10);
            if (TabIndex == (int)TsuikaiType.Protruding)
                GradeSetParameter(_pModel, "PModel", 8, 15, 20, 10);
            if (TabIndex == (int)TsuikaiType.Situation)
                GradeSetParameter(_sModel, "SModel", 8, 15, 20, 10);
        }
        private void SecondGradeSetParameter() //2級精度ボタンの処理
        {
            if (TabIndex == (int)TsuikaiType.Multilateral)
                GradeSetParameter(_mModel, "MModel", 20, 30, 20, 30);
            if (TabIndex == (int)TsuikaiType.Boundary)
                GradeSetParameter(_bModel, "BModel", 20, 30, 20, 30);
            if (TabIndex == (int)TsuikaiType.Protruding)
                GradeSetParameter(_pModel, "PModel", 20, 30, 20, 30);
            if (TabIndex == (int)TsuikaiType.Situation)
                GradeSetParameter(_sModel, "SModel", 20, 30, 20, 30);
        }
        /// <summary>
        /// Uses the same four values as the second grade.
        /// </summary>
        private void ThirdGradeSetParameter() //3級精度ボタンの処理
        {
            if (TabIndex == (int)TsuikaiType.Multilateral)
                GradeSetParameter(_mModel, "MModel", 20, 30, 20, 30);
            if (TabIndex == (int)TsuikaiType.Boundary)
                GradeSetParameter(_bModel, "BModel", 20, 30, 20, 30);
            if (TabIndex == (int)TsuikaiType.Protruding)
                GradeSetParameter(_pModel, "PModel", 20, 30, 20, 30);
            if (TabIndex == (int)TsuikaiType.Situation)
                GradeSetParameter(_sModel, "SModel", 20, 30, 20, 30);
        }
        /// <summary>
        /// On the active tab this sets DiffMeasure 40, DiifDoubleAngle 60, DiffDistance 20 and
        /// DiffConstant 60.
        /// </summary>
        private void FourthGradeSetParameter() //4級精度ボタンの処理
        {
            if (TabIndex == (int)TsuikaiType.Multilateral)
                GradeSetParameter(_mModel, "MModel", 40, 60, 20, 60);
            if (TabIndex == (int)TsuikaiType.Boundary)
                GradeSetParameter(_bModel, "BModel", 40, 60, 20, 60);
            if (TabIndex == (int)TsuikaiType.Protruding)
                GradeSetParameter(_pModel, "PModel", 40, 60, 20, 60);
            if (TabIndex == (int)TsuikaiType.Situation)
                GradeSetParameter(_sModel, "SModel", 40, 60, 20, 60);
        }

        /// <summary>
        /// Arguments go in the order dm, dda, dd, dc. Raising change on the owning property name
        /// makes bindings to that whole model refresh.
        /// </summary>
        private void GradeSetParameter(TsuikaiParameterViewModel model, string modelName, int dm, int dda, int dd, int dc)
        {
            model.DiffMeasure = dm;         //測角収束
            model.DiifDoubleAngle = dda;     //2角差
            model.DiffDistance = dd;      //辺誤差

            model.DiffConstant = dc;        //プリズム定数初期値を設定

            RaisePropertyChanged(modelName);
        }
        #region コマンド
        // プリズム定数タブの設定ボタンメソッド
        private void PrismConstant()
        {
            // Stashes the current edits so the OnShown that follows returning from the prism popup
            // restores them instead of rereading the container.
            _tmpMModel = MModel;
            _tmpBModel = BModel;
            _tmpPModel = PModel;
            _tmpSModel = SModel;
            _tmpAutoH = AutoH;
            _tmpAutoV = AutoV;
            _tmpTabIndex = TabIndex;
            PopupMaster.Change(PopupType.PlaneSurveyPrismSetting, _isPopUp);
        }
        #endregion
    }
}
