namespace ProjectSally.Properties {
    using System;
    
    
    public partial class Resources {
        
        public static string DescriptionSelectBackAngle {
            get {
                return ResourceManager.GetString("DescriptionSelectBackAngle", resourceCulture);
            }
        }
        
        public static string DescriptionSokRec1 {
            get {
                return ResourceManager.GetString("DescriptionSokRec1", resourceCulture);
            }
        }
        
        public static string DescriptionSokRec2 {
            get {
                return ResourceManager.GetString("DescriptionSokRec2", resourceCulture);
            }
        }
        
        public static string DeselectAll {
            get {
                return ResourceManager.GetString("DeselectAll", resourceCulture);
            }
        }
        
        public static string Desktop {
            get {
                return ResourceManager.GetString("Desktop", resourceCulture);
            }
        }
        
        public static string DestReferencePoint {
            get {
                return ResourceManager.GetString("DestReferencePoint", resourceCulture);
            }
        }
        
        public static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        public static string DetailInfo {
            get {
                return ResourceManager.GetString("DetailInfo", resourceCulture);
            }
        }
        
        public static string Diff {
            get {
                return ResourceManager.GetString("Diff", resourceCulture);
            }
        }
        
        public static string DiffConst {
            get {
                return ResourceManager.GetString("DiffConst", resourceCulture);
            }
        }
        
        public static string DiffConstant {
            get {
                return ResourceManager.GetString("DiffConstant", resourceCulture);
            }
        }
        
        public static string DiffDistance {
            get {
                return ResourceManager.GetString("DiffDistance", resourceCulture);
            }
        }
        
        public static string DiffDistanceBetweenPoints {
            get {
                return ResourceManager.GetString("DiffDistanceBetweenPoints", resourceCulture);
            }
        }
        
        public static string DiffMeasure {
            get {
                return ResourceManager.GetString("DiffMeasure", resourceCulture);
            }
        }
        
        public static string Digit {
            get {
                return ResourceManager.GetString("Digit", resourceCulture);
            }
        }
        
        public static string DiifDoubleAngle {
            get {
                return ResourceManager.GetString("DiifDoubleAngle", resourceCulture);
            }
        }
        
        public static string DirectionAngle {
            get {
                return ResourceManager.GetString("DirectionAngle", resourceCulture);
            }
        }
        
        public static string DirectionDataShow {
            get {
                return ResourceManager.GetString("DirectionDataShow", resourceCulture);
            }
        }
        
        public static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        public static string Disconnecting {
            get {
                return ResourceManager.GetString("Disconnecting", resourceCulture);
            }
        }
        
        public static string Distance {
            get {
                return ResourceManager.GetString("Distance", resourceCulture);
            }
        }
        
        public static string DistanceBetweenCoords {
            get {
                return ResourceManager.GetString("DistanceBetweenCoords", resourceCulture);
            }
        }
        
        public static string DistanceBetweenObservationPoints {
            get {
                return ResourceManager.GetString("DistanceBetweenObservationPoints", resourceCulture);
            }
        }
        
        public static string DistanceBetweenPoints {
            get {
                return ResourceManager.GetString("DistanceBetweenPoints", resourceCulture);
            }
        }
        
        public static string DistanceCorrectionSetting {
            get {
                return ResourceManager.GetString("DistanceCorrectionSetting", resourceCulture);
            }
        }
        
        public static string DistanceError {
            get {
                return ResourceManager.GetString("DistanceError", resourceCulture);
            }
        }
        
        public static string DistanceNum {
            get {
                return ResourceManager.GetString("DistanceNum", resourceCulture);
            }
        }
        
        public static string DistanceSearch {
            get {
                return ResourceManager.GetString("DistanceSearch", resourceCulture);
            }
        }
        
        public static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }
        
        public static string Dome {
            get {
                return ResourceManager.GetString("Dome", resourceCulture);
            }
        }
        
