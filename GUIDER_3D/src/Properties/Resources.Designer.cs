#pragma warning disable 1591

namespace ProjectSally.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスを ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ProjectSally.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索の現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AbortedBackup {
            get {
                return ResourceManager.GetString("AbortedBackup", resourceCulture);
            }
        }
        
        public static string AbortedImport {
            get {
                return ResourceManager.GetString("AbortedImport", resourceCulture);
            }
        }
        
        public static string Accept {
            get {
                return ResourceManager.GetString("Accept", resourceCulture);
            }
        }
        
        public static string Accuracy {
            get {
                return ResourceManager.GetString("Accuracy", resourceCulture);
            }
        }
        
        public static string AccuracyCheckForRode {
            get {
                return ResourceManager.GetString("AccuracyCheckForRode", resourceCulture);
            }
        }
        
        public static string AccuracyCheckLimit {
            get {
                return ResourceManager.GetString("AccuracyCheckLimit", resourceCulture);
            }
        }
        
        public static string AccuracyRodeInfoResult {
            get {
                return ResourceManager.GetString("AccuracyRodeInfoResult", resourceCulture);
            }
        }
        
        public static string ADashPoint {
            get {
                return ResourceManager.GetString("ADashPoint", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string AddArrow {
            get {
                return ResourceManager.GetString("AddArrow", resourceCulture);
            }
        }
        
        public static string AddConfirm {
            get {
                return ResourceManager.GetString("AddConfirm", resourceCulture);
            }
        }
        
        public static string AddError {
            get {
                return ResourceManager.GetString("AddError", resourceCulture);
            }
        }
        
        public static string AddingDistance {
            get {
                return ResourceManager.GetString("AddingDistance", resourceCulture);
            }
        }
        
        public static string AddMinusWhenBackInput {
            get {
                return ResourceManager.GetString("AddMinusWhenBackInput", resourceCulture);
            }
        }
        
        public static string AddMinusWhenLeftInput {
            get {
                return ResourceManager.GetString("AddMinusWhenLeftInput", resourceCulture);
            }
        }
        
        public static string AddStakeoutPoint {
            get {
                return ResourceManager.GetString("AddStakeoutPoint", resourceCulture);
            }
        }
        
        public static string AddTpList {
            get {
                return ResourceManager.GetString("AddTpList", resourceCulture);
            }
        }
        
        public static string AEh {
            get {
                return ResourceManager.GetString("AEh", resourceCulture);
            }
        }
        
        public static string Alert0Set {
            get {
                return ResourceManager.GetString("Alert0Set", resourceCulture);
            }
        }
        
        public static string AlertAdjustFocus {
            get {
                return ResourceManager.GetString("AlertAdjustFocus", resourceCulture);
            }
        }
        
        public static string AlertAutoFocusCalibrating {
            get {
                return ResourceManager.GetString("AlertAutoFocusCalibrating", resourceCulture);
            }
        }
        
        public static string AlertAutoLockCalibrating {
            get {
                return ResourceManager.GetString("AlertAutoLockCalibrating", resourceCulture);
            }
        }
        
        public static string AlertBackSightCheck {
            get {
                return ResourceManager.GetString("AlertBackSightCheck", resourceCulture);
            }
        }
        
        public static string AlertCalibrationNeedTargetDistance {
            get {
                return ResourceManager.GetString("AlertCalibrationNeedTargetDistance", resourceCulture);
            }
        }
        
        public static string AlertCalibrationSettingDistance {
            get {
                return ResourceManager.GetString("AlertCalibrationSettingDistance", resourceCulture);
            }
        }
        
        public static string AlertCalibrationSettingDoNotUseAutoLock {
            get {
                return ResourceManager.GetString("AlertCalibrationSettingDoNotUseAutoLock", resourceCulture);
            }
        }
        
        public static string AlertCalibrationSettingEnvironment {
            get {
                return ResourceManager.GetString("AlertCalibrationSettingEnvironment", resourceCulture);
            }
        }
        
        public static string AlertCalibrationSettingPlummetCameraTarget {
            get {
                return ResourceManager.GetString("AlertCalibrationSettingPlummetCameraTarget", resourceCulture);
            }
        }
        
        public static string AlertCalibrationSettingTarget {
            get {
                return ResourceManager.GetString("AlertCalibrationSettingTarget", resourceCulture);
            }
        }
        
        public static string AlertCalibrationStableLeveling {
            get {
                return ResourceManager.GetString("AlertCalibrationStableLeveling", resourceCulture);
            }
        }
        
        public static string AlertCalibrationTiltBeforeAutoFocus {
            get {
                return ResourceManager.GetString("AlertCalibrationTiltBeforeAutoFocus", resourceCulture);
            }
        }
        
        public static string AlertCalibrationTiltPrismAngle {
            get {
                return ResourceManager.GetString("AlertCalibrationTiltPrismAngle", resourceCulture);
            }
        }
        
        public static string AlertCancelAddTpByUnknownName {
            get {
                return ResourceManager.GetString("AlertCancelAddTpByUnknownName", resourceCulture);
            }
        }
        
        public static string AlertCanceledToSendRecvCoord {
            get {
                return ResourceManager.GetString("AlertCanceledToSendRecvCoord", resourceCulture);
            }
        }
        
        public static string AlertCantCalculate {
            get {
                return ResourceManager.GetString("AlertCantCalculate", resourceCulture);
            }
        }
        
        public static string AlertCantCalculateBoundaryArea {
            get {
                return ResourceManager.GetString("AlertCantCalculateBoundaryArea", resourceCulture);
            }
        }
        
        public static string AlertCantCalculateNoData {
            get {
                return ResourceManager.GetString("AlertCantCalculateNoData", resourceCulture);
            }
        }
        
        public static string AlertCaptureImage {
            get {
                return ResourceManager.GetString("AlertCaptureImage", resourceCulture);
            }
        }
        
        public static string AlertCheckBS {
            get {
                return ResourceManager.GetString("AlertCheckBS", resourceCulture);
            }
        }
        
        public static string AlertClearSite {
            get {
                return ResourceManager.GetString("AlertClearSite", resourceCulture);
            }
        }
        
        public static string AlertClearSiteComplete {
            get {
                return ResourceManager.GetString("AlertClearSiteComplete", resourceCulture);
            }
        }
        
        public static string AlertCollimationCheck {
            get {
                return ResourceManager.GetString("AlertCollimationCheck", resourceCulture);
            }
        }
        
        public static string AlertConditionInitialize {
            get {
                return ResourceManager.GetString("AlertConditionInitialize", resourceCulture);
            }
        }
        
        public static string AlertConfirmCantCalculate {
            get {
                return ResourceManager.GetString("AlertConfirmCantCalculate", resourceCulture);
            }
        }
        
        public static string AlertConfirmDeleteSelectedData {
            get {
                return ResourceManager.GetString("AlertConfirmDeleteSelectedData", resourceCulture);
            }
        }
        
        public static string AlertConfirmDeleteSurveyPoint {
            get {
                return ResourceManager.GetString("AlertConfirmDeleteSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertConfirmDistanceWidening {
            get {
                return ResourceManager.GetString("AlertConfirmDistanceWidening", resourceCulture);
            }
        }
        
        public static string AlertCoordCollect0Set {
            get {
                return ResourceManager.GetString("AlertCoordCollect0Set", resourceCulture);
            }
        }
        
        public static string AlertCoordCollectConfirm2D {
            get {
                return ResourceManager.GetString("AlertCoordCollectConfirm2D", resourceCulture);
            }
        }
        
        public static string AlertCoordCollectConfirm3D {
            get {
                return ResourceManager.GetString("AlertCoordCollectConfirm3D", resourceCulture);
            }
        }
        
        public static string AlertCoordCollectConfirmHeight {
            get {
                return ResourceManager.GetString("AlertCoordCollectConfirmHeight", resourceCulture);
            }
        }
        
        public static string AlertCoordCollectDelete {
            get {
                return ResourceManager.GetString("AlertCoordCollectDelete", resourceCulture);
            }
        }
        
        public static string AlertCoordCollectMeasure {
            get {
                return ResourceManager.GetString("AlertCoordCollectMeasure", resourceCulture);
            }
        }
        
        public static string AlertCopySite {
            get {
                return ResourceManager.GetString("AlertCopySite", resourceCulture);
            }
        }
        
        public static string AlertCriticalBattery {
            get {
                return ResourceManager.GetString("AlertCriticalBattery", resourceCulture);
            }
        }
        
        public static string AlertDeleteKyokaiData {
            get {
                return ResourceManager.GetString("AlertDeleteKyokaiData", resourceCulture);
            }
        }
        
        public static string AlertDeleteSelectionData {
            get {
                return ResourceManager.GetString("AlertDeleteSelectionData", resourceCulture);
            }
        }
        
        public static string AlertDeleteSelectionDataPermanent {
            get {
                return ResourceManager.GetString("AlertDeleteSelectionDataPermanent", resourceCulture);
            }
        }
        
        public static string AlertDeleteSetupData {
            get {
                return ResourceManager.GetString("AlertDeleteSetupData", resourceCulture);
            }
        }
        
        public static string AlertDeleteSite {
            get {
                return ResourceManager.GetString("AlertDeleteSite", resourceCulture);
            }
        }
        
        public static string AlertDoCreateConnection {
            get {
                return ResourceManager.GetString("AlertDoCreateConnection", resourceCulture);
            }
        }
        
        public static string AlertDoNotSelectData {
            get {
                return ResourceManager.GetString("AlertDoNotSelectData", resourceCulture);
            }
        }
        
        public static string AlertDoNotSelectRemeasure {
            get {
                return ResourceManager.GetString("AlertDoNotSelectRemeasure", resourceCulture);
            }
        }
        
        public static string AlertDontRegistData {
            get {
                return ResourceManager.GetString("AlertDontRegistData", resourceCulture);
            }
        }
        
        public static string AlertDontTouchInstrument {
            get {
                return ResourceManager.GetString("AlertDontTouchInstrument", resourceCulture);
            }
        }
        
        public static string AlertDontUse360Prism {
            get {
                return ResourceManager.GetString("AlertDontUse360Prism", resourceCulture);
            }
        }
        
        public static string AlertEmptyFileName {
            get {
                return ResourceManager.GetString("AlertEmptyFileName", resourceCulture);
            }
        }
        
        public static string AlertEndDeleteCoord {
            get {
                return ResourceManager.GetString("AlertEndDeleteCoord", resourceCulture);
            }
        }
        
        public static string AlertEndDeleteFieldBook {
            get {
                return ResourceManager.GetString("AlertEndDeleteFieldBook", resourceCulture);
            }
        }
        
        public static string AlertEndDeleteScanData {
            get {
                return ResourceManager.GetString("AlertEndDeleteScanData", resourceCulture);
            }
        }
        
        public static string AlertEndExportScanData {
            get {
                return ResourceManager.GetString("AlertEndExportScanData", resourceCulture);
            }
        }
        
        public static string AlertEndInitialize {
            get {
                return ResourceManager.GetString("AlertEndInitialize", resourceCulture);
            }
        }
        
        public static string AlertEndSendRecvCoord {
            get {
                return ResourceManager.GetString("AlertEndSendRecvCoord", resourceCulture);
            }
        }
        
        public static string AlertErrorAddSurveyPoint {
            get {
                return ResourceManager.GetString("AlertErrorAddSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertErrorAuthCode {
            get {
                return ResourceManager.GetString("AlertErrorAuthCode", resourceCulture);
            }
        }
        
        public static string AlertErrorCalculateBoundary {
            get {
                return ResourceManager.GetString("AlertErrorCalculateBoundary", resourceCulture);
            }
        }
        
        public static string AlertErrorTsuikaiBackSight {
            get {
                return ResourceManager.GetString("AlertErrorTsuikaiBackSight", resourceCulture);
            }
        }
        
        public static string AlertExecuteCapture {
            get {
                return ResourceManager.GetString("AlertExecuteCapture", resourceCulture);
            }
        }
        
        public static string AlertExecuteCreateConnection {
            get {
                return ResourceManager.GetString("AlertExecuteCreateConnection", resourceCulture);
            }
        }
        
        public static string AlertExistKnownPoint {
            get {
                return ResourceManager.GetString("AlertExistKnownPoint", resourceCulture);
            }
        }
        
        public static string AlertExistRegistedSurveyPoint {
            get {
                return ResourceManager.GetString("AlertExistRegistedSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertExistSameSiteName {
            get {
                return ResourceManager.GetString("AlertExistSameSiteName", resourceCulture);
            }
        }
        
        public static string AlertExistSurveyPointWithoutNameAndDistance {
            get {
                return ResourceManager.GetString("AlertExistSurveyPointWithoutNameAndDistance", resourceCulture);
            }
        }
        
        public static string AlertFailedDeleteFieldBook {
            get {
                return ResourceManager.GetString("AlertFailedDeleteFieldBook", resourceCulture);
            }
        }
        
        public static string AlertFailedToCalcCoord {
            get {
                return ResourceManager.GetString("AlertFailedToCalcCoord", resourceCulture);
            }
        }
        
        public static string AlertFailedToCalcInstrumentPoint {
            get {
                return ResourceManager.GetString("AlertFailedToCalcInstrumentPoint", resourceCulture);
            }
        }
        
        public static string AlertFailedToCompleteProgress {
            get {
                return ResourceManager.GetString("AlertFailedToCompleteProgress", resourceCulture);
            }
        }
        
        public static string AlertFailedToDeleteCoord {
            get {
                return ResourceManager.GetString("AlertFailedToDeleteCoord", resourceCulture);
            }
        }
        
        public static string AlertFailedToInitialize {
            get {
                return ResourceManager.GetString("AlertFailedToInitialize", resourceCulture);
            }
        }
        
        public static string AlertFailedToReconnect {
            get {
                return ResourceManager.GetString("AlertFailedToReconnect", resourceCulture);
            }
        }
        
        public static string AlertFailedToRegistCoord {
            get {
                return ResourceManager.GetString("AlertFailedToRegistCoord", resourceCulture);
            }
        }
        
        public static string AlertFailedToRegistDatabase {
            get {
                return ResourceManager.GetString("AlertFailedToRegistDatabase", resourceCulture);
            }
        }
        
        public static string AlertFailedToSendRecvCoord {
            get {
                return ResourceManager.GetString("AlertFailedToSendRecvCoord", resourceCulture);
            }
        }
        
        public static string AlertFailedToSetLastStation {
            get {
                return ResourceManager.GetString("AlertFailedToSetLastStation", resourceCulture);
            }
        }
        
        public static string AlertFailedToWritingData {
            get {
                return ResourceManager.GetString("AlertFailedToWritingData", resourceCulture);
            }
        }
        
        public static string AlertFailedTrun {
            get {
                return ResourceManager.GetString("AlertFailedTrun", resourceCulture);
            }
        }
        
        public static string AlertFailSearch {
            get {
                return ResourceManager.GetString("AlertFailSearch", resourceCulture);
            }
        }
        
        public static string AlertFailToGetFieldBook {
            get {
                return ResourceManager.GetString("AlertFailToGetFieldBook", resourceCulture);
            }
        }
        
        public static string AlertFailUpdatePartName {
            get {
                return ResourceManager.GetString("AlertFailUpdatePartName", resourceCulture);
            }
        }
        
        public static string AlertFaledToStartScan {
            get {
                return ResourceManager.GetString("AlertFaledToStartScan", resourceCulture);
            }
        }
        
        public static string AlertFinishCapture {
            get {
                return ResourceManager.GetString("AlertFinishCapture", resourceCulture);
            }
        }
        
        public static string AlertFinishConnectionCreate {
            get {
                return ResourceManager.GetString("AlertFinishConnectionCreate", resourceCulture);
            }
        }
        
        public static string AlertFinishSendData {
            get {
                return ResourceManager.GetString("AlertFinishSendData", resourceCulture);
            }
        }
        
        public static string AlertHasMaxPointCount {
            get {
                return ResourceManager.GetString("AlertHasMaxPointCount", resourceCulture);
            }
        }
        
        public static string AlertInformCantCalculateSameCoord {
            get {
                return ResourceManager.GetString("AlertInformCantCalculateSameCoord", resourceCulture);
            }
        }
        
        public static string AlertInformCoordNotRegisted {
            get {
                return ResourceManager.GetString("AlertInformCoordNotRegisted", resourceCulture);
            }
        }
        
        public static string AlertInformDirection {
            get {
                return ResourceManager.GetString("AlertInformDirection", resourceCulture);
            }
        }
        
        public static string AlertInformInput {
            get {
                return ResourceManager.GetString("AlertInformInput", resourceCulture);
            }
        }
        
        public static string AlertInput {
            get {
                return ResourceManager.GetString("AlertInput", resourceCulture);
            }
        }
        
        public static string AlertInput3BoundaryPoint {
            get {
                return ResourceManager.GetString("AlertInput3BoundaryPoint", resourceCulture);
            }
        }
        
        public static string AlertInputABBackFrontLeftRight {
            get {
                return ResourceManager.GetString("AlertInputABBackFrontLeftRight", resourceCulture);
            }
        }
        
        public static string AlertInputAddingDistance {
            get {
                return ResourceManager.GetString("AlertInputAddingDistance", resourceCulture);
            }
        }
        
        public static string AlertInputAngle {
            get {
                return ResourceManager.GetString("AlertInputAngle", resourceCulture);
            }
        }
        
        public static string AlertInputApproachDistance {
            get {
                return ResourceManager.GetString("AlertInputApproachDistance", resourceCulture);
            }
        }
        
        public static string AlertInputAuth {
            get {
                return ResourceManager.GetString("AlertInputAuth", resourceCulture);
            }
        }
        
        public static string AlertInputAverageElevation {
            get {
                return ResourceManager.GetString("AlertInputAverageElevation", resourceCulture);
            }
        }
        
        public static string AlertInputBacksightDirection {
            get {
                return ResourceManager.GetString("AlertInputBacksightDirection", resourceCulture);
            }
        }
        
        public static string AlertInputBacksightHeight {
            get {
                return ResourceManager.GetString("AlertInputBacksightHeight", resourceCulture);
            }
        }
        
        public static string AlertInputBacksightName {
            get {
                return ResourceManager.GetString("AlertInputBacksightName", resourceCulture);
            }
        }
        
        public static string AlertInputBacksightPoint {
            get {
                return ResourceManager.GetString("AlertInputBacksightPoint", resourceCulture);
            }
        }
        
        public static string AlertInputBacksightPointCoord {
            get {
                return ResourceManager.GetString("AlertInputBacksightPointCoord", resourceCulture);
            }
        }
        
        public static string AlertInputBackSigntName {
            get {
                return ResourceManager.GetString("AlertInputBackSigntName", resourceCulture);
            }
        }
        
        public static string AlertInputClosureDifference {
            get {
                return ResourceManager.GetString("AlertInputClosureDifference", resourceCulture);
            }
        }
        
        public static string AlertInputCoord {
            get {
                return ResourceManager.GetString("AlertInputCoord", resourceCulture);
            }
        }
        
        public static string AlertInputCoordNoValue {
            get {
                return ResourceManager.GetString("AlertInputCoordNoValue", resourceCulture);
            }
        }
        
        public static string AlertInputCorrectionValue {
            get {
                return ResourceManager.GetString("AlertInputCorrectionValue", resourceCulture);
            }
        }
        
        public static string AlertInputData {
            get {
                return ResourceManager.GetString("AlertInputData", resourceCulture);
            }
        }
        
        public static string AlertInputDestReferencePoint {
            get {
                return ResourceManager.GetString("AlertInputDestReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertInputDistance {
            get {
                return ResourceManager.GetString("AlertInputDistance", resourceCulture);
            }
        }
        
        public static string AlertInputEbmHeight {
            get {
                return ResourceManager.GetString("AlertInputEbmHeight", resourceCulture);
            }
        }
        
        public static string AlertInputEbmName {
            get {
                return ResourceManager.GetString("AlertInputEbmName", resourceCulture);
            }
        }
        
        public static string AlertInputElevation {
            get {
                return ResourceManager.GetString("AlertInputElevation", resourceCulture);
            }
        }
        
        public static string AlertInputEndPoint {
            get {
                return ResourceManager.GetString("AlertInputEndPoint", resourceCulture);
            }
        }
        
        public static string AlertInputEndPointCoord {
            get {
                return ResourceManager.GetString("AlertInputEndPointCoord", resourceCulture);
            }
        }
        
        public static string AlertInputErrorMiddlePitch {
            get {
                return ResourceManager.GetString("AlertInputErrorMiddlePitch", resourceCulture);
            }
        }
        
        public static string AlertInputExpansionFactor {
            get {
                return ResourceManager.GetString("AlertInputExpansionFactor", resourceCulture);
            }
        }
        
        public static string AlertInputFileName {
            get {
                return ResourceManager.GetString("AlertInputFileName", resourceCulture);
            }
        }
        
        public static string AlertInputFixedValue {
            get {
                return ResourceManager.GetString("AlertInputFixedValue", resourceCulture);
            }
        }
        
        public static string AlertInputForesightHeight {
            get {
                return ResourceManager.GetString("AlertInputForesightHeight", resourceCulture);
            }
        }
        
        public static string AlertInputGroundHeight {
            get {
                return ResourceManager.GetString("AlertInputGroundHeight", resourceCulture);
            }
        }
        
        public static string AlertInputHA {
            get {
                return ResourceManager.GetString("AlertInputHA", resourceCulture);
            }
        }
        
        public static string AlertInputHeight {
            get {
                return ResourceManager.GetString("AlertInputHeight", resourceCulture);
            }
        }
        
        public static string AlertInputHorizontalAngle {
            get {
                return ResourceManager.GetString("AlertInputHorizontalAngle", resourceCulture);
            }
        }
        
        public static string AlertInputInstrumentHeight {
            get {
                return ResourceManager.GetString("AlertInputInstrumentHeight", resourceCulture);
            }
        }
        
        public static string AlertInputKh {
            get {
                return ResourceManager.GetString("AlertInputKh", resourceCulture);
            }
        }
        
        public static string AlertInputKnownPointName {
            get {
                return ResourceManager.GetString("AlertInputKnownPointName", resourceCulture);
            }
        }
        
        public static string AlertInputLowerPipeReading {
            get {
                return ResourceManager.GetString("AlertInputLowerPipeReading", resourceCulture);
            }
        }
        
        public static string AlertInputMiddlePitch {
            get {
                return ResourceManager.GetString("AlertInputMiddlePitch", resourceCulture);
            }
        }
        
        public static string AlertInputMountPoint {
            get {
                return ResourceManager.GetString("AlertInputMountPoint", resourceCulture);
            }
        }
        
        public static string AlertInputMountPointCoord {
            get {
                return ResourceManager.GetString("AlertInputMountPointCoord", resourceCulture);
            }
        }
        
        public static string AlertInputMoutingDirection {
            get {
                return ResourceManager.GetString("AlertInputMoutingDirection", resourceCulture);
            }
        }
        
        public static string AlertInputMovingDistance {
            get {
                return ResourceManager.GetString("AlertInputMovingDistance", resourceCulture);
            }
        }
        
        public static string AlertInputMovingWidening {
            get {
                return ResourceManager.GetString("AlertInputMovingWidening", resourceCulture);
            }
        }
        
        public static string AlertInputName {
            get {
                return ResourceManager.GetString("AlertInputName", resourceCulture);
            }
        }
        
        public static string AlertInputName2 {
            get {
                return ResourceManager.GetString("AlertInputName2", resourceCulture);
            }
        }
        
        public static string AlertInputNewSiteName {
            get {
                return ResourceManager.GetString("AlertInputNewSiteName", resourceCulture);
            }
        }
        
        public static string AlertInputOdanDistance {
            get {
                return ResourceManager.GetString("AlertInputOdanDistance", resourceCulture);
            }
        }
        
        public static string AlertInputOriginHeight {
            get {
                return ResourceManager.GetString("AlertInputOriginHeight", resourceCulture);
            }
        }
        
        public static string AlertInputPipeElevation {
            get {
                return ResourceManager.GetString("AlertInputPipeElevation", resourceCulture);
            }
        }
        
        public static string AlertInputPipeLength {
            get {
                return ResourceManager.GetString("AlertInputPipeLength", resourceCulture);
            }
        }
        
        public static string AlertInputPointDirectionAngle {
            get {
                return ResourceManager.GetString("AlertInputPointDirectionAngle", resourceCulture);
            }
        }
        
        public static string AlertInputPointNoName {
            get {
                return ResourceManager.GetString("AlertInputPointNoName", resourceCulture);
            }
        }
        
        public static string AlertInputPointWidening {
            get {
                return ResourceManager.GetString("AlertInputPointWidening", resourceCulture);
            }
        }
        
        public static string AlertInputReferencePoint {
            get {
                return ResourceManager.GetString("AlertInputReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertInputRegistStartNo {
            get {
                return ResourceManager.GetString("AlertInputRegistStartNo", resourceCulture);
            }
        }
        
        public static string AlertInputRelativeHeight {
            get {
                return ResourceManager.GetString("AlertInputRelativeHeight", resourceCulture);
            }
        }
        
        public static string AlertInputRotateAngle {
            get {
                return ResourceManager.GetString("AlertInputRotateAngle", resourceCulture);
            }
        }
        
        public static string AlertInputSameSourceReferencePoint {
            get {
                return ResourceManager.GetString("AlertInputSameSourceReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertInputSameTargetReferencePoint {
            get {
                return ResourceManager.GetString("AlertInputSameTargetReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertInputSbmHeight {
            get {
                return ResourceManager.GetString("AlertInputSbmHeight", resourceCulture);
            }
        }
        
        public static string AlertInputSbmName {
            get {
                return ResourceManager.GetString("AlertInputSbmName", resourceCulture);
            }
        }
        
        public static string AlertInputScaleFactor {
            get {
                return ResourceManager.GetString("AlertInputScaleFactor", resourceCulture);
            }
        }
        
        public static string AlertInputSd1 {
            get {
                return ResourceManager.GetString("AlertInputSd1", resourceCulture);
            }
        }
        
        public static string AlertInputSd2 {
            get {
                return ResourceManager.GetString("AlertInputSd2", resourceCulture);
            }
        }
        
        public static string AlertInputSetupPointName {
            get {
                return ResourceManager.GetString("AlertInputSetupPointName", resourceCulture);
            }
        }
        
        public static string AlertInputSingleDistance {
            get {
                return ResourceManager.GetString("AlertInputSingleDistance", resourceCulture);
            }
        }
        
        public static string AlertInputSiteName {
            get {
                return ResourceManager.GetString("AlertInputSiteName", resourceCulture);
            }
        }
        
        public static string AlertInputSlopeDistance {
            get {
                return ResourceManager.GetString("AlertInputSlopeDistance", resourceCulture);
            }
        }
        
        public static string AlertInputSourceReferencePoint {
            get {
                return ResourceManager.GetString("AlertInputSourceReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertInputSplitCount {
            get {
                return ResourceManager.GetString("AlertInputSplitCount", resourceCulture);
            }
        }
        
        public static string AlertInputStandardTemperature {
            get {
                return ResourceManager.GetString("AlertInputStandardTemperature", resourceCulture);
            }
        }
        
        public static string AlertInputStartDirection {
            get {
                return ResourceManager.GetString("AlertInputStartDirection", resourceCulture);
            }
        }
        
        public static string AlertInputStartPoint {
            get {
                return ResourceManager.GetString("AlertInputStartPoint", resourceCulture);
            }
        }
        
        public static string AlertInputStartPointCoord {
            get {
                return ResourceManager.GetString("AlertInputStartPointCoord", resourceCulture);
            }
        }
        
        public static string AlertInputStation {
            get {
                return ResourceManager.GetString("AlertInputStation", resourceCulture);
            }
        }
        
        public static string AlertInputStationPitch {
            get {
                return ResourceManager.GetString("AlertInputStationPitch", resourceCulture);
            }
        }
        
        public static string AlertInputSurveyLineWidth {
            get {
                return ResourceManager.GetString("AlertInputSurveyLineWidth", resourceCulture);
            }
        }
        
        public static string AlertInputTemperature {
            get {
                return ResourceManager.GetString("AlertInputTemperature", resourceCulture);
            }
        }
        
        public static string AlertInputTolerance {
            get {
                return ResourceManager.GetString("AlertInputTolerance", resourceCulture);
            }
        }
        
        public static string AlertInputTransformCoord {
            get {
                return ResourceManager.GetString("AlertInputTransformCoord", resourceCulture);
            }
        }
        
        public static string AlertInputUpperPipeReading {
            get {
                return ResourceManager.GetString("AlertInputUpperPipeReading", resourceCulture);
            }
        }
        
        public static string AlertInputVA {
            get {
                return ResourceManager.GetString("AlertInputVA", resourceCulture);
            }
        }
        
        public static string AlertInputVerticalAngle {
            get {
                return ResourceManager.GetString("AlertInputVerticalAngle", resourceCulture);
            }
        }
        
        public static string AlertInputX {
            get {
                return ResourceManager.GetString("AlertInputX", resourceCulture);
            }
        }
        
        public static string AlertInputY {
            get {
                return ResourceManager.GetString("AlertInputY", resourceCulture);
            }
        }
        
        public static string AlertInputZ {
            get {
                return ResourceManager.GetString("AlertInputZ", resourceCulture);
            }
        }
        
        public static string AlertInsertSetupData {
            get {
                return ResourceManager.GetString("AlertInsertSetupData", resourceCulture);
            }
        }
        
        public static string AlertIsFlipped {
            get {
                return ResourceManager.GetString("AlertIsFlipped", resourceCulture);
            }
        }
        
        public static string AlertKnownPointNoCoord {
            get {
                return ResourceManager.GetString("AlertKnownPointNoCoord", resourceCulture);
            }
        }
        
        public static string AlertLessMemory {
            get {
                return ResourceManager.GetString("AlertLessMemory", resourceCulture);
            }
        }
        
        public static string AlertLimitCoord {
            get {
                return ResourceManager.GetString("AlertLimitCoord", resourceCulture);
            }
        }
        
        public static string AlertLimitMaxEdgeCount {
            get {
                return ResourceManager.GetString("AlertLimitMaxEdgeCount", resourceCulture);
            }
        }
        
        public static string AlertLockPrismAndStart {
            get {
                return ResourceManager.GetString("AlertLockPrismAndStart", resourceCulture);
            }
        }
        
        public static string AlertLowBattery {
            get {
                return ResourceManager.GetString("AlertLowBattery", resourceCulture);
            }
        }
        
        public static string AlertMaxDataCount {
            get {
                return ResourceManager.GetString("AlertMaxDataCount", resourceCulture);
            }
        }
        
        public static string AlertMeasDistance {
            get {
                return ResourceManager.GetString("AlertMeasDistance", resourceCulture);
            }
        }
        
        public static string AlertMeasHorizontalAngle {
            get {
                return ResourceManager.GetString("AlertMeasHorizontalAngle", resourceCulture);
            }
        }
        
        public static string AlertMeasureF1 {
            get {
                return ResourceManager.GetString("AlertMeasureF1", resourceCulture);
            }
        }
        
        public static string AlertMeasureF2 {
            get {
                return ResourceManager.GetString("AlertMeasureF2", resourceCulture);
            }
        }
        
        public static string AlertMeasureSlopeDistance {
            get {
                return ResourceManager.GetString("AlertMeasureSlopeDistance", resourceCulture);
            }
        }
        
        public static string AlertMeasureVerticalAngle {
            get {
                return ResourceManager.GetString("AlertMeasureVerticalAngle", resourceCulture);
            }
        }
        
        public static string AlertMeasVerticalAngle {
            get {
                return ResourceManager.GetString("AlertMeasVerticalAngle", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
