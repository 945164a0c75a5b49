namespace ProjectSally.Properties {
    
    
    #pragma warning disable 1591

    public partial class Resources {
        
        public static string AlertNextDisplay {
            get {
                return ResourceManager.GetString("AlertNextDisplay", resourceCulture);
            }
        }
        
        public static string AlertNoExistBackPoint {
            get {
                return ResourceManager.GetString("AlertNoExistBackPoint", resourceCulture);
            }
        }
        
        public static string AlertNoExistCoord {
            get {
                return ResourceManager.GetString("AlertNoExistCoord", resourceCulture);
            }
        }
        
        public static string AlertNoExistCoordZ {
            get {
                return ResourceManager.GetString("AlertNoExistCoordZ", resourceCulture);
            }
        }
        
        public static string AlertNoExistInstPoint {
            get {
                return ResourceManager.GetString("AlertNoExistInstPoint", resourceCulture);
            }
        }
        
        public static string AlertNoPointTsuikaiAuto {
            get {
                return ResourceManager.GetString("AlertNoPointTsuikaiAuto", resourceCulture);
            }
        }
        
        public static string AlertNoSamePoint {
            get {
                return ResourceManager.GetString("AlertNoSamePoint", resourceCulture);
            }
        }
        
        public static string AlertNotEixstDeleteSite {
            get {
                return ResourceManager.GetString("AlertNotEixstDeleteSite", resourceCulture);
            }
        }
        
        public static string AlertNotEnoughFreeSpace {
            get {
                return ResourceManager.GetString("AlertNotEnoughFreeSpace", resourceCulture);
            }
        }
        
        public static string AlertNotExistFile {
            get {
                return ResourceManager.GetString("AlertNotExistFile", resourceCulture);
            }
        }
        
        public static string AlertNotExistIpOrBp {
            get {
                return ResourceManager.GetString("AlertNotExistIpOrBp", resourceCulture);
            }
        }
        
        public static string AlertNotExistLastStation {
            get {
                return ResourceManager.GetString("AlertNotExistLastStation", resourceCulture);
            }
        }
        
        public static string AlertNotExistObservationPoint {
            get {
                return ResourceManager.GetString("AlertNotExistObservationPoint", resourceCulture);
            }
        }
        
        public static string AlertNotExistScanData {
            get {
                return ResourceManager.GetString("AlertNotExistScanData", resourceCulture);
            }
        }
        
        public static string AlertNotExistYachoList {
            get {
                return ResourceManager.GetString("AlertNotExistYachoList", resourceCulture);
            }
        }
        
        public static string AlertNotRegistBacksightPoint {
            get {
                return ResourceManager.GetString("AlertNotRegistBacksightPoint", resourceCulture);
            }
        }
        
        public static string AlertNotRegistCoord {
            get {
                return ResourceManager.GetString("AlertNotRegistCoord", resourceCulture);
            }
        }
        
        public static string AlertNotRegistInstrumentPoint {
            get {
                return ResourceManager.GetString("AlertNotRegistInstrumentPoint", resourceCulture);
            }
        }
        
        public static string AlertNotRegistStakeoutPoint {
            get {
                return ResourceManager.GetString("AlertNotRegistStakeoutPoint", resourceCulture);
            }
        }
        
        public static string AlertObservationKonwnTwoPointOrMore {
            get {
                return ResourceManager.GetString("AlertObservationKonwnTwoPointOrMore", resourceCulture);
            }
        }
        
        public static string AlertObservationMaxPoint {
            get {
                return ResourceManager.GetString("AlertObservationMaxPoint", resourceCulture);
            }
        }
        
        public static string AlertOdanAdoptionHeight {
            get {
                return ResourceManager.GetString("AlertOdanAdoptionHeight", resourceCulture);
            }
        }
        
        public static string AlertOdanCancelConnection {
            get {
                return ResourceManager.GetString("AlertOdanCancelConnection", resourceCulture);
            }
        }
        
        public static string AlertOdanCantCheckSurveyLine {
            get {
                return ResourceManager.GetString("AlertOdanCantCheckSurveyLine", resourceCulture);
            }
        }
        
        public static string AlertOdanCantSetSurveyLine {
            get {
                return ResourceManager.GetString("AlertOdanCantSetSurveyLine", resourceCulture);
            }
        }
        
        public static string AlertOdanCheckBacksightDirection {
            get {
                return ResourceManager.GetString("AlertOdanCheckBacksightDirection", resourceCulture);
            }
        }
        
        public static string AlertOdanCrossBothSide {
            get {
                return ResourceManager.GetString("AlertOdanCrossBothSide", resourceCulture);
            }
        }
        
        public static string AlertOdanCrossLeftSide {
            get {
                return ResourceManager.GetString("AlertOdanCrossLeftSide", resourceCulture);
            }
        }
        
        public static string AlertOdanCrossRightSide {
            get {
                return ResourceManager.GetString("AlertOdanCrossRightSide", resourceCulture);
            }
        }
        
        public static string AlertOdanDeleteTPData {
            get {
                return ResourceManager.GetString("AlertOdanDeleteTPData", resourceCulture);
            }
        }
        
        public static string AlertOdanDelKnownPointConfirm {
            get {
                return ResourceManager.GetString("AlertOdanDelKnownPointConfirm", resourceCulture);
            }
        }
        
        public static string AlertOdanDelObsConfirm {
            get {
                return ResourceManager.GetString("AlertOdanDelObsConfirm", resourceCulture);
            }
        }
        
        public static string AlertOdanInsObsConfirm {
            get {
                return ResourceManager.GetString("AlertOdanInsObsConfirm", resourceCulture);
            }
        }
        
        public static string AlertOdanObsDataIsNotEnought {
            get {
                return ResourceManager.GetString("AlertOdanObsDataIsNotEnought", resourceCulture);
            }
        }
        
        public static string AlertOdanOverBothSide {
            get {
                return ResourceManager.GetString("AlertOdanOverBothSide", resourceCulture);
            }
        }
        
        public static string AlertOdanOverLeftSide {
            get {
                return ResourceManager.GetString("AlertOdanOverLeftSide", resourceCulture);
            }
        }
        
        public static string AlertOdanOverMaxCount {
            get {
                return ResourceManager.GetString("AlertOdanOverMaxCount", resourceCulture);
            }
        }
        
        public static string AlertOdanOverRightSide {
            get {
                return ResourceManager.GetString("AlertOdanOverRightSide", resourceCulture);
            }
        }
        
        public static string AlertOdanOverSurveyLineWidth {
            get {
                return ResourceManager.GetString("AlertOdanOverSurveyLineWidth", resourceCulture);
            }
        }
        
        public static string AlertOdanSurveyLineCheck1 {
            get {
                return ResourceManager.GetString("AlertOdanSurveyLineCheck1", resourceCulture);
            }
        }
        
        public static string AlertOdanSurveyLineCheck2 {
            get {
                return ResourceManager.GetString("AlertOdanSurveyLineCheck2", resourceCulture);
            }
        }
        
        public static string AlertOdanSurveyLineCheck3 {
            get {
                return ResourceManager.GetString("AlertOdanSurveyLineCheck3", resourceCulture);
            }
        }
        
        public static string AlertOdanSurveyLineCheck4_K {
            get {
                return ResourceManager.GetString("AlertOdanSurveyLineCheck4_K", resourceCulture);
            }
        }
        
        public static string AlertOdanSurveyLineCheck4_T {
            get {
                return ResourceManager.GetString("AlertOdanSurveyLineCheck4_T", resourceCulture);
            }
        }
        
        public static string AlertOdanSurveyLineCheck5 {
            get {
                return ResourceManager.GetString("AlertOdanSurveyLineCheck5", resourceCulture);
            }
        }
        
        public static string AlertOutputDataNotExist {
            get {
                return ResourceManager.GetString("AlertOutputDataNotExist", resourceCulture);
            }
        }
        
        public static string AlertPlaneInstDeleteData {
            get {
                return ResourceManager.GetString("AlertPlaneInstDeleteData", resourceCulture);
            }
        }
        
        public static string AlertPlaneInstInsertData {
            get {
                return ResourceManager.GetString("AlertPlaneInstInsertData", resourceCulture);
            }
        }
        
        public static string AlertPlaneInstNoData {
            get {
                return ResourceManager.GetString("AlertPlaneInstNoData", resourceCulture);
            }
        }
        
        public static string AlertPlaneMeasureDeleteData {
            get {
                return ResourceManager.GetString("AlertPlaneMeasureDeleteData", resourceCulture);
            }
        }
        
        public static string AlertPlaneMeasureInsertData {
            get {
                return ResourceManager.GetString("AlertPlaneMeasureInsertData", resourceCulture);
            }
        }
        
        public static string AlertPlaneMeasureNoData {
            get {
                return ResourceManager.GetString("AlertPlaneMeasureNoData", resourceCulture);
            }
        }
        
        public static string AlertPlummetCameraCalibrating {
            get {
                return ResourceManager.GetString("AlertPlummetCameraCalibrating", resourceCulture);
            }
        }
        
        public static string AlertProgramEnd {
            get {
                return ResourceManager.GetString("AlertProgramEnd", resourceCulture);
            }
        }
        
        public static string AlertRegist3DCoord {
            get {
                return ResourceManager.GetString("AlertRegist3DCoord", resourceCulture);
            }
        }
        
        public static string AlertRegistBoundaryCoord {
            get {
                return ResourceManager.GetString("AlertRegistBoundaryCoord", resourceCulture);
            }
        }
        
        public static string AlertRegistedSurveyPoint {
            get {
                return ResourceManager.GetString("AlertRegistedSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertRegistInvalidXY {
            get {
                return ResourceManager.GetString("AlertRegistInvalidXY", resourceCulture);
            }
        }
        
        public static string AlertRegistMaxCountData {
            get {
                return ResourceManager.GetString("AlertRegistMaxCountData", resourceCulture);
            }
        }
        
        public static string AlertRegistMaxPointCount {
            get {
                return ResourceManager.GetString("AlertRegistMaxPointCount", resourceCulture);
            }
        }
        
        public static string AlertRenameSite {
            get {
                return ResourceManager.GetString("AlertRenameSite", resourceCulture);
            }
        }
        
        public static string AlertRenameSiteFailed {
            get {
                return ResourceManager.GetString("AlertRenameSiteFailed", resourceCulture);
            }
        }
        
        public static string AlertSameCoordInStakeout {
            get {
                return ResourceManager.GetString("AlertSameCoordInStakeout", resourceCulture);
            }
        }
        
        public static string AlertSameData {
            get {
                return ResourceManager.GetString("AlertSameData", resourceCulture);
            }
        }
        
        public static string AlertSameIpAndBp {
            get {
                return ResourceManager.GetString("AlertSameIpAndBp", resourceCulture);
            }
        }
        
        public static string AlertSameSourceReferencePoint {
            get {
                return ResourceManager.GetString("AlertSameSourceReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertScameDestReferencePoint {
            get {
                return ResourceManager.GetString("AlertScameDestReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertSelect3DCoordAtIp {
            get {
                return ResourceManager.GetString("AlertSelect3DCoordAtIp", resourceCulture);
            }
        }
        
        public static string AlertSelectAreaFromTap {
            get {
                return ResourceManager.GetString("AlertSelectAreaFromTap", resourceCulture);
            }
        }
        
        public static string AlertSelectArrivalPoint {
            get {
                return ResourceManager.GetString("AlertSelectArrivalPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectBacksightPoint {
            get {
                return ResourceManager.GetString("AlertSelectBacksightPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectBeginSurveyPoint {
            get {
                return ResourceManager.GetString("AlertSelectBeginSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectCalcData {
            get {
                return ResourceManager.GetString("AlertSelectCalcData", resourceCulture);
            }
        }
        
        public static string AlertSelectCoord {
            get {
                return ResourceManager.GetString("AlertSelectCoord", resourceCulture);
            }
        }
        
        public static string AlertSelectData {
            get {
                return ResourceManager.GetString("AlertSelectData", resourceCulture);
            }
        }
        
        public static string AlertSelectDeleteSurveyPoint {
            get {
                return ResourceManager.GetString("AlertSelectDeleteSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectEndSurveyPoint {
            get {
                return ResourceManager.GetString("AlertSelectEndSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectInsertPosition {
            get {
                return ResourceManager.GetString("AlertSelectInsertPosition", resourceCulture);
            }
        }
        
        public static string AlertSelectInstCoord {
            get {
                return ResourceManager.GetString("AlertSelectInstCoord", resourceCulture);
            }
        }
        
        public static string AlertSelectInstrumentPoint {
            get {
                return ResourceManager.GetString("AlertSelectInstrumentPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectIpOrBp {
            get {
                return ResourceManager.GetString("AlertSelectIpOrBp", resourceCulture);
            }
        }
        
        public static string AlertSelectKnownPoint {
            get {
                return ResourceManager.GetString("AlertSelectKnownPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectLastSurveyPoint {
            get {
                return ResourceManager.GetString("AlertSelectLastSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectMountPointl {
            get {
                return ResourceManager.GetString("AlertSelectMountPointl", resourceCulture);
            }
        }
        
        public static string AlertSelectObservationPoint {
            get {
                return ResourceManager.GetString("AlertSelectObservationPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectObservePoint {
            get {
                return ResourceManager.GetString("AlertSelectObservePoint", resourceCulture);
            }
        }
        
        public static string AlertSelectRegistPoint {
            get {
                return ResourceManager.GetString("AlertSelectRegistPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectSendData {
            get {
                return ResourceManager.GetString("AlertSelectSendData", resourceCulture);
            }
        }
        
        public static string AlertSelectSite {
            get {
                return ResourceManager.GetString("AlertSelectSite", resourceCulture);
            }
        }
        
        public static string AlertSelectStakeoutPoint {
            get {
                return ResourceManager.GetString("AlertSelectStakeoutPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectStartSurveyPoint {
            get {
                return ResourceManager.GetString("AlertSelectStartSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectSurveyPoint {
            get {
                return ResourceManager.GetString("AlertSelectSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertSelectSurveyPoint2 {
            get {
                return ResourceManager.GetString("AlertSelectSurveyPoint2", resourceCulture);
            }
        }
        
        public static string AlertSelectSurveyPointAddFiedlBook {
            get {
                return ResourceManager.GetString("AlertSelectSurveyPointAddFiedlBook", resourceCulture);
            }
        }
        
        public static string AlertSelectTpPoint {
            get {
                return ResourceManager.GetString("AlertSelectTpPoint", resourceCulture);
            }
        }
        
        public static string AlertSiteNameContainProhibitChar {
            get {
                return ResourceManager.GetString("AlertSiteNameContainProhibitChar", resourceCulture);
            }
        }
        
        public static string AlertStartAutoRegist {
            get {
                return ResourceManager.GetString("AlertStartAutoRegist", resourceCulture);
            }
        }
        
        public static string AlertStartCalculating {
            get {
                return ResourceManager.GetString("AlertStartCalculating", resourceCulture);
            }
        }
        
        public static string AlertStartCoordTransform {
            get {
                return ResourceManager.GetString("AlertStartCoordTransform", resourceCulture);
            }
        }
        
        public static string AlertStartWithPeriodSiteName {
            get {
                return ResourceManager.GetString("AlertStartWithPeriodSiteName", resourceCulture);
            }
        }
        
        public static string AlertSurveyPointMaxCount {
            get {
                return ResourceManager.GetString("AlertSurveyPointMaxCount", resourceCulture);
            }
        }
        
        public static string AlertSurveyPointNoFieldBook {
            get {
                return ResourceManager.GetString("AlertSurveyPointNoFieldBook", resourceCulture);
            }
        }
        
        public static string AlertTiltCalibrating {
            get {
                return ResourceManager.GetString("AlertTiltCalibrating", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiAccuracyCheck {
            get {
                return ResourceManager.GetString("AlertTsuikaiAccuracyCheck", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiAutoMeasure {
            get {
                return ResourceManager.GetString("AlertTsuikaiAutoMeasure", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiAutoPrism {
            get {
                return ResourceManager.GetString("AlertTsuikaiAutoPrism", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiDataFailed {
            get {
                return ResourceManager.GetString("AlertTsuikaiDataFailed", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiDoNotEnd {
            get {
                return ResourceManager.GetString("AlertTsuikaiDoNotEnd", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiEnd {
            get {
                return ResourceManager.GetString("AlertTsuikaiEnd", resourceCulture);
            }
        }
        
        public static string AlertTsuikaiReMeasureStart {
            get {
                return ResourceManager.GetString("AlertTsuikaiReMeasureStart", resourceCulture);
            }
        }
        
        public static string AlertUnknownTargetFieldBook {
            get {
                return ResourceManager.GetString("AlertUnknownTargetFieldBook", resourceCulture);
            }
        }
        
        public static string AlertUnregistDestReferencePoint {
            get {
                return ResourceManager.GetString("AlertUnregistDestReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertUnregistedBacksightPoint {
            get {
                return ResourceManager.GetString("AlertUnregistedBacksightPoint", resourceCulture);
            }
        }
        
        public static string AlertUnregistedEndSurveyPoint {
            get {
                return ResourceManager.GetString("AlertUnregistedEndSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertUnregistedInstrumentPoint {
            get {
                return ResourceManager.GetString("AlertUnregistedInstrumentPoint", resourceCulture);
            }
        }
        
        public static string AlertUnregistedMoutPoint {
            get {
                return ResourceManager.GetString("AlertUnregistedMoutPoint", resourceCulture);
            }
        }
        
        public static string AlertUnregistedStartSurveyPoint {
            get {
                return ResourceManager.GetString("AlertUnregistedStartSurveyPoint", resourceCulture);
            }
        }
        
        public static string AlertUnregistSourceReferencePoint {
            get {
                return ResourceManager.GetString("AlertUnregistSourceReferencePoint", resourceCulture);
            }
        }
        
        public static string AlertUsePrevSurveyLineSetting {
            get {
                return ResourceManager.GetString("AlertUsePrevSurveyLineSetting", resourceCulture);
            }
        }
        
        public static string AlertVideoCorrecting {
            get {
                return ResourceManager.GetString("AlertVideoCorrecting", resourceCulture);
            }
        }
        
        public static string AlertWaitFewMinutes {
            get {
                return ResourceManager.GetString("AlertWaitFewMinutes", resourceCulture);
            }
        }
        
        public static string AlertWaitOneMinutes {
            get {
                return ResourceManager.GetString("AlertWaitOneMinutes", resourceCulture);
            }
        }
        
        public static string AlertWrongCode {
            get {
                return ResourceManager.GetString("AlertWrongCode", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllData {
            get {
                return ResourceManager.GetString("AllData", resourceCulture);
            }
        }
        
        public static string AllDelete {
            get {
                return ResourceManager.GetString("AllDelete", resourceCulture);
            }
        }
        
        public static string AllInstrumentPoint {
            get {
                return ResourceManager.GetString("AllInstrumentPoint", resourceCulture);
            }
        }
        
        public static string Alone {
            get {
                return ResourceManager.GetString("Alone", resourceCulture);
            }
        }
        
        public static string AlphaHA {
            get {
                return ResourceManager.GetString("AlphaHA", resourceCulture);
            }
        }
        
        public static string AlphaHD {
            get {
                return ResourceManager.GetString("AlphaHD", resourceCulture);
            }
        }
        
        public static string AlphaVD {
            get {
                return ResourceManager.GetString("AlphaVD", resourceCulture);
            }
        }
        
        public static string Angle {
            get {
                return ResourceManager.GetString("Angle", resourceCulture);
            }
        }
        
        public static string AngleABC {
            get {
                return ResourceManager.GetString("AngleABC", resourceCulture);
            }
        }
        
        public static string AngleError {
            get {
                return ResourceManager.GetString("AngleError", resourceCulture);
            }
        }
        
        public static string AngleError2 {
            get {
                return ResourceManager.GetString("AngleError2", resourceCulture);
            }
        }
        
        public static string AngleOfRotation {
            get {
                return ResourceManager.GetString("AngleOfRotation", resourceCulture);
            }
        }
        
        public static string AngleSetting {
            get {
                return ResourceManager.GetString("AngleSetting", resourceCulture);
            }
        }
        
        public static string AngleZero {
            get {
                return ResourceManager.GetString("AngleZero", resourceCulture);
            }
        }
        
        public static string AnyCapturing {
            get {
                return ResourceManager.GetString("AnyCapturing", resourceCulture);
            }
        }
        
        public static string AnyPoint {
            get {
                return ResourceManager.GetString("AnyPoint", resourceCulture);
            }
        }
        
        public static string AnyPointSetup {
            get {
                return ResourceManager.GetString("AnyPointSetup", resourceCulture);
            }
        }
        
        public static string APoint {
            get {
                return ResourceManager.GetString("APoint", resourceCulture);
            }
        }
        
        public static string Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }
        
        public static string AreaError {
            get {
                return ResourceManager.GetString("AreaError", resourceCulture);
            }
        }
        
        public static string Aream {
            get {
                return ResourceManager.GetString("Aream", resourceCulture);
            }
        }
        
        public static string AreaSelectMethod {
            get {
                return ResourceManager.GetString("AreaSelectMethod", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap arrow_back {
            get {
                object obj = ResourceManager.GetObject("arrow_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap arrow_down {
            get {
                object obj = ResourceManager.GetObject("arrow_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap arrow_front {
            get {
                object obj = ResourceManager.GetObject("arrow_front", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap arrow_left {
            get {
                object obj = ResourceManager.GetObject("arrow_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap arrow_ok {
            get {
                object obj = ResourceManager.GetObject("arrow_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap arrow_right {
            get {
                object obj = ResourceManager.GetObject("arrow_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string AtoB {
            get {
                return ResourceManager.GetString("AtoB", resourceCulture);
            }
        }
        
        public static string Attribute {
            get {
                return ResourceManager.GetString("Attribute", resourceCulture);
            }
        }
        
        public static string AttributeNo {
            get {
                return ResourceManager.GetString("AttributeNo", resourceCulture);
            }
        }
        
        public static string Auth {
            get {
                return ResourceManager.GetString("Auth", resourceCulture);
            }
        }
        
        public static string AuthRegist {
            get {
                return ResourceManager.GetString("AuthRegist", resourceCulture);
            }
        }
        
        public static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        public static string AutoCameraCalibration {
            get {
                return ResourceManager.GetString("AutoCameraCalibration", resourceCulture);
            }
        }
        
        public static string AutoCheckLimit {
            get {
                return ResourceManager.GetString("AutoCheckLimit", resourceCulture);
            }
        }
        
        public static string AutoFocus {
            get {
                return ResourceManager.GetString("AutoFocus", resourceCulture);
            }
        }
        
        public static string AutoFocusCalibration {
            get {
                return ResourceManager.GetString("AutoFocusCalibration", resourceCulture);
            }
        }
        
        public static string AutoLaunch {
            get {
                return ResourceManager.GetString("AutoLaunch", resourceCulture);
            }
        }
        
        public static string AutoLockAdjust {
            get {
                return ResourceManager.GetString("AutoLockAdjust", resourceCulture);
            }
        }
        
        public static string AutoLockCalibration {
            get {
                return ResourceManager.GetString("AutoLockCalibration", resourceCulture);
            }
        }
        
        public static string AutoLockOff {
            get {
                return ResourceManager.GetString("AutoLockOff", resourceCulture);
            }
        }
        
        public static string AutoLockOffOnStandard {
            get {
                return ResourceManager.GetString("AutoLockOffOnStandard", resourceCulture);
            }
        }
        
        public static string AutoLockOn {
            get {
                return ResourceManager.GetString("AutoLockOn", resourceCulture);
            }
        }
        
        public static string AutoLockSetting {
            get {
                return ResourceManager.GetString("AutoLockSetting", resourceCulture);
            }
        }
        
        public static string AutoMoving {
            get {
                return ResourceManager.GetString("AutoMoving", resourceCulture);
            }
        }
        
        public static string AutoPrismSearch {
            get {
                return ResourceManager.GetString("AutoPrismSearch", resourceCulture);
            }
        }
        
        public static string AutoPrismSearchDesc {
            get {
                return ResourceManager.GetString("AutoPrismSearchDesc", resourceCulture);
            }
        }
        
        public static string AutoRegist {
            get {
                return ResourceManager.GetString("AutoRegist", resourceCulture);
            }
        }
        
        public static string AutoSettingMessage {
            get {
                return ResourceManager.GetString("AutoSettingMessage", resourceCulture);
            }
        }
        
        public static string AutoTrackingFollowTime {
            get {
                return ResourceManager.GetString("AutoTrackingFollowTime", resourceCulture);
            }
        }
        
        public static string AutoTrackingSettDescription {
            get {
                return ResourceManager.GetString("AutoTrackingSettDescription", resourceCulture);
            }
        }
        
        public static string Auxiliary {
            get {
                return ResourceManager.GetString("Auxiliary", resourceCulture);
            }
        }
        
        public static string AuxiliarySection {
            get {
                return ResourceManager.GetString("AuxiliarySection", resourceCulture);
            }
        }
        
        public static string AVD {
            get {
                return ResourceManager.GetString("AVD", resourceCulture);
            }
        }
        
        public static string AverageElevation {
            get {
                return ResourceManager.GetString("AverageElevation", resourceCulture);
            }
        }
        
        public static string Back2LHA {
            get {
                return ResourceManager.GetString("Back2LHA", resourceCulture);
            }
        }
        
        public static string Back3rHA {
            get {
                return ResourceManager.GetString("Back3rHA", resourceCulture);
            }
        }
        
        public static string BackSightCheck {
            get {
                return ResourceManager.GetString("BackSightCheck", resourceCulture);
            }
        }
        
        public static string BackSightDirection {
            get {
                return ResourceManager.GetString("BackSightDirection", resourceCulture);
            }
        }
        
        public static string BacksightHeight {
            get {
                return ResourceManager.GetString("BacksightHeight", resourceCulture);
            }
        }
        
        public static string BacksightPoint {
            get {
                return ResourceManager.GetString("BacksightPoint", resourceCulture);
            }
        }
        
        public static string BackupCanceled {
            get {
                return ResourceManager.GetString("BackupCanceled", resourceCulture);
            }
        }
        
        public static string BackupFolderAccessDined {
            get {
                return ResourceManager.GetString("BackupFolderAccessDined", resourceCulture);
            }
        }
        
        public static string Baseline1 {
            get {
                return ResourceManager.GetString("Baseline1", resourceCulture);
            }
        }
        
        public static string Baseline2 {
            get {
                return ResourceManager.GetString("Baseline2", resourceCulture);
            }
        }
        
        public static string BaselineAndDirection {
            get {
                return ResourceManager.GetString("BaselineAndDirection", resourceCulture);
            }
        }
        
        public static string BaselineWidening {
            get {
                return ResourceManager.GetString("BaselineWidening", resourceCulture);
            }
        }
        
        public static string BasicSurvey {
            get {
                return ResourceManager.GetString("BasicSurvey", resourceCulture);
            }
        }
        
        public static string BDashPoint {
            get {
                return ResourceManager.GetString("BDashPoint", resourceCulture);
            }
        }
        
        public static string Beginning {
            get {
                return ResourceManager.GetString("Beginning", resourceCulture);
            }
        }
        
        public static string BeginPoint {
            get {
                return ResourceManager.GetString("BeginPoint", resourceCulture);
            }
        }
        
        public static string BetweenBacksightCheck {
            get {
                return ResourceManager.GetString("BetweenBacksightCheck", resourceCulture);
            }
        }
        
        public static string BetweenCoordinateDistance {
            get {
                return ResourceManager.GetString("BetweenCoordinateDistance", resourceCulture);
            }
        }
        
        public static string BetweenMeasuredDistance {
            get {
                return ResourceManager.GetString("BetweenMeasuredDistance", resourceCulture);
            }
        }
        
        public static string BetweenPointDistanceSub {
            get {
                return ResourceManager.GetString("BetweenPointDistanceSub", resourceCulture);
            }
        }
        
        public static string BlaceCaution {
            get {
                return ResourceManager.GetString("BlaceCaution", resourceCulture);
            }
        }
        
        public static string Bm {
            get {
                return ResourceManager.GetString("Bm", resourceCulture);
            }
        }
        
        public static string BottomNotch {
            get {
                return ResourceManager.GetString("BottomNotch", resourceCulture);
            }
        }
        
        public static string Boundary {
            get {
                return ResourceManager.GetString("Boundary", resourceCulture);
            }
        }
        
        public static string BoundaryA {
            get {
                return ResourceManager.GetString("BoundaryA", resourceCulture);
            }
        }
        
        public static string BoundaryB {
            get {
                return ResourceManager.GetString("BoundaryB", resourceCulture);
            }
        }
        
        public static string BoundaryC {
            get {
                return ResourceManager.GetString("BoundaryC", resourceCulture);
            }
        }
        
        public static string BoundaryPoint {
            get {
                return ResourceManager.GetString("BoundaryPoint", resourceCulture);
            }
        }
        
        public static string BPoint {
            get {
                return ResourceManager.GetString("BPoint", resourceCulture);
            }
        }
        
        public static string Breeze {
            get {
                return ResourceManager.GetString("Breeze", resourceCulture);
            }
        }
        
        public static string Brightness {
            get {
                return ResourceManager.GetString("Brightness", resourceCulture);
            }
        }
        
        public static string BSCheck {
            get {
                return ResourceManager.GetString("BSCheck", resourceCulture);
            }
        }
        
        public static string BsPointName {
            get {
                return ResourceManager.GetString("BsPointName", resourceCulture);
            }
        }
        
        public static string BsPointNo {
            get {
                return ResourceManager.GetString("BsPointNo", resourceCulture);
            }
        }
        
        public static string BtoC {
            get {
                return ResourceManager.GetString("BtoC", resourceCulture);
            }
        }
        
        public static string Button {
            get {
                return ResourceManager.GetString("Button", resourceCulture);
            }
        }
        
        public static string CableConnect {
            get {
                return ResourceManager.GetString("CableConnect", resourceCulture);
            }
        }
        
        public static string CableConnecting {
            get {
                return ResourceManager.GetString("CableConnecting", resourceCulture);
            }
        }
        
        public static string CaclCoord {
            get {
                return ResourceManager.GetString("CaclCoord", resourceCulture);
            }
        }
    }

    #pragma warning restore 1591
}