        public static string DoNotSelectRemeasure {
            get {
                return ResourceManager.GetString("DoNotSelectRemeasure", resourceCulture);
            }
        }
        
        public static string DoubleArea {
            get {
                return ResourceManager.GetString("DoubleArea", resourceCulture);
            }
        }
        
        public static string DPoint {
            get {
                return ResourceManager.GetString("DPoint", resourceCulture);
            }
        }
        
        public static string DrawAllRegistCoord {
            get {
                return ResourceManager.GetString("DrawAllRegistCoord", resourceCulture);
            }
        }
        
        public static string DrawCenterNo {
            get {
                return ResourceManager.GetString("DrawCenterNo", resourceCulture);
            }
        }
        
        public static string DrawingSetting {
            get {
                return ResourceManager.GetString("DrawingSetting", resourceCulture);
            }
        }
        
        public static string DrawInstructionCoord {
            get {
                return ResourceManager.GetString("DrawInstructionCoord", resourceCulture);
            }
        }
        
        public static string DrawInstructionCoordCenter {
            get {
                return ResourceManager.GetString("DrawInstructionCoordCenter", resourceCulture);
            }
        }
        
        public static string DrawSetting {
            get {
                return ResourceManager.GetString("DrawSetting", resourceCulture);
            }
        }
        
        public static string DrawStartNo {
            get {
                return ResourceManager.GetString("DrawStartNo", resourceCulture);
            }
        }
        
        public static string DuplicateImportAPA {
            get {
                return ResourceManager.GetString("DuplicateImportAPA", resourceCulture);
            }
        }
        
        public static string DuplicateImportSIMA {
            get {
                return ResourceManager.GetString("DuplicateImportSIMA", resourceCulture);
            }
        }
        
        public static string DV {
            get {
                return ResourceManager.GetString("DV", resourceCulture);
            }
        }
        
        public static string Ebm {
            get {
                return ResourceManager.GetString("Ebm", resourceCulture);
            }
        }
        
        public static string EbmHeight {
            get {
                return ResourceManager.GetString("EbmHeight", resourceCulture);
            }
        }
        
        public static string EbmInfo {
            get {
                return ResourceManager.GetString("EbmInfo", resourceCulture);
            }
        }
        
