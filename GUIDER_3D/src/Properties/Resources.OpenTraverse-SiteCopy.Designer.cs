namespace ProjectSally.Properties {
    public partial class Resources {
        
        public static string OpenTraverse {
            get {
                return ResourceManager.GetString("OpenTraverse", resourceCulture);
            }
        }
        
        public static string OpenType {
            get {
                return ResourceManager.GetString("OpenType", resourceCulture);
            }
        }
        
        public static string Opposite {
            get {
                return ResourceManager.GetString("Opposite", resourceCulture);
            }
        }
        
        public static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        public static string OriginHeight {
            get {
                return ResourceManager.GetString("OriginHeight", resourceCulture);
            }
        }
        
        public static string Ouro {
            get {
                return ResourceManager.GetString("Ouro", resourceCulture);
            }
        }
        
        public static string OuroSurvey {
            get {
                return ResourceManager.GetString("OuroSurvey", resourceCulture);
            }
        }
        
        public static string OutOfRange {
            get {
                return ResourceManager.GetString("OutOfRange", resourceCulture);
            }
        }
        
        public static string OutputDestination {
            get {
                return ResourceManager.GetString("OutputDestination", resourceCulture);
            }
        }
        
        public static string OutputSupportLog {
            get {
                return ResourceManager.GetString("OutputSupportLog", resourceCulture);
            }
        }
        
        public static string OverallSetting {
            get {
                return ResourceManager.GetString("OverallSetting", resourceCulture);
            }
        }
        
        public static string OverallView {
            get {
                return ResourceManager.GetString("OverallView", resourceCulture);
            }
        }
        
        public static string Overlap {
            get {
                return ResourceManager.GetString("Overlap", resourceCulture);
            }
        }
        
        public static string OverwriteSameCoordNo {
            get {
                return ResourceManager.GetString("OverwriteSameCoordNo", resourceCulture);
            }
        }
        
        public static string P_Constant {
            get {
                return ResourceManager.GetString("P_Constant", resourceCulture);
            }
        }
        
        public static string P_Z {
            get {
                return ResourceManager.GetString("P_Z", resourceCulture);
            }
        }
        
        public static string PairwiseEndCondition {
            get {
                return ResourceManager.GetString("PairwiseEndCondition", resourceCulture);
            }
        }
        
        public static string Panorama {
            get {
                return ResourceManager.GetString("Panorama", resourceCulture);
            }
        }
        
        public static string PanoramaRestarting {
            get {
                return ResourceManager.GetString("PanoramaRestarting", resourceCulture);
            }
        }
        
        public static string PanoramaStarting {
            get {
                return ResourceManager.GetString("PanoramaStarting", resourceCulture);
            }
        }
        
        public static string PanorameSetting {
            get {
                return ResourceManager.GetString("PanorameSetting", resourceCulture);
            }
        }
        
        public static string PartName {
            get {
                return ResourceManager.GetString("PartName", resourceCulture);
            }
        }
        
        public static string PartRecord {
            get {
                return ResourceManager.GetString("PartRecord", resourceCulture);
            }
        }
        
        public static string PerpendicularLength {
            get {
                return ResourceManager.GetString("PerpendicularLength", resourceCulture);
            }
        }
        
        public static string PhotoNum {
            get {
                return ResourceManager.GetString("PhotoNum", resourceCulture);
            }
        }
        
        public static string PipeElevation {
            get {
                return ResourceManager.GetString("PipeElevation", resourceCulture);
            }
        }
        
        public static string PipeLength {
            get {
                return ResourceManager.GetString("PipeLength", resourceCulture);
            }
        }
        
        public static string Pl {
            get {
                return ResourceManager.GetString("Pl", resourceCulture);
            }
        }
        
        public static string PlaneSurvey {
            get {
                return ResourceManager.GetString("PlaneSurvey", resourceCulture);
            }
        }
        
        public static string PlaneSurveyData {
            get {
                return ResourceManager.GetString("PlaneSurveyData", resourceCulture);
            }
        }
        
        public static string PlayBeepInArea {
            get {
                return ResourceManager.GetString("PlayBeepInArea", resourceCulture);
            }
        }
        
        public static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        public static string PlummetCamera {
            get {
                return ResourceManager.GetString("PlummetCamera", resourceCulture);
            }
        }
        
        public static string PlummetCameraCalibration {
            get {
                return ResourceManager.GetString("PlummetCameraCalibration", resourceCulture);
            }
        }
        
        public static string Point {
            get {
                return ResourceManager.GetString("Point", resourceCulture);
            }
        }
        
        public static string Point1Convert {
            get {
                return ResourceManager.GetString("Point1Convert", resourceCulture);
            }
        }
        
        public static string Point2Convert {
            get {
                return ResourceManager.GetString("Point2Convert", resourceCulture);
            }
        }
        
        public static string PointA {
            get {
                return ResourceManager.GetString("PointA", resourceCulture);
            }
        }
        
        public static string PointAElevation {
            get {
                return ResourceManager.GetString("PointAElevation", resourceCulture);
            }
        }
        
        public static string PointAName {
            get {
                return ResourceManager.GetString("PointAName", resourceCulture);
            }
        }
        
        public static string PointANo {
            get {
                return ResourceManager.GetString("PointANo", resourceCulture);
            }
        }
        
        public static string PointB {
            get {
                return ResourceManager.GetString("PointB", resourceCulture);
            }
        }
        
        public static string PointBElevation {
            get {
                return ResourceManager.GetString("PointBElevation", resourceCulture);
            }
        }
        
        public static string PointBName {
            get {
                return ResourceManager.GetString("PointBName", resourceCulture);
            }
        }
        
        public static string PointBNo {
            get {
                return ResourceManager.GetString("PointBNo", resourceCulture);
            }
        }
        
        public static string PointC {
            get {
                return ResourceManager.GetString("PointC", resourceCulture);
            }
        }
        
        public static string PointCountNoName {
            get {
                return ResourceManager.GetString("PointCountNoName", resourceCulture);
            }
        }
        
        public static string PointD {
            get {
                return ResourceManager.GetString("PointD", resourceCulture);
            }
        }
        
        public static string PointHensin {
            get {
                return ResourceManager.GetString("PointHensin", resourceCulture);
            }
        }
        
        public static string PointIndirection {
            get {
                return ResourceManager.GetString("PointIndirection", resourceCulture);
            }
        }
        
        public static string PointName {
            get {
                return ResourceManager.GetString("PointName", resourceCulture);
            }
        }
        
        public static string PointName2 {
            get {
                return ResourceManager.GetString("PointName2", resourceCulture);
            }
        }
        
        public static string PointOutOfLine {
            get {
                return ResourceManager.GetString("PointOutOfLine", resourceCulture);
            }
        }
        
        public static string PointRegist {
            get {
                return ResourceManager.GetString("PointRegist", resourceCulture);
            }
        }
        
        public static string PointSize {
            get {
                return ResourceManager.GetString("PointSize", resourceCulture);
            }
        }
        
        public static string PointSizeEL {
            get {
                return ResourceManager.GetString("PointSizeEL", resourceCulture);
            }
        }
        
        public static string PointSizeL {
            get {
                return ResourceManager.GetString("PointSizeL", resourceCulture);
            }
        }
        
        public static string PointSizeM {
            get {
                return ResourceManager.GetString("PointSizeM", resourceCulture);
            }
        }
        
        public static string PointSizeS {
            get {
                return ResourceManager.GetString("PointSizeS", resourceCulture);
            }
        }
        
        public static string PointSpacing {
            get {
                return ResourceManager.GetString("PointSpacing", resourceCulture);
            }
        }
        
        public static string PointSurvey {
            get {
                return ResourceManager.GetString("PointSurvey", resourceCulture);
            }
        }
        
        public static string Pole {
            get {
                return ResourceManager.GetString("Pole", resourceCulture);
            }
        }
        
        public static string Polygonal {
            get {
                return ResourceManager.GetString("Polygonal", resourceCulture);
            }
        }
        
        public static string PPM {
            get {
                return ResourceManager.GetString("PPM", resourceCulture);
            }
        }
        
        public static string PressOkToMoveNextEdge {
            get {
                return ResourceManager.GetString("PressOkToMoveNextEdge", resourceCulture);
            }
        }
        
        public static string Pressure {
            get {
                return ResourceManager.GetString("Pressure", resourceCulture);
            }
        }
        
        public static string Prev {
            get {
                return ResourceManager.GetString("Prev", resourceCulture);
            }
        }
        
        public static string PrevConnectionInfo {
            get {
                return ResourceManager.GetString("PrevConnectionInfo", resourceCulture);
            }
        }
        
        public static string PreviewThumbnailOfCapture {
            get {
                return ResourceManager.GetString("PreviewThumbnailOfCapture", resourceCulture);
            }
        }
        
        public static string PrevPage {
            get {
                return ResourceManager.GetString("PrevPage", resourceCulture);
            }
        }
        
        public static string PrevPoint {
            get {
                return ResourceManager.GetString("PrevPoint", resourceCulture);
            }
        }
        
        public static string Prism {
            get {
                return ResourceManager.GetString("Prism", resourceCulture);
            }
        }
        
        public static string PrismCheckMessage {
            get {
                return ResourceManager.GetString("PrismCheckMessage", resourceCulture);
            }
        }
        
        public static string PrismConstant {
            get {
                return ResourceManager.GetString("PrismConstant", resourceCulture);
            }
        }
        
        public static string PrismInfo1Message {
            get {
                return ResourceManager.GetString("PrismInfo1Message", resourceCulture);
            }
        }
        
        public static string PrismInfo2Message {
            get {
                return ResourceManager.GetString("PrismInfo2Message", resourceCulture);
            }
        }
        
        public static string PrismPersonalSetting {
            get {
                return ResourceManager.GetString("PrismPersonalSetting", resourceCulture);
            }
        }
        
        public static string PrismTarget {
            get {
                return ResourceManager.GetString("PrismTarget", resourceCulture);
            }
        }
        
        public static string PrismType {
            get {
                return ResourceManager.GetString("PrismType", resourceCulture);
            }
        }
        
        public static string Program {
            get {
                return ResourceManager.GetString("Program", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap program1 {
            get {
                object obj = ResourceManager.GetObject("program1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ProgramData {
            get {
                return ResourceManager.GetString("ProgramData", resourceCulture);
            }
        }
        
        public static string ProgramSelect {
            get {
                return ResourceManager.GetString("ProgramSelect", resourceCulture);
            }
        }
        
        public static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }
        
        public static string Protractor {
            get {
                return ResourceManager.GetString("Protractor", resourceCulture);
            }
        }
        
        public static string Protruding {
            get {
                return ResourceManager.GetString("Protruding", resourceCulture);
            }
        }
        
        public static string ProtrudingPoint {
            get {
                return ResourceManager.GetString("ProtrudingPoint", resourceCulture);
            }
        }
        
        public static string PX {
            get {
                return ResourceManager.GetString("PX", resourceCulture);
            }
        }
        
        public static string PY {
            get {
                return ResourceManager.GetString("PY", resourceCulture);
            }
        }
        
        public static string PZ {
            get {
                return ResourceManager.GetString("PZ", resourceCulture);
            }
        }
        
        public static string RadialTraverse {
            get {
                return ResourceManager.GetString("RadialTraverse", resourceCulture);
            }
        }
        
        public static string Radiation {
            get {
                return ResourceManager.GetString("Radiation", resourceCulture);
            }
        }
        
        public static string Radius {
            get {
                return ResourceManager.GetString("Radius", resourceCulture);
            }
        }
        
        public static string Radius1 {
            get {
                return ResourceManager.GetString("Radius1", resourceCulture);
            }
        }
        
        public static string RadiusEn1 {
            get {
                return ResourceManager.GetString("RadiusEn1", resourceCulture);
            }
        }
        
        public static string RadiusEn2 {
            get {
                return ResourceManager.GetString("RadiusEn2", resourceCulture);
            }
        }
        
        public static string RadiusM {
            get {
                return ResourceManager.GetString("RadiusM", resourceCulture);
            }
        }
        
        public static string Rain {
            get {
                return ResourceManager.GetString("Rain", resourceCulture);
            }
        }
        
        public static string RangeDirection {
            get {
                return ResourceManager.GetString("RangeDirection", resourceCulture);
            }
        }
        
        public static string RangeHorizontalDistance {
            get {
                return ResourceManager.GetString("RangeHorizontalDistance", resourceCulture);
            }
        }
        
        public static string RangeInArea {
            get {
                return ResourceManager.GetString("RangeInArea", resourceCulture);
            }
        }
        
        public static string RangeOver {
            get {
                return ResourceManager.GetString("RangeOver", resourceCulture);
            }
        }
        
        public static string RangeRelativeHeight {
            get {
                return ResourceManager.GetString("RangeRelativeHeight", resourceCulture);
            }
        }
        
        public static string RangeSlope {
            get {
                return ResourceManager.GetString("RangeSlope", resourceCulture);
            }
        }
        
        public static string RangeSlopeDistance {
            get {
                return ResourceManager.GetString("RangeSlopeDistance", resourceCulture);
            }
        }
        
        public static string ReadingRosenSim {
            get {
                return ResourceManager.GetString("ReadingRosenSim", resourceCulture);
            }
        }
        
        public static string Recapture {
            get {
                return ResourceManager.GetString("Recapture", resourceCulture);
            }
        }
        
        public static string Reconnecting {
            get {
                return ResourceManager.GetString("Reconnecting", resourceCulture);
            }
        }
        
        public static string Record {
            get {
                return ResourceManager.GetString("Record", resourceCulture);
            }
        }
        
        public static string RecordSetting {
            get {
                return ResourceManager.GetString("RecordSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap rect {
            get {
                object obj = ResourceManager.GetObject("rect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Rectangular {
            get {
                return ResourceManager.GetString("Rectangular", resourceCulture);
            }
        }
        
        public static string Recv {
            get {
                return ResourceManager.GetString("Recv", resourceCulture);
            }
        }
        
        public static string RefCoordData {
            get {
                return ResourceManager.GetString("RefCoordData", resourceCulture);
            }
        }
        
        public static string Reference {
            get {
                return ResourceManager.GetString("Reference", resourceCulture);
            }
        }
        
        public static string ReferencePoint {
            get {
                return ResourceManager.GetString("ReferencePoint", resourceCulture);
            }
        }
        
        public static string Regist {
            get {
                return ResourceManager.GetString("Regist", resourceCulture);
            }
        }
        
        public static string RegistCoord {
            get {
                return ResourceManager.GetString("RegistCoord", resourceCulture);
            }
        }
        
        public static string RegistCoordinate {
            get {
                return ResourceManager.GetString("RegistCoordinate", resourceCulture);
            }
        }
        
        public static string RegistCount {
            get {
                return ResourceManager.GetString("RegistCount", resourceCulture);
            }
        }
        
        public static string RegistDefaultSurveyPoint {
            get {
                return ResourceManager.GetString("RegistDefaultSurveyPoint", resourceCulture);
            }
        }
        
        public static string RegistedPoint {
            get {
                return ResourceManager.GetString("RegistedPoint", resourceCulture);
            }
        }
        
        public static string RegistInstPoint {
            get {
                return ResourceManager.GetString("RegistInstPoint", resourceCulture);
            }
        }
        
        public static string RegistInstructCoordNo {
            get {
                return ResourceManager.GetString("RegistInstructCoordNo", resourceCulture);
            }
        }
        
        public static string RegistName {
            get {
                return ResourceManager.GetString("RegistName", resourceCulture);
            }
        }
        
        public static string RegistNo {
            get {
                return ResourceManager.GetString("RegistNo", resourceCulture);
            }
        }
        
        public static string RegistObsPoint {
            get {
                return ResourceManager.GetString("RegistObsPoint", resourceCulture);
            }
        }
        
        public static string RegistPoint {
            get {
                return ResourceManager.GetString("RegistPoint", resourceCulture);
            }
        }
        
        public static string RegistStartNo {
            get {
                return ResourceManager.GetString("RegistStartNo", resourceCulture);
            }
        }
        
        public static string RegistSurveyPoint {
            get {
                return ResourceManager.GetString("RegistSurveyPoint", resourceCulture);
            }
        }
        
        public static string RegistToStakeoutPoint {
            get {
                return ResourceManager.GetString("RegistToStakeoutPoint", resourceCulture);
            }
        }
        
        public static string RegistTpCount {
            get {
                return ResourceManager.GetString("RegistTpCount", resourceCulture);
            }
        }
        
        public static string RelativeHeight {
            get {
                return ResourceManager.GetString("RelativeHeight", resourceCulture);
            }
        }
        
        public static string Release {
            get {
                return ResourceManager.GetString("Release", resourceCulture);
            }
        }
        
        public static string RemainTime {
            get {
                return ResourceManager.GetString("RemainTime", resourceCulture);
            }
        }
        
        public static string Remarks {
            get {
                return ResourceManager.GetString("Remarks", resourceCulture);
            }
        }
        
        public static string ReMeasure {
            get {
                return ResourceManager.GetString("ReMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap renzoku {
            get {
                object obj = ResourceManager.GetObject("renzoku", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RepeatInput {
            get {
                return ResourceManager.GetString("RepeatInput", resourceCulture);
            }
        }
        
        public static string Research {
            get {
                return ResourceManager.GetString("Research", resourceCulture);
            }
        }
        
        public static string Resection {
            get {
                return ResourceManager.GetString("Resection", resourceCulture);
            }
        }
        
        public static string ResectionDataShow {
            get {
                return ResourceManager.GetString("ResectionDataShow", resourceCulture);
            }
        }
        
        public static string ResetCondition {
            get {
                return ResourceManager.GetString("ResetCondition", resourceCulture);
            }
        }
        
        public static string ResetSettingAtCreateSite {
            get {
                return ResourceManager.GetString("ResetSettingAtCreateSite", resourceCulture);
            }
        }
        
        public static string RestoreScanData {
            get {
                return ResourceManager.GetString("RestoreScanData", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string Reticle {
            get {
                return ResourceManager.GetString("Reticle", resourceCulture);
            }
        }
        
        public static string Revocation {
            get {
                return ResourceManager.GetString("Revocation", resourceCulture);
            }
        }
        
        public static string rHD {
            get {
                return ResourceManager.GetString("rHD", resourceCulture);
            }
        }
        
        public static string Right {
            get {
                return ResourceManager.GetString("Right", resourceCulture);
            }
        }
        
        public static string RightSide {
            get {
                return ResourceManager.GetString("RightSide", resourceCulture);
            }
        }
        
        public static string Ring {
            get {
                return ResourceManager.GetString("Ring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap ring1 {
            get {
                object obj = ResourceManager.GetObject("ring1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RingClosureDirrerence {
            get {
                return ResourceManager.GetString("RingClosureDirrerence", resourceCulture);
            }
        }
        
        public static string RodeInfoInputText {
            get {
                return ResourceManager.GetString("RodeInfoInputText", resourceCulture);
            }
        }
        
        public static string RoundAngle {
            get {
                return ResourceManager.GetString("RoundAngle", resourceCulture);
            }
        }
        
        public static string RoundAntilogarithm {
            get {
                return ResourceManager.GetString("RoundAntilogarithm", resourceCulture);
            }
        }
        
        public static string RoundArea {
            get {
                return ResourceManager.GetString("RoundArea", resourceCulture);
            }
        }
        
        public static string RoundCoord {
            get {
                return ResourceManager.GetString("RoundCoord", resourceCulture);
            }
        }
        
        public static string RoundDistance {
            get {
                return ResourceManager.GetString("RoundDistance", resourceCulture);
            }
        }
        
        public static string RoundDoubleArea {
            get {
                return ResourceManager.GetString("RoundDoubleArea", resourceCulture);
            }
        }
        
        public static string RoundDown {
            get {
                return ResourceManager.GetString("RoundDown", resourceCulture);
            }
        }
        
        public static string RoundHeight {
            get {
                return ResourceManager.GetString("RoundHeight", resourceCulture);
            }
        }
        
        public static string RoundOff {
            get {
                return ResourceManager.GetString("RoundOff", resourceCulture);
            }
        }
        
        public static string RoundProcess {
            get {
                return ResourceManager.GetString("RoundProcess", resourceCulture);
            }
        }
        
        public static string RoundUp {
            get {
                return ResourceManager.GetString("RoundUp", resourceCulture);
            }
        }
        
        public static string RoundWidthPipeWidth {
            get {
                return ResourceManager.GetString("RoundWidthPipeWidth", resourceCulture);
            }
        }
        
        public static string rSD {
            get {
                return ResourceManager.GetString("rSD", resourceCulture);
            }
        }
        
        public static string rVD {
            get {
                return ResourceManager.GetString("rVD", resourceCulture);
            }
        }
        
        public static string rVPer {
            get {
                return ResourceManager.GetString("rVPer", resourceCulture);
            }
        }
        
        public static string SamePointList {
            get {
                return ResourceManager.GetString("SamePointList", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveFile {
            get {
                return ResourceManager.GetString("SaveFile", resourceCulture);
            }
        }
        
        public static string Saving {
            get {
                return ResourceManager.GetString("Saving", resourceCulture);
            }
        }
        
        public static string Sbm {
            get {
                return ResourceManager.GetString("Sbm", resourceCulture);
            }
        }
        
        public static string SbmInfo {
            get {
                return ResourceManager.GetString("SbmInfo", resourceCulture);
            }
        }
        
        public static string ScaleFactor {
            get {
                return ResourceManager.GetString("ScaleFactor", resourceCulture);
            }
        }
        
        public static string Scan {
            get {
                return ResourceManager.GetString("Scan", resourceCulture);
            }
        }
        
        public static string ScanConfig {
            get {
                return ResourceManager.GetString("ScanConfig", resourceCulture);
            }
        }
        
        public static string ScanDataDeleting {
            get {
                return ResourceManager.GetString("ScanDataDeleting", resourceCulture);
            }
        }
        
        public static string ScanDataDisplaySetting {
            get {
                return ResourceManager.GetString("ScanDataDisplaySetting", resourceCulture);
            }
        }
        
        public static string ScanDistance {
            get {
                return ResourceManager.GetString("ScanDistance", resourceCulture);
            }
        }
        
        public static string ScanInfo {
            get {
                return ResourceManager.GetString("ScanInfo", resourceCulture);
            }
        }
        
        public static string ScanList {
            get {
                return ResourceManager.GetString("ScanList", resourceCulture);
            }
        }
        
        public static string Scanner {
            get {
                return ResourceManager.GetString("Scanner", resourceCulture);
            }
        }
        
        public static string Scanning {
            get {
                return ResourceManager.GetString("Scanning", resourceCulture);
            }
        }
        
        public static string ScanningMenu {
            get {
                return ResourceManager.GetString("ScanningMenu", resourceCulture);
            }
        }
        
        public static string ScanPointNum {
            get {
                return ResourceManager.GetString("ScanPointNum", resourceCulture);
            }
        }
        
        public static string ScanStart {
            get {
                return ResourceManager.GetString("ScanStart", resourceCulture);
            }
        }
        
        public static string SD {
            get {
                return ResourceManager.GetString("SD", resourceCulture);
            }
        }
        
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        public static string SearchArea {
            get {
                return ResourceManager.GetString("SearchArea", resourceCulture);
            }
        }
        
        public static string SearchError {
            get {
                return ResourceManager.GetString("SearchError", resourceCulture);
            }
        }
        
        public static string Searching {
            get {
                return ResourceManager.GetString("Searching", resourceCulture);
            }
        }
        
        public static string SearchKana {
            get {
                return ResourceManager.GetString("SearchKana", resourceCulture);
            }
        }
        
        public static string SearchObservationPoint {
            get {
                return ResourceManager.GetString("SearchObservationPoint", resourceCulture);
            }
        }
        
        public static string SearchSetting {
            get {
                return ResourceManager.GetString("SearchSetting", resourceCulture);
            }
        }
        
        public static string SearchSurveyData {
            get {
                return ResourceManager.GetString("SearchSurveyData", resourceCulture);
            }
        }
        
        public static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        public static string SecondGrade {
            get {
                return ResourceManager.GetString("SecondGrade", resourceCulture);
            }
        }
        
        public static string SecondPoint {
            get {
                return ResourceManager.GetString("SecondPoint", resourceCulture);
            }
        }
        
        public static string SecondPointName {
            get {
                return ResourceManager.GetString("SecondPointName", resourceCulture);
            }
        }
        
        public static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        public static string SeeBacksightAndRec {
            get {
                return ResourceManager.GetString("SeeBacksightAndRec", resourceCulture);
            }
        }
        
        public static string SeeCalcHyokoAndRec {
            get {
                return ResourceManager.GetString("SeeCalcHyokoAndRec", resourceCulture);
            }
        }
        
        public static string SeeKnownHyokoAndRec {
            get {
                return ResourceManager.GetString("SeeKnownHyokoAndRec", resourceCulture);
            }
        }
        
        public static string SeeKnownPointAndRec {
            get {
                return ResourceManager.GetString("SeeKnownPointAndRec", resourceCulture);
            }
        }
        
        public static string SeeObsPointAndRec {
            get {
                return ResourceManager.GetString("SeeObsPointAndRec", resourceCulture);
            }
        }
        
        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        public static string SelectAttribute {
            get {
                return ResourceManager.GetString("SelectAttribute", resourceCulture);
            }
        }
        
        public static string SelectCalcInstPoint {
            get {
                return ResourceManager.GetString("SelectCalcInstPoint", resourceCulture);
            }
        }
        
        public static string SelectChangePoint {
            get {
                return ResourceManager.GetString("SelectChangePoint", resourceCulture);
            }
        }
        
        public static string SelectError {
            get {
                return ResourceManager.GetString("SelectError", resourceCulture);
            }
        }
        
        public static string SelectFolder {
            get {
                return ResourceManager.GetString("SelectFolder", resourceCulture);
            }
        }
        
        public static string SelectMeasurePoint {
            get {
                return ResourceManager.GetString("SelectMeasurePoint", resourceCulture);
            }
        }
        
        public static string SelectObserveType {
            get {
                return ResourceManager.GetString("SelectObserveType", resourceCulture);
            }
        }
        
        public static string SelectPart {
            get {
                return ResourceManager.GetString("SelectPart", resourceCulture);
            }
        }
        
        public static string SelectSaveFolder {
            get {
                return ResourceManager.GetString("SelectSaveFolder", resourceCulture);
            }
        }
        
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        
        public static string SendData {
            get {
                return ResourceManager.GetString("SendData", resourceCulture);
            }
        }
        
        public static string Sending {
            get {
                return ResourceManager.GetString("Sending", resourceCulture);
            }
        }
        
        public static string SendJOdanData {
            get {
                return ResourceManager.GetString("SendJOdanData", resourceCulture);
            }
        }
        
        public static string SendPlaneData {
            get {
                return ResourceManager.GetString("SendPlaneData", resourceCulture);
            }
        }
        
        public static string Seq {
            get {
                return ResourceManager.GetString("Seq", resourceCulture);
            }
        }
        
        public static string Serial {
            get {
                return ResourceManager.GetString("Serial", resourceCulture);
            }
        }
        
        public static string SerialCode {
            get {
                return ResourceManager.GetString("SerialCode", resourceCulture);
            }
        }
        
        public static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        public static string Set {
            get {
                return ResourceManager.GetString("Set", resourceCulture);
            }
        }
        
        public static string SetbetweenDiff {
            get {
                return ResourceManager.GetString("SetbetweenDiff", resourceCulture);
            }
        }
        
        public static string SetDiff {
            get {
                return ResourceManager.GetString("SetDiff", resourceCulture);
            }
        }
        
        public static string SetHorizontalAngle {
            get {
                return ResourceManager.GetString("SetHorizontalAngle", resourceCulture);
            }
        }
        
        public static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        public static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        public static string SetupDataShow {
            get {
                return ResourceManager.GetString("SetupDataShow", resourceCulture);
            }
        }
        
        public static string SetupMethod {
            get {
                return ResourceManager.GetString("SetupMethod", resourceCulture);
            }
        }
        
        public static string SetupPoint {
            get {
                return ResourceManager.GetString("SetupPoint", resourceCulture);
            }
        }
        
        public static string SetupPointName {
            get {
                return ResourceManager.GetString("SetupPointName", resourceCulture);
            }
        }
        
        public static string Sharpness {
            get {
                return ResourceManager.GetString("Sharpness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap shindashi1 {
            get {
                object obj = ResourceManager.GetObject("shindashi1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap shindashi11 {
            get {
                object obj = ResourceManager.GetObject("shindashi11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap shindashi2 {
            get {
                object obj = ResourceManager.GetObject("shindashi2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap shindashi21 {
            get {
                object obj = ResourceManager.GetObject("shindashi21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap shindashi22 {
            get {
                object obj = ResourceManager.GetObject("shindashi22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Cerca una risorsa di tipo Bitmap localizzata.
        /// </summary>
        public static System.Drawing.Bitmap shindashi23 {
            get {
                object obj = ResourceManager.GetObject("shindashi23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ShindashiKansoku {
            get {
                return ResourceManager.GetString("ShindashiKansoku", resourceCulture);
            }
        }
        
        public static string Shot {
            get {
                return ResourceManager.GetString("Shot", resourceCulture);
            }
        }
        
        public static string ShowEmptyCoord {
            get {
                return ResourceManager.GetString("ShowEmptyCoord", resourceCulture);
            }
        }
        
        public static string ShowOverallView {
            get {
                return ResourceManager.GetString("ShowOverallView", resourceCulture);
            }
        }
        
        public static string ShowVersion {
            get {
                return ResourceManager.GetString("ShowVersion", resourceCulture);
            }
        }
        
        public static string SideLengthA {
            get {
                return ResourceManager.GetString("SideLengthA", resourceCulture);
            }
        }
        
        public static string SideLengthB {
            get {
                return ResourceManager.GetString("SideLengthB", resourceCulture);
            }
        }
        
        public static string SideLengthC {
            get {
                return ResourceManager.GetString("SideLengthC", resourceCulture);
            }
        }
        
        public static string Sighting {
            get {
                return ResourceManager.GetString("Sighting", resourceCulture);
            }
        }
        
        public static string SingleDistance {
            get {
                return ResourceManager.GetString("SingleDistance", resourceCulture);
            }
        }
        
        public static string SiteBackup {
            get {
                return ResourceManager.GetString("SiteBackup", resourceCulture);
            }
        }
        
        public static string SiteCear {
            get {
                return ResourceManager.GetString("SiteCear", resourceCulture);
            }
        }
        
        public static string SiteCopy {
            get {
                return ResourceManager.GetString("SiteCopy", resourceCulture);
            }
        }
    }
}
