namespace ProjectSally.Properties {
    public partial class Resources {
        public static string Kisen1 {
            get {
                return ResourceManager.GetString("Kisen1", resourceCulture);
            }
        }

        public static string Kisen2 {
            get {
                return ResourceManager.GetString("Kisen2", resourceCulture);
            }
        }

        public static string KnownPoint {
            get {
                return ResourceManager.GetString("KnownPoint", resourceCulture);
            }
        }

        public static string KnownPoint1 {
            get {
                return ResourceManager.GetString("KnownPoint1", resourceCulture);
            }
        }

        public static string KnownPoint2 {
            get {
                return ResourceManager.GetString("KnownPoint2", resourceCulture);
            }
        }

        public static string KnownPoint3 {
            get {
                return ResourceManager.GetString("KnownPoint3", resourceCulture);
            }
        }

        public static string KnownPointName {
            get {
                return ResourceManager.GetString("KnownPointName", resourceCulture);
            }
        }

        public static string KnownPointSetup {
            get {
                return ResourceManager.GetString("KnownPointSetup", resourceCulture);
            }
        }

        public static string KoutenEn2 {
            get {
                return ResourceManager.GetString("KoutenEn2", resourceCulture);
            }
        }

        public static string KoutenEnsen {
            get {
                return ResourceManager.GetString("KoutenEnsen", resourceCulture);
            }
        }

        public static string KoutenNbun {
            get {
                return ResourceManager.GetString("KoutenNbun", resourceCulture);
            }
        }

        public static string KoutenSui {
            get {
                return ResourceManager.GetString("KoutenSui", resourceCulture);
            }
        }

        public static string KoutenTen2 {
            get {
                return ResourceManager.GetString("KoutenTen2", resourceCulture);
            }
        }

        public static string KyokaiChokusetsu {
            get {
                return ResourceManager.GetString("KyokaiChokusetsu", resourceCulture);
            }
        }

        public static string KyokaiHensin {
            get {
                return ResourceManager.GetString("KyokaiHensin", resourceCulture);
            }
        }

        public static string KyokaiKyoukaku {
            get {
                return ResourceManager.GetString("KyokaiKyoukaku", resourceCulture);
            }
        }

        public static string KyokaiSurvey {
            get {
                return ResourceManager.GetString("KyokaiSurvey", resourceCulture);
            }
        }

        public static string KyokaiTape {
            get {
                return ResourceManager.GetString("KyokaiTape", resourceCulture);
            }
        }

        public static string Large {
            get {
                return ResourceManager.GetString("Large", resourceCulture);
            }
        }

        public static string LastInstrumentPoint {
            get {
                return ResourceManager.GetString("LastInstrumentPoint", resourceCulture);
            }
        }

        public static string Left {
            get {
                return ResourceManager.GetString("Left", resourceCulture);
            }
        }

        public static string LeftRight {
            get {
                return ResourceManager.GetString("LeftRight", resourceCulture);
            }
        }

        public static string LeftSide {
            get {
                return ResourceManager.GetString("LeftSide", resourceCulture);
            }
        }

        public static string LEPer {
            get {
                return ResourceManager.GetString("LEPer", resourceCulture);
            }
        }

        public static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }

        public static string Limitation {
            get {
                return ResourceManager.GetString("Limitation", resourceCulture);
            }
        }

        public static string LimitationError {
            get {
                return ResourceManager.GetString("LimitationError", resourceCulture);
            }
        }

        public static string LimitChange {
            get {
                return ResourceManager.GetString("LimitChange", resourceCulture);
            }
        }

        public static string LimitValue {
            get {
                return ResourceManager.GetString("LimitValue", resourceCulture);
            }
        }

        public static string LineABStartEndPoint {
            get {
                return ResourceManager.GetString("LineABStartEndPoint", resourceCulture);
            }
        }

        public static string LineCDStartEndPoint {
            get {
                return ResourceManager.GetString("LineCDStartEndPoint", resourceCulture);
            }
        }

        public static string LineType {
            get {
                return ResourceManager.GetString("LineType", resourceCulture);
            }
        }