        public static string EdgeCount {
            get {
                return ResourceManager.GetString("EdgeCount", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string EditScanData {
            get {
                return ResourceManager.GetString("EditScanData", resourceCulture);
            }
        }
        
        public static string Elevation {
            get {
                return ResourceManager.GetString("Elevation", resourceCulture);
            }
        }
        
        public static string Emission {
            get {
                return ResourceManager.GetString("Emission", resourceCulture);
            }
        }
        
        public static string En1 {
            get {
                return ResourceManager.GetString("En1", resourceCulture);
            }
        }
        
        public static string En2 {
            get {
                return ResourceManager.GetString("En2", resourceCulture);
            }
        }
        
        public static string End {
            get {
                return ResourceManager.GetString("End", resourceCulture);
            }
        }
        
        public static string EndCoordTransform {
            get {
                return ResourceManager.GetString("EndCoordTransform", resourceCulture);
            }
        }
        
        public static string Ending {
            get {
                return ResourceManager.GetString("Ending", resourceCulture);
            }
        }
        
        public static string EndNo {
            get {
                return ResourceManager.GetString("EndNo", resourceCulture);
            }
        }
        
        public static string EndOfConversion {
            get {
                return ResourceManager.GetString("EndOfConversion", resourceCulture);
            }
        }
        
        public static string EndPairwise {
            get {
                return ResourceManager.GetString("EndPairwise", resourceCulture);
            }
        }
        
        public static string EndPoint {
            get {
                return ResourceManager.GetString("EndPoint", resourceCulture);
            }
        }
        
        public static string EndRecv {
            get {
                return ResourceManager.GetString("EndRecv", resourceCulture);
            }
        }
        
        public static string EndSend {
            get {
                return ResourceManager.GetString("EndSend", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string EnkakuSokkouSokutei {
            get {
                return ResourceManager.GetString("EnkakuSokkouSokutei", resourceCulture);
            }
        }
        
        public static string EnkakuSokTitle {
            get {
                return ResourceManager.GetString("EnkakuSokTitle", resourceCulture);
            }
        }
        
        public static string Enter {
            get {
                return ResourceManager.GetString("Enter", resourceCulture);
            }
        }
        
        public static string EnvironmentSetting {
            get {
                return ResourceManager.GetString("EnvironmentSetting", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorTsuikaiAutoAbort {
            get {
                return ResourceManager.GetString("ErrorTsuikaiAutoAbort", resourceCulture);
            }
        }
        
        public static string ErrorTsuikaiAutoMeasure {
            get {
                return ResourceManager.GetString("ErrorTsuikaiAutoMeasure", resourceCulture);
            }
        }
        
        public static string ErrorTsuikaiAutoPrism {
            get {
                return ResourceManager.GetString("ErrorTsuikaiAutoPrism", resourceCulture);
            }
        }
        
        public static string ErrorTsuikaiLinkDown {
            get {
                return ResourceManager.GetString("ErrorTsuikaiLinkDown", resourceCulture);
            }
        }
        
        public static string EstimatedPanoramaCount {
            get {
                return ResourceManager.GetString("EstimatedPanoramaCount", resourceCulture);
            }
        }
        
        public static string EstimatedScanCount {
            get {
                return ResourceManager.GetString("EstimatedScanCount", resourceCulture);
            }
        }
        
        public static string EstimatedTime {
            get {
                return ResourceManager.GetString("EstimatedTime", resourceCulture);
            }
        }
        
        public static string ExistCoord {
            get {
                return ResourceManager.GetString("ExistCoord", resourceCulture);
            }
        }
        
        public static string ExpansionFactor {
            get {
                return ResourceManager.GetString("ExpansionFactor", resourceCulture);
            }
        }
        
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        public static string Exporting {
            get {
                return ResourceManager.GetString("Exporting", resourceCulture);
            }
        }
        
        public static string ExternalDevice {
            get {
                return ResourceManager.GetString("ExternalDevice", resourceCulture);
            }
        }
        
        public static string ExtraLarge {
            get {
                return ResourceManager.GetString("ExtraLarge", resourceCulture);
            }
        }
        
        public static string Face {
            get {
                return ResourceManager.GetString("Face", resourceCulture);
            }
        }
        
        public static string Face0 {
            get {
                return ResourceManager.GetString("Face0", resourceCulture);
            }
        }
        
        public static string FaceHorizontalOnly {
            get {
                return ResourceManager.GetString("FaceHorizontalOnly", resourceCulture);
            }
        }
        
        public static string FaceVerticalOnly {
            get {
                return ResourceManager.GetString("FaceVerticalOnly", resourceCulture);
            }
        }
        
        public static string FaildBackupAccess {
            get {
                return ResourceManager.GetString("FaildBackupAccess", resourceCulture);
            }
        }
        
        public static string FaildRollBackSite {
            get {
                return ResourceManager.GetString("FaildRollBackSite", resourceCulture);
            }
        }
        
        public static string FailedExportScanData {
            get {
                return ResourceManager.GetString("FailedExportScanData", resourceCulture);
            }
        }
        
        public static string FeatureDescription {
            get {
                return ResourceManager.GetString("FeatureDescription", resourceCulture);
            }
        }
        
        public static string FieldBook {
            get {
                return ResourceManager.GetString("FieldBook", resourceCulture);
            }
        }
        
        public static string FieldBookDelete {
            get {
                return ResourceManager.GetString("FieldBookDelete", resourceCulture);
            }
        }
        
        public static string FieldBookDeleting {
            get {
                return ResourceManager.GetString("FieldBookDeleting", resourceCulture);
            }
        }
        
        public static string FieldBookInit {
            get {
                return ResourceManager.GetString("FieldBookInit", resourceCulture);
            }
        }
        
        public static string FieldBookInput {
            get {
                return ResourceManager.GetString("FieldBookInput", resourceCulture);
            }
        }
        
        public static string FieldBookList {
            get {
                return ResourceManager.GetString("FieldBookList", resourceCulture);
            }
        }
        
        public static string FieldBookManage {
            get {
                return ResourceManager.GetString("FieldBookManage", resourceCulture);
            }
        }
        
        public static string FieldBookMove {
            get {
                return ResourceManager.GetString("FieldBookMove", resourceCulture);
            }
        }
        
        public static string FileAll {
            get {
                return ResourceManager.GetString("FileAll", resourceCulture);
            }
        }
        
        public static string FileAPA {
            get {
                return ResourceManager.GetString("FileAPA", resourceCulture);
            }
        }
        
        public static string FileCoordCollect {
            get {
                return ResourceManager.GetString("FileCoordCollect", resourceCulture);
            }
        }
        
        public static string FiledBookMove {
            get {
                return ResourceManager.GetString("FiledBookMove", resourceCulture);
            }
        }
        
        public static string FileJudanKansokuData {
            get {
                return ResourceManager.GetString("FileJudanKansokuData", resourceCulture);
            }
        }
        
        public static string FileJudanKessenData {
            get {
                return ResourceManager.GetString("FileJudanKessenData", resourceCulture);
            }
        }
        
        public static string FileKyokai {
            get {
                return ResourceManager.GetString("FileKyokai", resourceCulture);
            }
        }
        
        public static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        public static string FileOdanKansokuData {
            get {
                return ResourceManager.GetString("FileOdanKansokuData", resourceCulture);
            }
        }
        
        public static string FileOdanKessen {
            get {
                return ResourceManager.GetString("FileOdanKessen", resourceCulture);
            }
        }
        
        public static string FileOdanKessenData {
            get {
                return ResourceManager.GetString("FileOdanKessenData", resourceCulture);
            }
        }
        
        public static string FileOdanSurvey {
            get {
                return ResourceManager.GetString("FileOdanSurvey", resourceCulture);
            }
        }
        
        public static string FilePlaneData {
            get {
                return ResourceManager.GetString("FilePlaneData", resourceCulture);
            }
        }
        
        public static string FileSIMA {
            get {
                return ResourceManager.GetString("FileSIMA", resourceCulture);
            }
        }
        
        public static string FileStakeoutKansoku {
            get {
                return ResourceManager.GetString("FileStakeoutKansoku", resourceCulture);
            }
        }
        
        public static string FileStakeoutKekka {
            get {
                return ResourceManager.GetString("FileStakeoutKekka", resourceCulture);
            }
        }
        
        public static string FileTXT {
            get {
                return ResourceManager.GetString("FileTXT", resourceCulture);
            }
        }
        
        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        public static string Fine {
            get {
                return ResourceManager.GetString("Fine", resourceCulture);
            }
        }
        
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        public static string FinishPoint {
            get {
                return ResourceManager.GetString("FinishPoint", resourceCulture);
            }
        }
        
        public static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }
        
        public static string FirstPoint {
            get {
                return ResourceManager.GetString("FirstPoint", resourceCulture);
            }
        }
        
        public static string FirstPointName {
            get {
                return ResourceManager.GetString("FirstPointName", resourceCulture);
            }
        }
        
        public static string FisrtGrade {
            get {
                return ResourceManager.GetString("FisrtGrade", resourceCulture);
            }
        }
        
        public static string FiveSecond {
            get {
                return ResourceManager.GetString("FiveSecond", resourceCulture);
            }
        }
        
        public static string FixBacksightPoint {
            get {
                return ResourceManager.GetString("FixBacksightPoint", resourceCulture);
            }
        }
        
        public static string FixedValue {
            get {
                return ResourceManager.GetString("FixedValue", resourceCulture);
            }
        }
        
        public static string FixExposure {
            get {
                return ResourceManager.GetString("FixExposure", resourceCulture);
            }
        }
        
        public static string FixInstrumentPoint {
            get {
                return ResourceManager.GetString("FixInstrumentPoint", resourceCulture);
            }
        }
        
        public static string Flatland {
            get {
                return ResourceManager.GetString("Flatland", resourceCulture);
            }
        }
        
        public static string Floating {
            get {
                return ResourceManager.GetString("Floating", resourceCulture);
            }
        }
        
        public static string FloatingProcess {
            get {
                return ResourceManager.GetString("FloatingProcess", resourceCulture);
            }
        }
        
        public static string Focus {
            get {
                return ResourceManager.GetString("Focus", resourceCulture);
            }
        }
        
        public static string Fog {
            get {
                return ResourceManager.GetString("Fog", resourceCulture);
            }
        }
        
        public static string FolderList {
            get {
                return ResourceManager.GetString("FolderList", resourceCulture);
            }
        }
        
        public static string FollowTime0 {
            get {
                return ResourceManager.GetString("FollowTime0", resourceCulture);
            }
        }
        
        public static string FollowTime1 {
            get {
                return ResourceManager.GetString("FollowTime1", resourceCulture);
            }
        }
        
        public static string FollowTime2 {
            get {
                return ResourceManager.GetString("FollowTime2", resourceCulture);
            }
        }
        
        public static string FollowTime3 {
            get {
                return ResourceManager.GetString("FollowTime3", resourceCulture);
            }
        }
        
        public static string ForesightHeight {
            get {
                return ResourceManager.GetString("ForesightHeight", resourceCulture);
            }
        }
        
        public static string Format {
            get {
                return ResourceManager.GetString("Format", resourceCulture);
            }
        }
        
        public static string FoundedDevice {
            get {
                return ResourceManager.GetString("FoundedDevice", resourceCulture);
            }
        }
        
        public static string FourthGrade {
            get {
                return ResourceManager.GetString("FourthGrade", resourceCulture);
            }
        }
        
        public static string FrameReverse {
            get {
                return ResourceManager.GetString("FrameReverse", resourceCulture);
            }
        }
        
        public static string FreeScanning {
            get {
                return ResourceManager.GetString("FreeScanning", resourceCulture);
            }
        }
        
        public static string FromRosenSima {
            get {
                return ResourceManager.GetString("FromRosenSima", resourceCulture);
            }
        }
        
        public static string FrrePart {
            get {
                return ResourceManager.GetString("FrrePart", resourceCulture);
            }
        }
        
        public static string Fukuro {
            get {
                return ResourceManager.GetString("Fukuro", resourceCulture);
            }
        }
        
        public static string FukuroSurvey {
            get {
                return ResourceManager.GetString("FukuroSurvey", resourceCulture);
            }
        }
        
        public static string Gale {
            get {
                return ResourceManager.GetString("Gale", resourceCulture);
            }
        }
        
        public static string Gentle {
            get {
                return ResourceManager.GetString("Gentle", resourceCulture);
            }
        }
        
        public static string Get {
            get {
                return ResourceManager.GetString("Get", resourceCulture);
            }
        }
        
        public static string GetInstrument {
            get {
                return ResourceManager.GetString("GetInstrument", resourceCulture);
            }
        }
        
        public static string GetLastStationInfo {
            get {
                return ResourceManager.GetString("GetLastStationInfo", resourceCulture);
            }
        }
        
        public static string GetPressure {
            get {
                return ResourceManager.GetString("GetPressure", resourceCulture);
            }
        }
        
        public static string GraphicsDivision {
            get {
                return ResourceManager.GetString("GraphicsDivision", resourceCulture);
            }
        }
        
        public static string GridDataShow {
            get {
                return ResourceManager.GetString("GridDataShow", resourceCulture);
            }
        }
        
        public static string Ground {
            get {
                return ResourceManager.GetString("Ground", resourceCulture);
            }
        }
        
        public static string GroundHeight {
            get {
                return ResourceManager.GetString("GroundHeight", resourceCulture);
            }
        }
        
        public static string HA {
            get {
                return ResourceManager.GetString("HA", resourceCulture);
            }
        }
        
        public static string Half {
            get {
                return ResourceManager.GetString("Half", resourceCulture);
            }
        }
        
        public static string HD {
            get {
                return ResourceManager.GetString("HD", resourceCulture);
            }
        }
        
        public static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        public static string HeightSurvey {
            get {
                return ResourceManager.GetString("HeightSurvey", resourceCulture);
            }
        }
        
        public static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        public static string HenA {
            get {
                return ResourceManager.GetString("HenA", resourceCulture);
            }
        }
        
        public static string HenALength {
            get {
                return ResourceManager.GetString("HenALength", resourceCulture);
            }
        }
        
        public static string HenB {
            get {
                return ResourceManager.GetString("HenB", resourceCulture);
            }
        }
        
        public static string HenBLength {
            get {
                return ResourceManager.GetString("HenBLength", resourceCulture);
            }
        }
        
        public static string HenC {
            get {
                return ResourceManager.GetString("HenC", resourceCulture);
            }
        }
        
        public static string HenCLength {
            get {
                return ResourceManager.GetString("HenCLength", resourceCulture);
            }
        }
        
        public static string HideSurveyResult {
            get {
                return ResourceManager.GetString("HideSurveyResult", resourceCulture);
            }
        }
        
        public static string HL {
            get {
                return ResourceManager.GetString("HL", resourceCulture);
            }
        }
        
        public static string Hold {
            get {
                return ResourceManager.GetString("Hold", resourceCulture);
            }
        }
        
        public static string HoldHorizontalAngle {
            get {
                return ResourceManager.GetString("HoldHorizontalAngle", resourceCulture);
            }
        }
        
        public static string HorizontalAngle {
            get {
                return ResourceManager.GetString("HorizontalAngle", resourceCulture);
            }
        }
        
        public static string HorizontalArea {
            get {
                return ResourceManager.GetString("HorizontalArea", resourceCulture);
            }
        }
        
        public static string HorizontalDistance {
            get {
                return ResourceManager.GetString("HorizontalDistance", resourceCulture);
            }
        }
        
        public static string HorizontalError {
            get {
                return ResourceManager.GetString("HorizontalError", resourceCulture);
            }
        }
        
        public static string HorizontalMovement {
            get {
                return ResourceManager.GetString("HorizontalMovement", resourceCulture);
            }
        }
        
        public static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap housha {
            get {
                object obj = ResourceManager.GetObject("housha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Img_Application {
            get {
                object obj = ResourceManager.GetObject("Img_Application", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Img_Cube {
            get {
                object obj = ResourceManager.GetObject("Img_Cube", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Img_Sally {
            get {
                object obj = ResourceManager.GetObject("Img_Sally", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Img_SallySide {
            get {
                object obj = ResourceManager.GetObject("Img_SallySide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Img_Brimeto2 {
            get {
                object obj = ResourceManager.GetObject("Img_Brimeto2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ImportCanceled {
            get {
                return ResourceManager.GetString("ImportCanceled", resourceCulture);
            }
        }
        
        public static string Incident {
            get {
                return ResourceManager.GetString("Incident", resourceCulture);
            }
        }
        
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        public static string InformationCaptureImage {
            get {
                return ResourceManager.GetString("InformationCaptureImage", resourceCulture);
            }
        }
        
        public static string Initializing {
            get {
                return ResourceManager.GetString("Initializing", resourceCulture);
            }
        }
        
        public static string InitialValue {
            get {
                return ResourceManager.GetString("InitialValue", resourceCulture);
            }
        }
        
        public static string InputCondition {
            get {
                return ResourceManager.GetString("InputCondition", resourceCulture);
            }
        }
        
        public static string InputError {
            get {
                return ResourceManager.GetString("InputError", resourceCulture);
            }
        }
        
        public static string InputInstrumentHeightAndNext {
            get {
                return ResourceManager.GetString("InputInstrumentHeightAndNext", resourceCulture);
            }
        }
        
        public static string InputMethod {
            get {
                return ResourceManager.GetString("InputMethod", resourceCulture);
            }
        }
        
        public static string InputMovementDistanceFromPointA {
            get {
                return ResourceManager.GetString("InputMovementDistanceFromPointA", resourceCulture);
            }
        }
        
        public static string InputName {
            get {
                return ResourceManager.GetString("InputName", resourceCulture);
            }
        }
        
        public static string InputNo {
            get {
                return ResourceManager.GetString("InputNo", resourceCulture);
            }
        }
        
        public static string InputRoadInfo {
            get {
                return ResourceManager.GetString("InputRoadInfo", resourceCulture);
            }
        }
        
        public static string InputSource {
            get {
                return ResourceManager.GetString("InputSource", resourceCulture);
            }
        }
        
        public static string InputZValue {
            get {
                return ResourceManager.GetString("InputZValue", resourceCulture);
            }
        }
        
        public static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        public static string InstPointName {
            get {
                return ResourceManager.GetString("InstPointName", resourceCulture);
            }
        }
        
        public static string InstPointNo {
            get {
                return ResourceManager.GetString("InstPointNo", resourceCulture);
            }
        }
        
        public static string InstPointSearch {
            get {
                return ResourceManager.GetString("InstPointSearch", resourceCulture);
            }
        }
        
        public static string InstructionAngleDistance {
            get {
                return ResourceManager.GetString("InstructionAngleDistance", resourceCulture);
            }
        }
        
        public static string InstructionCollimationNo {
            get {
                return ResourceManager.GetString("InstructionCollimationNo", resourceCulture);
            }
        }
        
        public static string InstructionCoord {
            get {
                return ResourceManager.GetString("InstructionCoord", resourceCulture);
            }
        }
        
        public static string InstructionCoordNo {
            get {
                return ResourceManager.GetString("InstructionCoordNo", resourceCulture);
            }
        }
        
        public static string InstructionDirection {
            get {
                return ResourceManager.GetString("InstructionDirection", resourceCulture);
            }
        }
        
        public static string InstrumentAngle {
            get {
                return ResourceManager.GetString("InstrumentAngle", resourceCulture);
            }
        }
        
        public static string InstrumentHeight {
            get {
                return ResourceManager.GetString("InstrumentHeight", resourceCulture);
            }
        }
        
        public static string InstrumentName {
            get {
                return ResourceManager.GetString("InstrumentName", resourceCulture);
            }
        }
        
        public static string InstrumentPoint {
            get {
                return ResourceManager.GetString("InstrumentPoint", resourceCulture);
            }
        }
        
        public static string InstrumentPointNo {
            get {
                return ResourceManager.GetString("InstrumentPointNo", resourceCulture);
            }
        }
        
        public static string InstrumentSetting {
            get {
                return ResourceManager.GetString("InstrumentSetting", resourceCulture);
            }
        }
        
        public static string InterruptPoint {
            get {
                return ResourceManager.GetString("InterruptPoint", resourceCulture);
            }
        }
        
        public static string IntersectionCalc {
            get {
                return ResourceManager.GetString("IntersectionCalc", resourceCulture);
            }
        }
        
        public static string IntersectionCalc4Point {
            get {
                return ResourceManager.GetString("IntersectionCalc4Point", resourceCulture);
            }
        }
        
        public static string IntersectionDistance {
            get {
                return ResourceManager.GetString("IntersectionDistance", resourceCulture);
            }
        }
        
        public static string IntersectionName {
            get {
                return ResourceManager.GetString("IntersectionName", resourceCulture);
            }
        }
        
        public static string IntersectionNo {
            get {
                return ResourceManager.GetString("IntersectionNo", resourceCulture);
            }
        }
        
        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        public static string JknChangeSound {
            get {
                return ResourceManager.GetString("JknChangeSound", resourceCulture);
            }
        }
        
        public static string JknChangeTracking {
            get {
                return ResourceManager.GetString("JknChangeTracking", resourceCulture);
            }
        }
        
        public static string JknMeasureOnce {
            get {
                return ResourceManager.GetString("JknMeasureOnce", resourceCulture);
            }
        }
        
        public static string JknTrackingCentimeters {
            get {
                return ResourceManager.GetString("JknTrackingCentimeters", resourceCulture);
            }
        }
        
        public static string JOdanSetting {
            get {
                return ResourceManager.GetString("JOdanSetting", resourceCulture);
            }
        }
        
        public static string JointTraverse {
            get {
                return ResourceManager.GetString("JointTraverse", resourceCulture);
            }
        }
        
        public static string JoinType {
            get {
                return ResourceManager.GetString("JoinType", resourceCulture);
            }
        }
        
        public static string JudanClosureOfPointToPoint {
            get {
                return ResourceManager.GetString("JudanClosureOfPointToPoint", resourceCulture);
            }
        }
        
        public static string JudanErrorOfTolerance {
            get {
                return ResourceManager.GetString("JudanErrorOfTolerance", resourceCulture);
            }
        }
        
        public static string JudanName {
            get {
                return ResourceManager.GetString("JudanName", resourceCulture);
            }
        }
        
        public static string JudanSurvey {
            get {
                return ResourceManager.GetString("JudanSurvey", resourceCulture);
            }
        }
        
        public static string Judgement {
            get {
                return ResourceManager.GetString("Judgement", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap kadodashi1 {
            get {
                object obj = ResourceManager.GetObject("kadodashi1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap kadodashi11 {
            get {
                object obj = ResourceManager.GetObject("kadodashi11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap kadodashi2 {
            get {
                object obj = ResourceManager.GetObject("kadodashi2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap kadodashi21 {
            get {
                object obj = ResourceManager.GetObject("kadodashi21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap kadodashi22 {
            get {
                object obj = ResourceManager.GetObject("kadodashi22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string KadodashiKansoku {
            get {
                return ResourceManager.GetString("KadodashiKansoku", resourceCulture);
            }
        }
        
        public static string Kentei {
            get {
                return ResourceManager.GetString("Kentei", resourceCulture);
            }
        }
        
        public static string Kentei_Kentei1 {
            get {
                return ResourceManager.GetString("Kentei_Kentei1", resourceCulture);
            }
        }
        
        public static string Kentei_Kentei2 {
            get {
                return ResourceManager.GetString("Kentei_Kentei2", resourceCulture);
            }
        }
        
        public static string Kentei_Kentei3 {
            get {
                return ResourceManager.GetString("Kentei_Kentei3", resourceCulture);
            }
        }
        
        public static string KenteiMenu {
            get {
                return ResourceManager.GetString("KenteiMenu", resourceCulture);
            }
        }
        
        public static string KenteiMenu1 {
            get {
                return ResourceManager.GetString("KenteiMenu1", resourceCulture);
            }
        }
        
        public static string KenteiMenu2 {
            get {
                return ResourceManager.GetString("KenteiMenu2", resourceCulture);
            }
        }
        
        public static string Kisen {
            get {
                return ResourceManager.GetString("Kisen", resourceCulture);
            }
        }
    }
}
