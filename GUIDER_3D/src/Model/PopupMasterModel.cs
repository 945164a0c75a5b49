/*
 * Keeps one app-wide record of which popup is shown. It exposes the matching view, the title and a
 * caller-supplied attribute as change-notifying properties, and it queues auto popups that arrive
 * while another popup is open. Each popup type maps to one view instance, built once in a static
 * table, so reopening a type reuses the same view and its DataContext. Popup, PopupAsync and
 * AutoPopup first poll until no progress display or dialog is up. Popup and PopupAsync then
 * force-close the current popup's view model, unless the new type is one of the three CIC
 * coordinate popups, which are layered on top. PopupAsync keeps polling until the shown type moves
 * away and then hands back PopupResult; Hide brings up one queued auto popup, and FullHide
 * discards the queue.
 */
using ProjectSally.View;
using ProjectSally.ViewModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ProjectSally.Model
{
    /// <summary>
    /// Uses BaseModel's RaisePropertyChanged. Popup, PopupAsync, Hide, FullHide and Change each
    /// store the new values first and then raise PopupAttribute, PopupTitle and PopupView in that
    /// order.
    /// </summary>
    public class PopupMasterModel : BaseModel
    {
        #region Singleton

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static PopupMasterModel Instance()
        {
            if (_instance == null)
                _instance = new PopupMasterModel();
            return _instance;
        }

        /// <summary>
        /// Private, so instances come only from Instance().
        /// </summary>
        private PopupMasterModel()
        {
        }
        #endregion

        #region Static Member


        /// <summary>
        /// Types that DisconnectHide closes when they are current and removes from the pending
        /// auto-popup queue; types not listed here are left alone by DisconnectHide.
        /// </summary>
        private static readonly List<PopupType> DisconnectHidePopups = new List<PopupType>
        {
            PopupType.Tilt, PopupType.Joystick, PopupType.AngleOffset, PopupType.VisionOptions,
            PopupType.BrimetoMenu, PopupType.WifiSett, PopupType.WifiPassSett, PopupType.LaserSetting
        };

        /// <summary>
        /// 各ポップアップViewTypeとViewの対比表
        /// </summary>
        private static readonly Dictionary<PopupType, BaseView> Popups = new Dictionary<PopupType, BaseView>
        {
            { PopupType.SelectSite, new SelectSiteView() },
            { PopupType.NewSite, new NewSiteView() },
            { PopupType.DeleteSite, new DeleteSiteView() },
            { PopupType.RenameSite, new RenameSiteView() },
            { PopupType.CopySite, new CopySiteView() },
            { PopupType.BackupSite, new BackupSiteView() },
            { PopupType.ImportSite, new ImportSiteView() },
            { PopupType.InputCoord, new InputCoordView() },
            { PopupType.InputCoordForCIC, new InputCoordForCICView() },
            { PopupType.InputCoordForCICEx, new InputCoordForCICExView() },
            { PopupType.EditCoordForCIC, new EditCoordForCICView() },
            { PopupType.SendCoord, new SendCoordView() },
            { PopupType.RecvCoord, new RecvCoordView() },
            { PopupType.DeleteCoord, new DeleteCoordView() },
            { PopupType.ListCoord, new ListCoordView() },
            { PopupType.ListCoordForCIC, new ListCoordForCICView() },
            { PopupType.RefCoord, new ReferenceCoordView() },
            { PopupType.RegistCoord, new RegistCoordView() },
            { PopupType.CoordManage, new CoordManageView() },

            { PopupType.InputFieldBook, new InputFieldBookView() },
            { PopupType.DeleteFieldBook, new DeleteFieldBookView() },
            { PopupType.ListFieldBook, new ListFieldBookView() },


            { PopupType.CalcConditions, new CalcConditionsView() },
            { PopupType.InputConditions, new InputConditionsView() },
            { PopupType.MeasureConditions, new MeasureConditionsView() },
            { PopupType.TargetsDetail, new TargetsDetailView() },
            { PopupType.AngleOffset, new AngleOffsetView() },
            { PopupType.DistanceCorrection, new DistanceCorrectionView() },
            { PopupType.AngleSett, new AngleSettView() },
            { PopupType.NonPrismSett, new NonPrismSettView() },
            { PopupType.SearchSett, new SearchSettView() },
            { PopupType.AutoTrackingSett, new AutoTrackingSettView() },
            { PopupType.RecordSett, new RecordSettView() },
            { PopupType.WifiSett, new WifiSettingsView() },
            { PopupType.WifiPassSett, new WifiPassSettingsView() },
            { PopupType.Connection, new ConnectionView() },
            { PopupType.Tilt, new TiltView() },
            { PopupType.BrimetoMenu, new BrimetoMenuView() },
            { PopupType.TurnTools, new TurnToolsView() },
            { PopupType.Joystick, new JoystickView() },
            { PopupType.VisionOptions, new VisionOptionsView() },
            { PopupType.VersionInfo, new VersionInfoView() },
            { PopupType.ProgramData, new ProgramDataView() },
            { PopupType.Auth, new AuthenticationView() },
            { PopupType.LaserSetting, new LaserSettingView() },

            { PopupType.InstMeasureList, new CalcInstrumentCoordListView() },
            { PopupType.InstMeasureDetailList, new CalcInstrumentCoordResultDetailView() },

            // 用途：点検測量
            // (1) 走査観測
            { PopupType.PointSurveyScanSetting, new PointSurveyScanSettingView() },
            { PopupType.PointSurveyPanoramaSetting, new PointSurveyPanoramaSettingView() },
            { PopupType.PointSurveyThumbnail, new PointSurveyThumbnailView() },
            { PopupType.PointSurveyScanDataEdit, new PointSurveyScanDataEditView() },
            { PopupType.PointSurveyBottomNotch, new PointSurveyBottomNotchView() },

            // 用途：追加観測
            // (1) 標準モード
            { PopupType.PlaneSurveySetting, new PlaneSurveySettingView() },
            { PopupType.PlaneSurveyEndConditionSetting, new PlaneSurveyEndConditionSettingView() },
            { PopupType.PlaneSurveyFCodeList, new PlaneSurveyFCodeListView() },
            { PopupType.PlaneSurveyPrismSetting, new PlaneSurveyPrismSettingView() },
            { PopupType.PlaneSurveyCheckPointList, new PlaneSurveyCheckPointListView() },

            // (1) 追加観測－２人
            { PopupType.PlaneSurveyAuto, new PlaneSurveyAutoView() },
            { PopupType.PlaneSurveyAccuracyCheck, new PlaneSurveyAccuracyCheckView() },

            // (4)引き照し
            { PopupType.PlaneSurveyInstPointList, new PlaneSurveyInstPointListView() },
            { PopupType.PlaneSurveyMeasurePointList, new PlaneSurveyMeasurePointListView() },
            { PopupType.PlaneSurveyOverallView, new PlaneSurveyOverallView() },
            { PopupType.PlaneSurveyOverallSetting, new PlaneSurveyOverallSettingView() },
            { PopupType.PlaneSurveyConfirmView, new PlaneSurveyOverallView() },
            { PopupType.PlaneSurveyCalcFieldBook, new PlaneSurveyCalcFieldBookView() },
            { PopupType.PlaneSurveyCalcFieldBookResult, new PlaneSurveyCalcFieldBookResultView() },
            { PopupType.PlaneSurveyRodeInfoInput, new PlaneSurveyRodeInfoInputView() },
            { PopupType.PlaneSurveyAccuracyRodeInfoResult, new PlaneSurveyAccuracyRodeInfoResultView() },

            // 用途：座標収集
            { PopupType.CoordCollectMeasurePointList, new CoordCollectMeasurePointListView() },
            { PopupType.CoordCollectOverallSetting, new CoordCollectOverallSettingView() },

            // 用途：杭打ち
            { PopupType.AddStakeoutPoint, new AddStakeoutPointView() },
            { PopupType.StakeoutList, new StakeoutPointListView() },
            { PopupType.StakeoutCondition, new StakeoutConditionView() },
            { PopupType.StakeoutIntersectionCalc, new StakeoutIntersectionCalcView() },
            { PopupType.StakeoutOverallView, new StakeoutOverallView() },
            { PopupType.StakeoutOverallSetting, new StakeoutOverallSettingView() },

            // 用途：路線横断 -------------------------------
            { PopupType.OdanSurveyHabaSet, new OdanSurveyHabaSetView()},
            { PopupType.OdanSurveyKakuzu, new OdanSurveyKakuzuView()},
            { PopupType.OdanSurveyNameSet, new OdanSurveyNameSetView()},
            { PopupType.OdanSurveyTpSearch, new OdanSurveyTpSearchView()},
            { PopupType.OdanSurveySearch, new OdanSurveySearchView()},
            { PopupType.OdanSurveyMemoSize, new OdanSurveyMemoSizeView()},
            { PopupType.OdanSurveyCompIng, new OdanSurveyCompIngView()},
            { PopupType.OdanSurveyKessen, new OdanSurveyKessenView()},
            { PopupType.OdanSurveyTrkSet, new OdanSurveyTrkSetView()},

            // 用途：路線縦断 -------------------------------
            { PopupType.JudanSurveySeidoDsp, new JudanSurveySeidoDspView()},
            { PopupType.JudanSurveyCompIng, new JudanSurveyCompIngView()},
            { PopupType.JudanSurveyKsnLst, new JudanSurveyKsnLstView()},
            { PopupType.JudanSurveyMkSok, new JudanSurveyMkSokView()},
            { PopupType.JudanSurveySeekTp, new JudanSurveySeekTpView()},
            { PopupType.JudanSurveySeekTpLen, new JudanSurveySeekTpLenView()},
            { PopupType.JudanSurveyTpLst, new JudanSurveyTpLstView()},
            { PopupType.JudanSurveySeek, new JudanSurveySeekView()},
            { PopupType.JudanSurveyKakuzu, new JudanSurveyKakuzuView()},

            //TS走行モード角出し
            { PopupType.Kadodashi1PointOffset, new TSModeKadodashi1PointOffsetView()},
            { PopupType.Kadodashi2PointOffset,  new TSModeKadodashi2PointOffsetView()},

            //TS走行モード検定
            { PopupType.KenteiMenu,   new KenteiMenuView()},

            //トラバース画面
            { PopupType.JknCoord,   new TSModeJknView()},
            { PopupType.RegCoord,   new TSModeRegCoordView()},
            { PopupType.SokJknSettei,   new TSModeSokJknSetteiView()},

            // -------------------------------
            { PopupType.KyokaiSearchView, new KyokaiSearchView()},
            { PopupType.KyokaiMapView, new KyokaiMapView()},
            { PopupType.KyokaiResultView, new KyokaiResultView()},

            //-------------------------------
            { PopupType.CalibrationWait, new CalibrationWaitView()},

            //ティスタモード
            { PopupType.TrvCalcResult, new TrvCalcResultView()},
            { PopupType.TrvCalcInputFieldBook, new TrvCalcInputFieldBookView()},

            { PopupType.KoutenResult, new KoutenResultView()},
            { PopupType.KoutenSearch, new KoutenSearchView()},
            //面積作成
            { PopupType.MensekiKakuset, new MensekiKakusetView()},
            { PopupType.MensekiRenzoku, new MensekiRenzokuView()},
            { PopupType.MensekiHeronList, new MensekiHeronListView()},
            { PopupType.Menseki3DList, new Menseki3DListView()},

            //ティスタ器械点作成
            { PopupType.MakeTrvKikaiSelect, new MakeTrvKikaiSelectView() },
            
        };

        /// <summary>
        /// 各ポップアップViewTypeとタイトルの対比表
        /// </summary>
        private static readonly Dictionary<PopupType, string> Titles = new Dictionary<PopupType, string>
        {
            { PopupType.SelectSite, Properties.Resources.SiteSelect },
            { PopupType.NewSite, Properties.Resources.SiteCreate },
            { PopupType.DeleteSite, Properties.Resources.SiteDelete },
            { PopupType.RenameSite, Properties.Resources.SiteRename },
            { PopupType.ImportSite,  Properties.Resources.SiteImport },
            { PopupType.BackupSite, Properties.Resources.SiteBackup },
            { PopupType.CopySite, Properties.Resources.SiteCopy },
            { PopupType.InputCoord, Properties.Resources.CoordInput },
            { PopupType.InputCoordForCIC, Properties.Resources.CoordInput },
            { PopupType.InputCoordForCICEx, Properties.Resources.CoordInput },
            { PopupType.EditCoordForCIC, Properties.Resources.CoordInput },
            { PopupType.SendCoord,  Properties.Resources.CoordSend },
            { PopupType.RecvCoord, Properties.Resources.CoordRecv },
            { PopupType.DeleteCoord,  Properties.Resources.CoordDelete },
            { PopupType.ListCoord, Properties.Resources.CoordList },
            { PopupType.ListCoordForCIC, Properties.Resources.CoordList },
            { PopupType.RefCoord, Properties.Resources.RefCoordData },
            { PopupType.RegistCoord, Properties.Resources.RegistCoord },
            { PopupType.CoordManage, Properties.Resources.CoordManage },

            { PopupType.InputFieldBook, Properties.Resources.FieldBookInput },
            { PopupType.DeleteFieldBook, Properties.Resources.FieldBookDelete },
            { PopupType.ListFieldBook,  Properties.Resources.FieldBookList },

            { PopupType.CalcConditions, Properties.Resources.CalcCondition },
            { PopupType.InputConditions, Properties.Resources.InputCondition },
            { PopupType.MeasureConditions, Properties.Resources.ObservationCondition },
            { PopupType.TargetsDetail, Properties.Resources.TargetDetailSetting },
            { PopupType.AngleOffset, $"{Properties.Resources.HorizontalAngle}{Properties.Resources.Setting}" },
            { PopupType.DistanceCorrection, Properties.Resources.DistanceCorrectionSetting },
            { PopupType.AngleSett, Properties.Resources.AngleSetting },
            { PopupType.NonPrismSett, Properties.Resources.NonPrismSetting },
            { PopupType.SearchSett, Properties.Resources.SearchSetting },
            { PopupType.AutoTrackingSett, Properties.Resources.AutoLockSetting },
            { PopupType.RecordSett, Properties.Resources.RecordSetting },
            { PopupType.WifiSett, Properties.Resources.WifiSett },
            { PopupType.WifiPassSett, Properties.Resources.WifiPasswordSett },
            { PopupType.Connection, Properties.Resources.ConnectionManage },
            { PopupType.Tilt, Properties.Resources.Tilt },
            { PopupType.BrimetoMenu, Properties.Resources.BrimetoMenu },
            { PopupType.TurnTools, Properties.Resources.Turn },
            { PopupType.Joystick, Properties.Resources.Control },
            { PopupType.VisionOptions, Properties.Resources.VisionSettings },
            { PopupType.VersionInfo, Properties.Resources.Version },
            { PopupType.ProgramData, Properties.Resources.ProgramData },
            { PopupType.Auth, Properties.Resources.AuthRegist },
            { PopupType.LaserSetting, "レーザー設定"},

            { PopupType.InstMeasureList, Properties.Resources.SearchObservationPoint },
            { PopupType.InstMeasureDetailList, Properties.Resources.DetailInfo },

            // 用途：点検測量
            // (1)走査観測
            { PopupType.PointSurveyScanSetting, Properties.Resources.ScanConfig },
            { PopupType.PointSurveyPanoramaSetting, $"{Properties.Resources.Panorama}{Properties.Resources.Setting}" },
            { PopupType.PointSurveyThumbnail, $"{Properties.Resources.Panorama}{Properties.Resources.Thumbnail}" },
            { PopupType.PointSurveyScanDataEdit, $"{Properties.Resources.Scan}{Properties.Resources.Data}{Properties.Resources.Send}" },
            { PopupType.PointSurveyBottomNotch, $"{Properties.Resources.InstrumentHeight}{Properties.Resources.MeasurementMethod}" },

            // 用途：追加観測
            // (1) 標準モード
            { PopupType.PlaneSurveySetting, Properties.Resources.ObservationCondition },
            { PopupType.PlaneSurveyEndConditionSetting, Properties.Resources.TsuikaiEndCondition },
            { PopupType.PlaneSurveyFCodeList, Properties.Resources.SelectAttribute },
            { PopupType.PlaneSurveyPrismSetting, Properties.Resources.PrismPersonalSetting },
            { PopupType.PlaneSurveyCheckPointList, Properties.Resources.SamePointList },

            // (1) 追加観測－２人
            { PopupType.PlaneSurveyAuto, Properties.Resources.TsuikaiAutoTitle },
            { PopupType.PlaneSurveyAccuracyCheck, Properties.Resources.TsuikaiAccuracyCheck },

            // (4) 引き照し
            { PopupType.PlaneSurveyInstPointList, Properties.Resources.InstPointSearch },
            { PopupType.PlaneSurveyMeasurePointList, Properties.Resources.MeasurePointSearch },
            { PopupType.PlaneSurveyOverallView, Properties.Resources.OverallView },
            { PopupType.PlaneSurveyOverallSetting, Properties.Resources.OverallSetting },
            { PopupType.PlaneSurveyConfirmView, Properties.Resources.ConfirmView },
            { PopupType.PlaneSurveyCalcFieldBook, Properties.Resources.SelectCalcInstPoint },
            { PopupType.PlaneSurveyCalcFieldBookResult, Properties.Resources.CalcFieldBookResult },
            { PopupType.PlaneSurveyRodeInfoInput, Properties.Resources.InputRoadInfo },
            { PopupType.PlaneSurveyAccuracyRodeInfoResult, Properties.Resources.AccuracyRodeInfoResult },

            // 用途：座標収集
            { PopupType.CoordCollectMeasurePointList, Properties.Resources.CollimationSearch },
            { PopupType.CoordCollectOverallSetting, Properties.Resources.OverallSetting },

            // 用途：杭打ち
            { PopupType.AddStakeoutPoint, Properties.Resources.AddStakeoutPoint },
            { PopupType.StakeoutList, Properties.Resources.StakeoutPointList },
            { PopupType.StakeoutCondition, Properties.Resources.StakeoutCondition },
            { PopupType.StakeoutIntersectionCalc, Properties.Resources.IntersectionCalc },
            { PopupType.StakeoutOverallView, Properties.Resources.OverallView },
            { PopupType.StakeoutOverallSetting, Properties.Resources.OverallSetting },

            // 用途：路線横断 -------------------------------
            { PopupType.OdanSurveyHabaSet, Properties.Resources.ObservationWidthSetting },
            { PopupType.OdanSurveyKakuzu, Properties.Resources.ConfirmView },
            { PopupType.OdanSurveyNameSet, Properties.Resources.JOdanSetting },
            { PopupType.OdanSurveyTpSearch, Properties.Resources.TpSearch },
            { PopupType.OdanSurveySearch, Properties.Resources.MeasurePointSearch },
            { PopupType.OdanSurveyMemoSize, Properties.Resources.Memo },
            { PopupType.OdanSurveyCompIng, Properties.Resources.OdanConnectionCreating },
            { PopupType.OdanSurveyKessen, Properties.Resources.OdanConnectionConfirm },
            { PopupType.OdanSurveyTrkSet, Properties.Resources.OdanTrkSetting },

            // 用途：路線縦断 -------------------------------
            { PopupType.JudanSurveySeidoDsp, Properties.Resources.TsuikaiAccuracyCheck },
            { PopupType.JudanSurveyCompIng, Properties.Resources.OdanCreateConnection },
            { PopupType.JudanSurveyKsnLst, Properties.Resources.OdanConnectionConfirm },
            { PopupType.JudanSurveyMkSok, Properties.Resources.RegistDefaultSurveyPoint },
            { PopupType.JudanSurveySeekTp, Properties.Resources.TpList },
            { PopupType.JudanSurveySeekTpLen, Properties.Resources.DistanceSearch },
            { PopupType.JudanSurveyTpLst, Properties.Resources.TpSearch },
            { PopupType.JudanSurveySeek, Properties.Resources.SelectChangePoint },
            { PopupType.JudanSurveyKakuzu, Properties.Resources.ConfirmView },

            //TS走行モード角出し
            { PopupType.Kadodashi1PointOffset, Properties.Resources.OffsetInput },
            { PopupType.Kadodashi2PointOffset, Properties.Resources.OffsetInput },

            //TS走行モード検定
            { PopupType.KenteiMenu, Properties.Resources.KenteiMenu },

            //トラバース画面
            { PopupType.JknCoord, Properties.Resources.Setting },
            { PopupType.RegCoord, Properties.Resources.RegistCoord },
            { PopupType.SokJknSettei, Properties.Resources.StakeoutCondition },

            // -------------------------------
            { PopupType.KyokaiSearchView,  Properties.Resources.SearchSurveyData },
            { PopupType.KyokaiMapView,  Properties.Resources.ConfirmView },
            { PopupType.KyokaiResultView, Properties.Resources.SurveyResult },

            { PopupType.CalibrationWait,  Properties.Resources.CalibraionTitle },
            //ティスタモード
            { PopupType.TrvCalcResult,  "トラバース計算結果" },
            { PopupType.TrvCalcInputFieldBook,  "野帳入力" },


            { PopupType.KoutenResult, "交点計算結果" },
            { PopupType.KoutenSearch, "検索" },
            //面積作成
            { PopupType.MensekiKakuset, "確認図表示座標設定" },
            { PopupType.MensekiRenzoku, "連続入力" },
            { PopupType.MensekiHeronList, "リスト" },
            { PopupType.Menseki3DList, "リスト" },

            //ティスタ器械点作成
            { PopupType.MakeTrvKikaiSelect,  "器械点指示" },
        };




        #endregion



        #region Instance Member

        /// <summary>
        /// Backing field for Instance(); null until the first call.
        /// </summary>
        private static PopupMasterModel _instance;

        /// <summary>
        /// The type shown now. None means no popup is open; PopupView then yields null and
        /// PopupTitle an empty string, since None has no entry in either table.
        /// </summary>
        private PopupType _popupType = PopupType.None;

        /// <summary>
        /// Auto popups waiting for the current popup to close, keyed by type, with the attribute to
        /// pass. The key lets each type be queued at most once, and every access to this dictionary
        /// is made under a lock on it. Hide takes whichever entry the dictionary enumerates first,
        /// so arrival order is not promised.
        /// </summary>
        private Dictionary<PopupType, object> _autoPopupTypes = new Dictionary<PopupType, object>();
        /// <summary>
        /// 表示中のポップアップ画面
        /// </summary>
        public BaseView PopupView => Popups.ContainsKey(_popupType) ? Popups[_popupType] : null;

        /// <summary>
        /// 表示中のポップアップタイトル
        /// </summary>
        public string PopupTitle => Titles.ContainsKey(_popupType) ? Titles[_popupType] : "";

        /// <summary>
        /// 表示中のポップアップの属性情報
        /// </summary>
        public object PopupAttribute { get; private set; }

        /// <summary>
        /// 表示中のポップアップが返す処理結果
        /// </summary>
        public object PopupResult { get; set; }

        /// <summary>
        /// ポップアップ表示
        /// </summary>
        /// <param name="popupType">ポップアップ画面型</param>
        /// <param name="attribute">属性</param>
        public async void Popup(PopupType popupType, object attribute = null)
        {
            //処理中、または、ダイアログ表示中はポップアップを表示しない
            while (ProgressMasterModel.Instance().IsVisible
                   || App.IsDialogShow)
            {
                // Polls about once per millisecond until neither a progress display nor a dialog
                // is up. Because the method is async void, the caller continues at the first await
                // and cannot observe when the popup appears. If nothing is blocking, no await runs
                // and the whole method finishes synchronously before returning.
                await Task.Delay(1);
            }

            //表示中のポップアップがある場合は、非表示にする
            if (_popupType != PopupType.None)
            {
                // Any type other than the three CIC coordinate popups replaces the current one, so
                // the old popup's view model is told to close. The CIC types skip this and leave
                // the previous popup's view model open beneath them; only _popupType is
                // overwritten below.
                if (popupType != PopupType.InputCoordForCIC
                    && popupType != PopupType.EditCoordForCIC
                    && popupType != PopupType.ListCoordForCIC)//強制閉じる場合(上に重ねで表示するため)
                {
                    // Dispatcher.Invoke runs the close callbacks on the WPF UI thread and blocks
                    // until they finish, because this method can be entered from another thread.
                    // When it is already on the UI thread, the delegate runs directly.
                    System.Windows.Application.Current.Dispatcher.Invoke(() =>
                    {
                        // Takes the DataContext of the view built for the current type in the
                        // static Popups table. The 'as' cast yields null for a view model that is
                        // not a BasePopupViewModel, and the null-conditional calls below then do
                        // nothing.
                        var vm = Popups[_popupType].DataContext as BasePopupViewModel;
                        // OnForceClose is called before OnClose, the same order PopupAsync uses.
                        vm?.OnForceClose();
                        vm?.OnClose();

                        _popupType = PopupType.None;
                    });
                }
            }

            // All three values are stored before any notification, so a handler for PopupAttribute
            // already sees the new type through PopupView and PopupTitle.
            _popupType = popupType;
            // The attribute reaches the view through PopupAttribute and stays set until the next
            // Popup, PopupAsync, Change, Hide or FullHide.
            PopupAttribute = attribute;
            RaisePropertyChanged("PopupAttribute");
            // PopupTitle reads the static Titles table, whose resource strings were captured once
            // when the class's static fields were initialized; a type with no entry gets an empty
            // title.
            RaisePropertyChanged("PopupTitle");
            // PopupView hands out the shared view instance for the type, the same object every
            // time that type is shown.
            RaisePropertyChanged("PopupView");
        }

        /// <summary>
        /// ポップアップ表示
        /// </summary>
        /// <param name="popupType">ポップアップ画面型</param>
        /// <param name="attribute">属性</param>
        /// <param name="waitPopups">このポップアップに切り替わった間は待ち続ける</param>
        public async Task<T> PopupAsync<T>(PopupType popupType, object attribute = null, PopupType[] waitPopups = null)
        {
            //処理中、または、ダイアログ表示中はポップアップを表示しない
            while (ProgressMasterModel.Instance().IsVisible
                   || App.IsDialogShow)
            {
                // Same wait as in Popup, but here the caller awaits the returned task, which
                // completes only after the shown type leaves this popup, as tested in the loop
                // below.
                await Task.Delay(1);
            }

            //表示中のポップアップがある場合は、非表示にする
            if (_popupType != PopupType.None)
            {
                // Same replacement rule as in Popup, except that the close callbacks run on the
                // current thread without going through the Dispatcher.
                if (popupType != PopupType.InputCoordForCIC
                    && popupType != PopupType.EditCoordForCIC
                    && popupType != PopupType.ListCoordForCIC)//強制閉じる場合(上に重ねで表示するため)
                {
                    // DataContext of the outgoing popup's shared view; the pattern match below
                    // skips the callbacks when it is not a BasePopupViewModel.
                    var hideVm = Popups[_popupType].DataContext;
                    if (hideVm is BasePopupViewModel vm)
                    {
                        vm.OnForceClose();
                        vm.OnClose();
                    }
                    _popupType = PopupType.None;
                }
            }

            // From here, this call waits on popupType; it returns whatever PopupResult holds when
            // the shown type moves off it.
            _popupType = popupType;
            PopupAttribute = attribute;
            RaisePropertyChanged("PopupAttribute");
            RaisePropertyChanged("PopupTitle");
            RaisePropertyChanged("PopupView");

            // Staying on popupType keeps waiting, and a switch to a CIC overlay popup keeps
            // waiting too. A switch to any other type, None included, ends the wait unless that
            // type is listed in waitPopups. Example: with waitPopups = {StakeoutCondition},
            // Change(StakeoutCondition) keeps this call waiting, and a later Hide sets None and
            // ends it.
            while (true)
            {
                // A delay of about one millisecond per check, so another caller's Change or Hide
                // can run between checks.
                await Task.Delay(1);
                if (_popupType != popupType)
                {
                    // 上に重ねて表示するポップアップは例外
                    if (_popupType == PopupType.InputCoordForCIC
                        || _popupType == PopupType.EditCoordForCIC
                        || _popupType == PopupType.ListCoordForCIC)
                    {
                        // An overlay on top of this popup does not count as leaving it, so the
                        // wait continues while the CIC popup is open.
                        continue;
                    }
                    
                    if (waitPopups == null)
                    {
                        // With no waitPopups, the first move to a type that is not an overlay ends
                        // the wait.
                        break;
                    }
                    
                    // A listed type counts as still inside this popup's flow; any other type ends
                    // the wait.
                    if (!waitPopups.Contains(_popupType))
                    {
                        break;
                    }
                }
            }

            // Read and then cleared, so a result left by this popup cannot be handed to the next
            // PopupAsync caller.
            var result = PopupResult;
            PopupResult = null;

            //desの形式に変換して返す
            try
            {
                // Null, for example when the popup closed without setting a result, maps to
                // default(T): null for reference types, 0 for int, false for bool.
                if (result == null)
                {
                    return default(T);
                }
                // A plain cast, so a boxed value unboxes only to its own type. A boxed long
                // requested as int throws InvalidCastException, and the catch below returns 0.
                return (T)result;
            }
            catch (System.Exception)
            {
                // Any cast failure ends here, so callers cannot tell a failed cast from a popup
                // that returned nothing.
                return default(T);
            }
        }

        /// <summary>
        /// ポップアップ非表示
        /// </summary>
        public void Hide()
        {
            // Only the shown type and attribute are reset; no OnClose or OnForceClose call is made
            // on the outgoing view model.
            _popupType = PopupType.None;
            PopupAttribute = null;
            RaisePropertyChanged("PopupAttribute");
            RaisePropertyChanged("PopupTitle");
            RaisePropertyChanged("PopupView");

            // 保留中の自動ポップアップがあれば表示する
            lock (_autoPopupTypes)
            {
                // Runs after the reset, so Popup below sees no current popup and skips its close
                // step. At most one queued entry is shown per Hide; the others wait for a later
                // Hide.
                if (_autoPopupTypes.Count > 0)
                {
                    // Keys and Values of a Dictionary enumerate in the same order, so these two
                    // First() calls read the same entry.
                    var popupType = _autoPopupTypes.Keys.First();
                    var attribute = _autoPopupTypes.Values.First();
                    // Popup is async void: if a progress display or dialog is up, it returns at
                    // its first await, and the entry is removed below before the popup actually
                    // appears. The lock covers only the synchronous part of Popup.
                    Popup(popupType, attribute);
                    _autoPopupTypes.Remove(popupType);
                }
            }
        }

        /// <summary>
        /// ポップアップ非表示
        /// </summary>
        public void FullHide()
        {
            // Clears the queue before resetting, so unlike Hide, nothing pending comes up
            // afterward.
            lock (_autoPopupTypes)
            {
                _autoPopupTypes.Clear();
            }
            // As in Hide, no close callbacks are made on the outgoing view model.
            _popupType = PopupType.None;
            PopupAttribute = null;
            RaisePropertyChanged("PopupAttribute");
            RaisePropertyChanged("PopupTitle");
            RaisePropertyChanged("PopupView");
        }

        public void DisconnectHide()
        {
            // Checks each listed type in list order; at most one of them can be current at a time.
            foreach (var popupType in DisconnectHidePopups)
            {
                if (IsCurrent(popupType))
                {
                    // Hide may bring up a queued popup. If that popup is a listed type checked
                    // later in this loop, it is hidden too, and its queue entry is removed below.
                    Hide();
                }
                lock (_autoPopupTypes)
                {
                    // Drops the type from the queue whether or not it was showing, so it will not
                    // come up on a later Hide.
                    if (_autoPopupTypes.ContainsKey(popupType))
                    {
                        _autoPopupTypes.Remove(popupType);
                    }
                }
            }
        }

        /// <summary>
        /// ポップアップ切り替え
        /// </summary>
        /// <param name="popupType">ポップアップ画面型</param>
        /// <param name="attribute">属性</param>
        public void Change(PopupType popupType, object attribute = null)
        {
            // Switches straight to the new type, with no wait for progress displays or dialogs and
            // no close callbacks on the old view model. A PopupAsync call waiting on the previous
            // type keeps waiting only if the new type is in its waitPopups.
            _popupType = popupType;
            PopupAttribute = attribute;
            RaisePropertyChanged("PopupAttribute");
            RaisePropertyChanged("PopupTitle");
            RaisePropertyChanged("PopupView");
        }

        /// <summary>
        /// 自動ポップアップ
        /// </summary>
        public async void AutoPopup(PopupType popupType, object attr = null)
        {
            //処理中、または、ダイアログ表示中はポップアップを表示しない
            while (ProgressMasterModel.Instance().IsVisible
                   || App.IsDialogShow)
            {
                // Same wait as in Popup. Because this method is async void, the caller cannot tell
                // whether the request was shown, queued or ignored; a request for the type already
                // shown is ignored.
                await Task.Delay(1);
            }

            // 表示中であれば無視する
            if (_popupType == popupType) return;

            // ポップアップが表示されていない
            if (_popupType == PopupType.None)
            {
                // Reached with nothing open, so the popup is shown right away rather than queued.
                Popup(popupType, attr);
                return;
            }

            // 他のポップアップが表示されている
            lock (_autoPopupTypes)
            {
                // A type already queued keeps its first attribute, and a repeat request with a
                // different attr is dropped. The entry is shown from Hide once the current popup
                // closes, or it is removed by CancelAutoPopup, DisconnectHide or FullHide.
                if (!_autoPopupTypes.ContainsKey(popupType))
                {
                    // 表示を保留する
                    _autoPopupTypes.Add(popupType, attr);
                }

                // ※自動ポップアップの表示はHideを呼び出した先にある
            }
        }

        /// <summary>
        /// 自動ポップアップ解除
        /// </summary>
        public void CancelAutoPopup(PopupType popupType)
        {
            // Only withdraws a queued request; a popup of this type already on screen stays open.
            lock (_autoPopupTypes)
            {
                if (_autoPopupTypes.ContainsKey(popupType))
                {
                    _autoPopupTypes.Remove(popupType);
                }
            }
        }

        /// <summary>
        /// ポップアップ表示判定
        /// </summary>
        /// <param name="popupType">ポップアップ画面型</param>
        /// <returns>表示中であればtrue</returns>
        public bool IsCurrent(PopupType popupType)
        {
            // Compares with the shown type only: queued auto popups do not count, and while a CIC
            // popup is layered on top, the popup beneath it is not current.
            return _popupType == popupType;
        }

        #endregion

    }
}