        public static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }

        public static string LongerThanBacksight {
            get {
                return ResourceManager.GetString("LongerThanBacksight", resourceCulture);
            }
        }

        public static string LookExtents {
            get {
                return ResourceManager.GetString("LookExtents", resourceCulture);
            }
        }

        public static string LookNorth {
            get {
                return ResourceManager.GetString("LookNorth", resourceCulture);
            }
        }

        public static string LookUp {
            get {
                return ResourceManager.GetString("LookUp", resourceCulture);
            }
        }

        public static string LowCapacity {
            get {
                return ResourceManager.GetString("LowCapacity", resourceCulture);
            }
        }

        public static string LowerPipeReading {
            get {
                return ResourceManager.GetString("LowerPipeReading", resourceCulture);
            }
        }

        public static string Lv {
            get {
                return ResourceManager.GetString("Lv", resourceCulture);
            }
        }

        public static string MainMenu {
            get {
                return ResourceManager.GetString("MainMenu", resourceCulture);
            }
        }

        public static string MainPoint {
            get {
                return ResourceManager.GetString("MainPoint", resourceCulture);
            }
        }

        public static string MainSection {
            get {
                return ResourceManager.GetString("MainSection", resourceCulture);
            }
        }

        public static string MakePartNo {
            get {
                return ResourceManager.GetString("MakePartNo", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Pan {
            get {
                object obj = ResourceManager.GetObject("MapControl_Pan", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Pan_Checked {
            get {
                object obj = ResourceManager.GetObject("MapControl_Pan_Checked", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Pan_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_Pan_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Rotate {
            get {
                object obj = ResourceManager.GetObject("MapControl_Rotate", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Rotate_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_Rotate_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_RRotate {
            get {
                object obj = ResourceManager.GetObject("MapControl_RRotate", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_RRotate_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_RRotate_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Setting {
            get {
                object obj = ResourceManager.GetObject("MapControl_Setting", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Setting_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_Setting_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Switch {
            get {
                object obj = ResourceManager.GetObject("MapControl_Switch", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_Switch_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_Switch_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_ZoomIn {
            get {
                object obj = ResourceManager.GetObject("MapControl_ZoomIn", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_ZoomIn_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_ZoomIn_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_ZoomOut {
            get {
                object obj = ResourceManager.GetObject("MapControl_ZoomOut", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_ZoomOut_Disabled {
            get {
                object obj = ResourceManager.GetObject("MapControl_ZoomOut_Disabled", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_ZoomTo {
            get {
                object obj = ResourceManager.GetObject("MapControl_ZoomTo", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap MapControl_ZoomTo_Checked {
            get {
                object obj = ResourceManager.GetObject("MapControl_ZoomTo_Checked", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static string MapDrawingCoordinate {
            get {
                return ResourceManager.GetString("MapDrawingCoordinate", resourceCulture);
            }
        }

        public static string MaxConst {
            get {
                return ResourceManager.GetString("MaxConst", resourceCulture);
            }
        }

        public static string MeasHeight {
            get {
                return ResourceManager.GetString("MeasHeight", resourceCulture);
            }
        }

        public static string Measure {
            get {
                return ResourceManager.GetString("Measure", resourceCulture);
            }
        }

        public static string MeasureCancel {
            get {
                return ResourceManager.GetString("MeasureCancel", resourceCulture);
            }
        }

        public static string MeasureCheck {
            get {
                return ResourceManager.GetString("MeasureCheck", resourceCulture);
            }
        }

        public static string MeasureDay {
            get {
                return ResourceManager.GetString("MeasureDay", resourceCulture);
            }
        }

        public static string MeasuredDistance {
            get {
                return ResourceManager.GetString("MeasuredDistance", resourceCulture);
            }
        }

        public static string MeasurementAccuracy {
            get {
                return ResourceManager.GetString("MeasurementAccuracy", resourceCulture);
            }
        }

        public static string MeasurementMethod {
            get {
                return ResourceManager.GetString("MeasurementMethod", resourceCulture);
            }
        }

        public static string MeasurePointSearch {
            get {
                return ResourceManager.GetString("MeasurePointSearch", resourceCulture);
            }
        }

        public static string MekeTrvResultRosenNashi {
            get {
                return ResourceManager.GetString("MekeTrvResultRosenNashi", resourceCulture);
            }
        }

        public static string MekingTraverse {
            get {
                return ResourceManager.GetString("MekingTraverse", resourceCulture);
            }
        }

        public static string Memo {
            get {
                return ResourceManager.GetString("Memo", resourceCulture);
            }
        }

        public static global::System.Drawing.Bitmap memo_h {
            get {
                object obj = ResourceManager.GetObject("memo_h", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_hw {
            get {
                object obj = ResourceManager.GetObject("memo_hw", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_l1 {
            get {
                object obj = ResourceManager.GetObject("memo_l1", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_ll {
            get {
                object obj = ResourceManager.GetObject("memo_ll", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_lr {
            get {
                object obj = ResourceManager.GetObject("memo_lr", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_pg {
            get {
                object obj = ResourceManager.GetObject("memo_pg", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_pp {
            get {
                object obj = ResourceManager.GetObject("memo_pp", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_tc {
            get {
                object obj = ResourceManager.GetObject("memo_tc", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_tk {
            get {
                object obj = ResourceManager.GetObject("memo_tk", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_tm {
            get {
                object obj = ResourceManager.GetObject("memo_tm", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Bitmap memo_u {
            get {
                object obj = ResourceManager.GetObject("memo_u", resourceCulture);
                return (global::System.Drawing.Bitmap)obj;
            }
        }

        public static global::System.Drawing.Icon memory {
            get {
                object obj = ResourceManager.GetObject("memory", resourceCulture);
                return (global::System.Drawing.Icon)obj;
            }
        }

        public static string Meter {
            get {
                return ResourceManager.GetString("Meter", resourceCulture);
            }
        }

        public static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }

        public static string Midium {
            get {
                return ResourceManager.GetString("Midium", resourceCulture);
            }
        }

        public static string MinConst {
            get {
                return ResourceManager.GetString("MinConst", resourceCulture);
            }
        }

        public static string MinDispAngle {
            get {
                return ResourceManager.GetString("MinDispAngle", resourceCulture);
            }
        }

        public static string Minimize {
            get {
                return ResourceManager.GetString("Minimize", resourceCulture);
            }
        }

        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }

        public static string ModelName {
            get {
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }

        public static string ModePan {
            get {
                return ResourceManager.GetString("ModePan", resourceCulture);
            }
        }

        public static string ModeRotate {
            get {
                return ResourceManager.GetString("ModeRotate", resourceCulture);
            }
        }

        public static string ModifiedDateTime {
            get {
                return ResourceManager.GetString("ModifiedDateTime", resourceCulture);
            }
        }

        public static string Mountains {
            get {
                return ResourceManager.GetString("Mountains", resourceCulture);
            }
        }

        public static string MountPoint {
            get {
                return ResourceManager.GetString("MountPoint", resourceCulture);
            }
        }

        public static string Move {
            get {
                return ResourceManager.GetString("Move", resourceCulture);
            }
        }

        public static string MovementInformation {
            get {
                return ResourceManager.GetString("MovementInformation", resourceCulture);
            }
        }

        public static string MovePoint {
            get {
                return ResourceManager.GetString("MovePoint", resourceCulture);
            }
        }

        public static string Multilateral {
            get {
                return ResourceManager.GetString("Multilateral", resourceCulture);
            }
        }

        public static string MultilateralPoint {
            get {
                return ResourceManager.GetString("MultilateralPoint", resourceCulture);
            }
        }

        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        public static string NeedMoreTwoInstrumentPoint {
            get {
                return ResourceManager.GetString("NeedMoreTwoInstrumentPoint", resourceCulture);
            }
        }

        public static string NewData {
            get {
                return ResourceManager.GetString("NewData", resourceCulture);
            }
        }

        public static string NewInstPoint {
            get {
                return ResourceManager.GetString("NewInstPoint", resourceCulture);
            }
        }

        public static string NewIntersectionCalc {
            get {
                return ResourceManager.GetString("NewIntersectionCalc", resourceCulture);
            }
        }

        public static string NewSurveyPoint {
            get {
                return ResourceManager.GetString("NewSurveyPoint", resourceCulture);
            }
        }

        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }

        public static string NextPage {
            get {
                return ResourceManager.GetString("NextPage", resourceCulture);
            }
        }

        public static string NextPoint {
            get {
                return ResourceManager.GetString("NextPoint", resourceCulture);
            }
        }

        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }

        public static string NoCount {
            get {
                return ResourceManager.GetString("NoCount", resourceCulture);
            }
        }

        public static string NoIncrement {
            get {
                return ResourceManager.GetString("NoIncrement", resourceCulture);
            }
        }

        public static string NoNameDataShow {
            get {
                return ResourceManager.GetString("NoNameDataShow", resourceCulture);
            }
        }

        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        public static string None2 {
            get {
                return ResourceManager.GetString("None2", resourceCulture);
            }
        }

        public static string NoneAttribute {
            get {
                return ResourceManager.GetString("NoneAttribute", resourceCulture);
            }
        }

        public static string NonPrism {
            get {
                return ResourceManager.GetString("NonPrism", resourceCulture);
            }
        }

        public static string NonPrismSetting {
            get {
                return ResourceManager.GetString("NonPrismSetting", resourceCulture);
            }
        }

        public static string NonPrismTarget {
            get {
                return ResourceManager.GetString("NonPrismTarget", resourceCulture);
            }
        }

        public static string NotCalcIntersection {
            get {
                return ResourceManager.GetString("NotCalcIntersection", resourceCulture);
            }
        }

        public static string NotExistCoord {
            get {
                return ResourceManager.GetString("NotExistCoord", resourceCulture);
            }
        }

        public static string NotExsistSelectFolderConfirmFolderPath {
            get {
                return ResourceManager.GetString("NotExsistSelectFolderConfirmFolderPath", resourceCulture);
            }
        }

        public static string Nothing {
            get {
                return ResourceManager.GetString("Nothing", resourceCulture);
            }
        }

        public static string NotLeveled {
            get {
                return ResourceManager.GetString("NotLeveled", resourceCulture);
            }
        }

        public static string NotSelectedSite {
            get {
                return ResourceManager.GetString("NotSelectedSite", resourceCulture);
            }
        }

        public static string NotShowFromNow {
            get {
                return ResourceManager.GetString("NotShowFromNow", resourceCulture);
            }
        }

        public static string NowBackingUpShowProgressSite {
            get {
                return ResourceManager.GetString("NowBackingUpShowProgressSite", resourceCulture);
            }
        }

        public static string NowImportingUpShowProgressSite {
            get {
                return ResourceManager.GetString("NowImportingUpShowProgressSite", resourceCulture);
            }
        }

        public static string NP_OFF {
            get {
                return ResourceManager.GetString("NP_OFF", resourceCulture);
            }
        }

        public static string NP_ON {
            get {
                return ResourceManager.GetString("NP_ON", resourceCulture);
            }
        }

        public static string NullCoordinate {
            get {
                return ResourceManager.GetString("NullCoordinate", resourceCulture);
            }
        }

        public static string Observation {
            get {
                return ResourceManager.GetString("Observation", resourceCulture);
            }
        }

        public static string ObservationArea {
            get {
                return ResourceManager.GetString("ObservationArea", resourceCulture);
            }
        }

        public static string ObservationCondition {
            get {
                return ResourceManager.GetString("ObservationCondition", resourceCulture);
            }
        }

        public static string ObservationData {
            get {
                return ResourceManager.GetString("ObservationData", resourceCulture);
            }
        }

        public static string ObservationDirection {
            get {
                return ResourceManager.GetString("ObservationDirection", resourceCulture);
            }
        }

        public static string ObservationPoint {
            get {
                return ResourceManager.GetString("ObservationPoint", resourceCulture);
            }
        }

        public static string ObservationPointCount {
            get {
                return ResourceManager.GetString("ObservationPointCount", resourceCulture);
            }
        }

        public static string ObservationSetting {
            get {
                return ResourceManager.GetString("ObservationSetting", resourceCulture);
            }
        }

        public static string ObservationType {
            get {
                return ResourceManager.GetString("ObservationType", resourceCulture);
            }
        }

        public static string ObservationWidthSetting {
            get {
                return ResourceManager.GetString("ObservationWidthSetting", resourceCulture);
            }
        }

        public static string ObserveDistance {
            get {
                return ResourceManager.GetString("ObserveDistance", resourceCulture);
            }
        }

        public static string ObserveHensin {
            get {
                return ResourceManager.GetString("ObserveHensin", resourceCulture);
            }
        }

        public static string ObserveKikai {
            get {
                return ResourceManager.GetString("ObserveKikai", resourceCulture);
            }
        }

        public static string ObservePointA {
            get {
                return ResourceManager.GetString("ObservePointA", resourceCulture);
            }
        }

        public static string ObservePointB {
            get {
                return ResourceManager.GetString("ObservePointB", resourceCulture);
            }
        }

        public static string Observer {
            get {
                return ResourceManager.GetString("Observer", resourceCulture);
            }
        }

        public static string ObserveTape {
            get {
                return ResourceManager.GetString("ObserveTape", resourceCulture);
            }
        }

        public static string ObsHeight {
            get {
                return ResourceManager.GetString("ObsHeight", resourceCulture);
            }
        }

        public static string OdanAddMemo {
            get {
                return ResourceManager.GetString("OdanAddMemo", resourceCulture);
            }
        }

        public static string OdanAddName {
            get {
                return ResourceManager.GetString("OdanAddName", resourceCulture);
            }
        }

        public static string OdanAddToPointName {
            get {
                return ResourceManager.GetString("OdanAddToPointName", resourceCulture);
            }
        }

        public static string OdanBeginEndInstructions {
            get {
                return ResourceManager.GetString("OdanBeginEndInstructions", resourceCulture);
            }
        }

        public static string OdanCheckBacksightDirection {
            get {
                return ResourceManager.GetString("OdanCheckBacksightDirection", resourceCulture);
            }
        }

        public static string OdanCheckBacksightPoint {
            get {
                return ResourceManager.GetString("OdanCheckBacksightPoint", resourceCulture);
            }
        }

        public static string OdanCheckKansokuHaba {
            get {
                return ResourceManager.GetString("OdanCheckKansokuHaba", resourceCulture);
            }
        }

        public static string OdanCheckSurveyLine {
            get {
                return ResourceManager.GetString("OdanCheckSurveyLine", resourceCulture);
            }
        }

        public static string OdanCheckSurveyLineWidth {
            get {
                return ResourceManager.GetString("OdanCheckSurveyLineWidth", resourceCulture);
            }
        }

        public static string OdanConnectionConfirm {
            get {
                return ResourceManager.GetString("OdanConnectionConfirm", resourceCulture);
            }
        }

        public static string OdanConnectionCreating {
            get {
                return ResourceManager.GetString("OdanConnectionCreating", resourceCulture);
            }
        }

        public static string OdanConnectionDirection {
            get {
                return ResourceManager.GetString("OdanConnectionDirection", resourceCulture);
            }
        }

        public static string OdanConnectionPoint {
            get {
                return ResourceManager.GetString("OdanConnectionPoint", resourceCulture);
            }
        }

        public static string OdanContinueToPrev {
            get {
                return ResourceManager.GetString("OdanContinueToPrev", resourceCulture);
            }
        }

        public static string OdanCreateConnection {
            get {
                return ResourceManager.GetString("OdanCreateConnection", resourceCulture);
            }
        }

        public static string OdanCreateName {
            get {
                return ResourceManager.GetString("OdanCreateName", resourceCulture);
            }
        }

        public static string OdanDirection {
            get {
                return ResourceManager.GetString("OdanDirection", resourceCulture);
            }
        }

        public static string OdanDirectionPoint {
            get {
                return ResourceManager.GetString("OdanDirectionPoint", resourceCulture);
            }
        }

        public static string OdanDirectSetup {
            get {
                return ResourceManager.GetString("OdanDirectSetup", resourceCulture);
            }
        }

        public static string OdanDistance {
            get {
                return ResourceManager.GetString("OdanDistance", resourceCulture);
            }
        }

        public static string OdanElevationClacResult {
            get {
                return ResourceManager.GetString("OdanElevationClacResult", resourceCulture);
            }
        }

        public static string OdanIndirectSetup {
            get {
                return ResourceManager.GetString("OdanIndirectSetup", resourceCulture);
            }
        }

        public static string OdanInputInstrumentSetupPoint {
            get {
                return ResourceManager.GetString("OdanInputInstrumentSetupPoint", resourceCulture);
            }
        }

        public static string OdanInputMemo {
            get {
                return ResourceManager.GetString("OdanInputMemo", resourceCulture);
            }
        }

        public static string OdanKansokuHaba {
            get {
                return ResourceManager.GetString("OdanKansokuHaba", resourceCulture);
            }
        }

        public static string OdanKessen {
            get {
                return ResourceManager.GetString("OdanKessen", resourceCulture);
            }
        }

        public static string OdanLeftRightDescription {
            get {
                return ResourceManager.GetString("OdanLeftRightDescription", resourceCulture);
            }
        }

        public static string OdanLevelMeasure {
            get {
                return ResourceManager.GetString("OdanLevelMeasure", resourceCulture);
            }
        }

        public static string OdanLevelSetup {
            get {
                return ResourceManager.GetString("OdanLevelSetup", resourceCulture);
            }
        }

        public static string OdanLRInstructions {
            get {
                return ResourceManager.GetString("OdanLRInstructions", resourceCulture);
            }
        }

        public static string OdanMemoDistance {
            get {
                return ResourceManager.GetString("OdanMemoDistance", resourceCulture);
            }
        }

        public static string OdanMemoExpansionPoint {
            get {
                return ResourceManager.GetString("OdanMemoExpansionPoint", resourceCulture);
            }
        }

        public static string OdanMemoHeight {
            get {
                return ResourceManager.GetString("OdanMemoHeight", resourceCulture);
            }
        }

        public static string OdanMemoWIdth {
            get {
                return ResourceManager.GetString("OdanMemoWIdth", resourceCulture);
            }
        }

        public static string OdanMiddlePitch {
            get {
                return ResourceManager.GetString("OdanMiddlePitch", resourceCulture);
            }
        }

        public static string OdanMiddlePitchExam {
            get {
                return ResourceManager.GetString("OdanMiddlePitchExam", resourceCulture);
            }
        }

        public static string OdanNewMeasurePoint {
            get {
                return ResourceManager.GetString("OdanNewMeasurePoint", resourceCulture);
            }
        }

        public static string OdanNewSection {
            get {
                return ResourceManager.GetString("OdanNewSection", resourceCulture);
            }
        }

        public static string OdanNewTp {
            get {
                return ResourceManager.GetString("OdanNewTp", resourceCulture);
            }
        }

        public static string OdanObsCalcElevationPoint {
            get {
                return ResourceManager.GetString("OdanObsCalcElevationPoint", resourceCulture);
            }
        }

        public static string OdanObsKnownElevationPoint {
            get {
                return ResourceManager.GetString("OdanObsKnownElevationPoint", resourceCulture);
            }
        }

        public static string OdanOnLinePoint {
            get {
                return ResourceManager.GetString("OdanOnLinePoint", resourceCulture);
            }
        }

        public static string OdanP1 {
            get {
                return ResourceManager.GetString("OdanP1", resourceCulture);
            }
        }

        public static string OdanP2 {
            get {
                return ResourceManager.GetString("OdanP2", resourceCulture);
            }
        }

        public static string OdanPollMeasure {
            get {
                return ResourceManager.GetString("OdanPollMeasure", resourceCulture);
            }
        }

        public static string OdanReferenceToTangent {
            get {
                return ResourceManager.GetString("OdanReferenceToTangent", resourceCulture);
            }
        }

        public static string OdanRegistCount {
            get {
                return ResourceManager.GetString("OdanRegistCount", resourceCulture);
            }
        }

        public static string OdanRegistKnownPoint {
            get {
                return ResourceManager.GetString("OdanRegistKnownPoint", resourceCulture);
            }
        }

        public static string OdanRegistPointCount {
            get {
                return ResourceManager.GetString("OdanRegistPointCount", resourceCulture);
            }
        }

        public static string OdanRegistTPCount {
            get {
                return ResourceManager.GetString("OdanRegistTPCount", resourceCulture);
            }
        }

        public static string OdanSelectSetupMethod {
            get {
                return ResourceManager.GetString("OdanSelectSetupMethod", resourceCulture);
            }
        }

        public static string OdanShowConfirmViewBySelect {
            get {
                return ResourceManager.GetString("OdanShowConfirmViewBySelect", resourceCulture);
            }
        }

        public static string OdanShowInformByViewPick {
            get {
                return ResourceManager.GetString("OdanShowInformByViewPick", resourceCulture);
            }
        }

        public static string OdanShowLineInConfirmView {
            get {
                return ResourceManager.GetString("OdanShowLineInConfirmView", resourceCulture);
            }
        }

        public static string OdanSokutenName {
            get {
                return ResourceManager.GetString("OdanSokutenName", resourceCulture);
            }
        }

        public static string OdanStationPitch {
            get {
                return ResourceManager.GetString("OdanStationPitch", resourceCulture);
            }
        }

        public static string OdanStationPitchExam {
            get {
                return ResourceManager.GetString("OdanStationPitchExam", resourceCulture);
            }
        }

        public static string OdanSurvey {
            get {
                return ResourceManager.GetString("OdanSurvey", resourceCulture);
            }
        }

        public static string OdanSurveyLineCheckDescription {
            get {
                return ResourceManager.GetString("OdanSurveyLineCheckDescription", resourceCulture);
            }
        }

        public static string OdanSurveyLineDistance {
            get {
                return ResourceManager.GetString("OdanSurveyLineDistance", resourceCulture);
            }
        }

        public static string OdanSurveyLineWidth {
            get {
                return ResourceManager.GetString("OdanSurveyLineWidth", resourceCulture);
            }
        }

        public static string OdanTp {
            get {
                return ResourceManager.GetString("OdanTp", resourceCulture);
            }
        }

        public static string OdanTrkDescription {
            get {
                return ResourceManager.GetString("OdanTrkDescription", resourceCulture);
            }
        }

        public static string OdanTrkSetting {
            get {
                return ResourceManager.GetString("OdanTrkSetting", resourceCulture);
            }
        }

        public static string OdanTSDirectSetup {
            get {
                return ResourceManager.GetString("OdanTSDirectSetup", resourceCulture);
            }
        }

        public static string OdanTSIndirectSetup {
            get {
                return ResourceManager.GetString("OdanTSIndirectSetup", resourceCulture);
            }
        }

        public static string OdanTSMeasure {
            get {
                return ResourceManager.GetString("OdanTSMeasure", resourceCulture);
            }
        }

        public static string OdanUseTrkMode {
            get {
                return ResourceManager.GetString("OdanUseTrkMode", resourceCulture);
            }
        }

        public static string OdanWidthSetting {
            get {
                return ResourceManager.GetString("OdanWidthSetting", resourceCulture);
            }
        }

        public static string Offset {
            get {
                return ResourceManager.GetString("Offset", resourceCulture);
            }
        }

        public static string OffsetInput {
            get {
                return ResourceManager.GetString("OffsetInput", resourceCulture);
            }
        }

        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        public static string OneSecond {
            get {
                return ResourceManager.GetString("OneSecond", resourceCulture);
            }
        }

        public static string OpenFile {
            get {
                return ResourceManager.GetString("OpenFile", resourceCulture);
            }
        }
    }
}
