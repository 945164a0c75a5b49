namespace ProjectSally.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    public partial class Resources {
        
        public static string CalcAdditionalDistance{
            get {
                return ResourceManager.GetString("CalcAdditionalDistance", resourceCulture);
            }
        }

        public static string CalcCondition {
            get {
                return ResourceManager.GetString("CalcCondition", resourceCulture);
            }
        }
        
        public static string CalcCurvature {
            get {
                return ResourceManager.GetString("CalcCurvature", resourceCulture);
            }
        }
        
        public static string CalcData {
            get {
                return ResourceManager.GetString("CalcData", resourceCulture);
            }
        }
       
        public static string CalcedInstrumentPointCoord {
            get {
                return ResourceManager.GetString("CalcedInstrumentPointCoord", resourceCulture);
            }
        }
       
        public static string CalcFieldBook {
            get {
                return ResourceManager.GetString("CalcFieldBook", resourceCulture);
            }
        }
        
        public static string CalcFieldBookResult {
            get {
                return ResourceManager.GetString("CalcFieldBookResult", resourceCulture);
            }
        }
        
        public static string CalcHeight {
            get {
                return ResourceManager.GetString("CalcHeight", resourceCulture);
            }
        }
        
        public static string CalcInstrumentCoord {
            get {
                return ResourceManager.GetString("CalcInstrumentCoord", resourceCulture);
            }
        }
        
        public static string CalcInstrumentCoordXYZ {
            get {
                return ResourceManager.GetString("CalcInstrumentCoordXYZ", resourceCulture);
            }
        }
        
        public static string CalcInstrumentCoordZ {
            get {
                return ResourceManager.GetString("CalcInstrumentCoordZ", resourceCulture);
            }
        }
        
        public static string CalcMethod {
            get {
                return ResourceManager.GetString("CalcMethod", resourceCulture);
            }
        }
        
        public static string CalcPoint {
            get {
                return ResourceManager.GetString("CalcPoint", resourceCulture);
            }
        }
        
        public static string CalcProjection {
            get {
                return ResourceManager.GetString("CalcProjection", resourceCulture);
            }
        }
        
        public static string CalcResult {
            get {
                return ResourceManager.GetString("CalcResult", resourceCulture);
            }
        }
        
        public static string CalcScale {
            get {
                return ResourceManager.GetString("CalcScale", resourceCulture);
            }
        }
        
        public static string Calculate {
            get {
                return ResourceManager.GetString("Calculate", resourceCulture);
            }
        }
        
        public static string CalculateConfirm {
            get {
                return ResourceManager.GetString("CalculateConfirm", resourceCulture);
            }
        }
        
        public static string Calculating {
            get {
                return ResourceManager.GetString("Calculating", resourceCulture);
            }
        }
        
        public static string CalculationError {
            get {
                return ResourceManager.GetString("CalculationError", resourceCulture);
            }
        }
        
        public static string CalcWeather {
            get {
                return ResourceManager.GetString("CalcWeather", resourceCulture);
            }
        }
        
        public static string CalibraionTitle {
            get {
                return ResourceManager.GetString("CalibraionTitle", resourceCulture);
            }
        }
        
        public static string Calibration {
            get {
                return ResourceManager.GetString("Calibration", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAccuracyOutOfRange {
            get {
                return ResourceManager.GetString("CalibrationErrorAccuracyOutOfRange", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAFAdjDiffCamera {
            get {
                return ResourceManager.GetString("CalibrationErrorAFAdjDiffCamera", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAFAdjInvalidSD {
            get {
                return ResourceManager.GetString("CalibrationErrorAFAdjInvalidSD", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAngleAutoLock {
            get {
                return ResourceManager.GetString("CalibrationErrorAngleAutoLock", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAngleElse {
            get {
                return ResourceManager.GetString("CalibrationErrorAngleElse", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAutoCameraInvalidSD {
            get {
                return ResourceManager.GetString("CalibrationErrorAutoCameraInvalidSD", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAutoCameraTargetPattern {
            get {
                return ResourceManager.GetString("CalibrationErrorAutoCameraTargetPattern", resourceCulture);
            }
        }
        
        public static string CalibrationErrorAutoCameraUnstableTarget {
            get {
                return ResourceManager.GetString("CalibrationErrorAutoCameraUnstableTarget", resourceCulture);
            }
        }
        
        public static string CalibrationErrorDistanceAutoCamera {
            get {
                return ResourceManager.GetString("CalibrationErrorDistanceAutoCamera", resourceCulture);
            }
        }
        
        public static string CalibrationErrorDistanceAutoFocus {
            get {
                return ResourceManager.GetString("CalibrationErrorDistanceAutoFocus", resourceCulture);
            }
        }
        
        public static string CalibrationErrorDistanceAutoLock {
            get {
                return ResourceManager.GetString("CalibrationErrorDistanceAutoLock", resourceCulture);
            }
        }
        
        public static string CalibrationErrorFirmware {
            get {
                return ResourceManager.GetString("CalibrationErrorFirmware", resourceCulture);
            }
        }
        
        public static string CalibrationErrorLaserPointer {
            get {
                return ResourceManager.GetString("CalibrationErrorLaserPointer", resourceCulture);
            }
        }
        
        public static string CalibrationErrorNoTarget {
            get {
                return ResourceManager.GetString("CalibrationErrorNoTarget", resourceCulture);
            }
        }
        
        public static string CalibrationErrorResult {
            get {
                return ResourceManager.GetString("CalibrationErrorResult", resourceCulture);
            }
        }
        
        public static string CalibrationErrorServoTurnFailed {
            get {
                return ResourceManager.GetString("CalibrationErrorServoTurnFailed", resourceCulture);
            }
        }
        
        public static string CalibrationErrorTargetEnvironment {
            get {
                return ResourceManager.GetString("CalibrationErrorTargetEnvironment", resourceCulture);
            }
        }
        
        public static string CalibrationErrorTargetTooSmall {
            get {
                return ResourceManager.GetString("CalibrationErrorTargetTooSmall", resourceCulture);
            }
        }
        
        public static string CalibrationErrorTiltNotStable {
            get {
                return ResourceManager.GetString("CalibrationErrorTiltNotStable", resourceCulture);
            }
        }
        
        public static string CalibrationErrorTiltOutOfRange {
            get {
                return ResourceManager.GetString("CalibrationErrorTiltOutOfRange", resourceCulture);
            }
        }
        
        public static string CalibrationErrorTimeOut {
            get {
                return ResourceManager.GetString("CalibrationErrorTimeOut", resourceCulture);
            }
        }
        
        public static string CalibrationErrorWorkingMode {
            get {
                return ResourceManager.GetString("CalibrationErrorWorkingMode", resourceCulture);
            }
        }
        
        public static string CalibrationSuccess {
            get {
                return ResourceManager.GetString("CalibrationSuccess", resourceCulture);
            }
        }
        
        public static string CameraSetting {
            get {
                return ResourceManager.GetString("CameraSetting", resourceCulture);
            }
        }
        
        public static string CameraType {
            get {
                return ResourceManager.GetString("CameraType", resourceCulture);
            }
        }
        
        public static string CameraTypeNormal {
            get {
                return ResourceManager.GetString("CameraTypeNormal", resourceCulture);
            }
        }
        
        public static string CameraTypeTele {
            get {
                return ResourceManager.GetString("CameraTypeTele", resourceCulture);
            }
        }
        
        public static string CameraTypeWide {
            get {
                return ResourceManager.GetString("CameraTypeWide", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string Cancel_Jap {
            get {
                return ResourceManager.GetString("Cancel_Jap", resourceCulture);
            }
        }
        
        public static string Cancel_Jap2 {
            get {
                return ResourceManager.GetString("Cancel_Jap2", resourceCulture);
            }
        }
        
        public static string CancelConfirm {
            get {
                return ResourceManager.GetString("CancelConfirm", resourceCulture);
            }
        }
        
        public static string Cancelling {
            get {
                return ResourceManager.GetString("Cancelling", resourceCulture);
            }
        }
        
        public static string CancelSaveScan {
            get {
                return ResourceManager.GetString("CancelSaveScan", resourceCulture);
            }
        }
        
        public static string CanNotAccessBackupFolder {
            get {
                return ResourceManager.GetString("CanNotAccessBackupFolder", resourceCulture);
            }
        }
        
        public static string CanNotCalculateArea {
            get {
                return ResourceManager.GetString("CanNotCalculateArea", resourceCulture);
            }
        }
        
        public static string CanNotDeleteIncompleteSite {
            get {
                return ResourceManager.GetString("CanNotDeleteIncompleteSite", resourceCulture);
            }
        }
        
        public static string CanNotExecutionSiteBackupTooLongPath {
            get {
                return ResourceManager.GetString("CanNotExecutionSiteBackupTooLongPath", resourceCulture);
            }
        }
        
        public static string CanNotExecutionSiteImportTooLongPath {
            get {
                return ResourceManager.GetString("CanNotExecutionSiteImportTooLongPath", resourceCulture);
            }
        }
        
        public static string CanNotGetCapacity {
            get {
                return ResourceManager.GetString("CanNotGetCapacity", resourceCulture);
            }
        }
        
        public static string CanNotSelectFolder {
            get {
                return ResourceManager.GetString("CanNotSelectFolder", resourceCulture);
            }
        }
        
        public static string CantCalcIntersectionPoint {
            get {
                return ResourceManager.GetString("CantCalcIntersectionPoint", resourceCulture);
            }
        }
        
        public static string Capture {
            get {
                return ResourceManager.GetString("Capture", resourceCulture);
            }
        }
        
        public static string CaptureDirection {
            get {
                return ResourceManager.GetString("CaptureDirection", resourceCulture);
            }
        }
        
        public static string Center {
            get {
                return ResourceManager.GetString("Center", resourceCulture);
            }
        }
        
        public static string CenterA {
            get {
                return ResourceManager.GetString("CenterA", resourceCulture);
            }
        }
        
        public static string CenterB {
            get {
                return ResourceManager.GetString("CenterB", resourceCulture);
            }
        }
        
        public static string Centering {
            get {
                return ResourceManager.GetString("Centering", resourceCulture);
            }
        }
        
        public static string CenterNo {
            get {
                return ResourceManager.GetString("CenterNo", resourceCulture);
            }
        }
        
        public static string CenterPoint {
            get {
                return ResourceManager.GetString("CenterPoint", resourceCulture);
            }
        }
        
        public static string CenterPointA {
            get {
                return ResourceManager.GetString("CenterPointA", resourceCulture);
            }
        }
        
        public static string ChangedImportSiteName {
            get {
                return ResourceManager.GetString("ChangedImportSiteName", resourceCulture);
            }
        }
        
        public static string ChangePoint {
            get {
                return ResourceManager.GetString("ChangePoint", resourceCulture);
            }
        }
        
        public static string ChangeVerticalOffset {
            get {
                return ResourceManager.GetString("ChangeVerticalOffset", resourceCulture);
            }
        }
        
        public static string Check {
            get {
                return ResourceManager.GetString("Check", resourceCulture);
            }
        }
        
        public static string Circle {
            get {
                return ResourceManager.GetString("Circle", resourceCulture);
            }
        }
        
        public static string Classification {
            get {
                return ResourceManager.GetString("Classification", resourceCulture);
            }
        }
        
        public static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        public static string ClosingTraverse {
            get {
                return ResourceManager.GetString("ClosingTraverse", resourceCulture);
            }
        }
        
        public static string ClosureType {
            get {
                return ResourceManager.GetString("ClosureType", resourceCulture);
            }
        }
        
        public static string Cloudy {
            get {
                return ResourceManager.GetString("Cloudy", resourceCulture);
            }
        }
        
        public static string CmpAngle {
            get {
                return ResourceManager.GetString("CmpAngle", resourceCulture);
            }
        }
        
        public static string CmpCoord {
            get {
                return ResourceManager.GetString("CmpCoord", resourceCulture);
            }
        }
        
        public static string CmpDistance {
            get {
                return ResourceManager.GetString("CmpDistance", resourceCulture);
            }
        }
        
        public static string Coarse {
            get {
                return ResourceManager.GetString("Coarse", resourceCulture);
            }
        }
        
        public static string CollectDataShow {
            get {
                return ResourceManager.GetString("CollectDataShow", resourceCulture);
            }
        }
        
        public static string CollimatedPoint {
            get {
                return ResourceManager.GetString("CollimatedPoint", resourceCulture);
            }
        }
        
        public static string CollimationDistanceCheck {
            get {
                return ResourceManager.GetString("CollimationDistanceCheck", resourceCulture);
            }
        }
        
        public static string CollimationSearch {
            get {
                return ResourceManager.GetString("CollimationSearch", resourceCulture);
            }
        }
        
        public static string ColorSetting {
            get {
                return ResourceManager.GetString("ColorSetting", resourceCulture);
            }
        }
        
        public static string Compensator {
            get {
                return ResourceManager.GetString("Compensator", resourceCulture);
            }
        }
        
        public static string CompensatorOff {
            get {
                return ResourceManager.GetString("CompensatorOff", resourceCulture);
            }
        }
        
        public static string CompleteSiteBackup {
            get {
                return ResourceManager.GetString("CompleteSiteBackup", resourceCulture);
            }
        }
        
        public static string CompleteSiteImport {
            get {
                return ResourceManager.GetString("CompleteSiteImport", resourceCulture);
            }
        }
        
        public static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }
        
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        public static string ConfirmBackupSite {
            get {
                return ResourceManager.GetString("ConfirmBackupSite", resourceCulture);
            }
        }
        
        public static string ConfirmCancelBackup {
            get {
                return ResourceManager.GetString("ConfirmCancelBackup", resourceCulture);
            }
        }
        
        public static string ConfirmCancelImport {
            get {
                return ResourceManager.GetString("ConfirmCancelImport", resourceCulture);
            }
        }
        
        public static string ConfirmCancelPanoramaThumbnail {
            get {
                return ResourceManager.GetString("ConfirmCancelPanoramaThumbnail", resourceCulture);
            }
        }
        
        public static string ConfirmCancelStakeout {
            get {
                return ResourceManager.GetString("ConfirmCancelStakeout", resourceCulture);
            }
        }
        
        public static string ConfirmCaptureImage {
            get {
                return ResourceManager.GetString("ConfirmCaptureImage", resourceCulture);
            }
        }
        
        public static string ConfirmCopySite {
            get {
                return ResourceManager.GetString("ConfirmCopySite", resourceCulture);
            }
        }
        
        public static string ConfirmCreateSite {
            get {
                return ResourceManager.GetString("ConfirmCreateSite", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteAllRecord {
            get {
                return ResourceManager.GetString("ConfirmDeleteAllRecord", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteCheckedRecord {
            get {
                return ResourceManager.GetString("ConfirmDeleteCheckedRecord", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteCoord {
            get {
                return ResourceManager.GetString("ConfirmDeleteCoord", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteFieldBook {
            get {
                return ResourceManager.GetString("ConfirmDeleteFieldBook", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteScanData {
            get {
                return ResourceManager.GetString("ConfirmDeleteScanData", resourceCulture);
            }
        }
        
        public static string ConfirmDeleteSite {
            get {
                return ResourceManager.GetString("ConfirmDeleteSite", resourceCulture);
            }
        }
        
        public static string ConfirmEndMekeTraverse {
            get {
                return ResourceManager.GetString("ConfirmEndMekeTraverse", resourceCulture);
            }
        }
        
        public static string ConfirmEndMekeTraverseTitle {
            get {
                return ResourceManager.GetString("ConfirmEndMekeTraverseTitle", resourceCulture);
            }
        }
        
        public static string ConfirmExportScanData {
            get {
                return ResourceManager.GetString("ConfirmExportScanData", resourceCulture);
            }
        }
        
        public static string ConfirmFinishPanoramaThumbnail {
            get {
                return ResourceManager.GetString("ConfirmFinishPanoramaThumbnail", resourceCulture);
            }
        }
        
        public static string ConfirmImportSite {
            get {
                return ResourceManager.GetString("ConfirmImportSite", resourceCulture);
            }
        }
        
        public static string ConfirmInitAllCoord {
            get {
                return ResourceManager.GetString("ConfirmInitAllCoord", resourceCulture);
            }
        }
        
        public static string ConfirmInitAllFieldBook {
            get {
                return ResourceManager.GetString("ConfirmInitAllFieldBook", resourceCulture);
            }
        }
        
        public static string ConfirmOverwriteDuplicateSite {
            get {
                return ResourceManager.GetString("ConfirmOverwriteDuplicateSite", resourceCulture);
            }
        }
        
        public static string ConfirmRecapture {
            get {
                return ResourceManager.GetString("ConfirmRecapture", resourceCulture);
            }
        }
        
        public static string ConfirmReconnectWiFiSettings {
            get {
                return ResourceManager.GetString("ConfirmReconnectWiFiSettings", resourceCulture);
            }
        }
        
        public static string ConfirmRecv {
            get {
                return ResourceManager.GetString("ConfirmRecv", resourceCulture);
            }
        }
        
        public static string ConfirmRenameSite {
            get {
                return ResourceManager.GetString("ConfirmRenameSite", resourceCulture);
            }
        }
        
        public static string ConfirmResetComplete {
            get {
                return ResourceManager.GetString("ConfirmResetComplete", resourceCulture);
            }
        }
        
        public static string ConfirmResetCondition {
            get {
                return ResourceManager.GetString("ConfirmResetCondition", resourceCulture);
            }
        }
        
        public static string ConfirmSendCoord {
            get {
                return ResourceManager.GetString("ConfirmSendCoord", resourceCulture);
            }
        }
        
        public static string ConfirmSetLastStationInfo {
            get {
                return ResourceManager.GetString("ConfirmSetLastStationInfo", resourceCulture);
            }
        }
        
        public static string ConfirmSiteSelect {
            get {
                return ResourceManager.GetString("ConfirmSiteSelect", resourceCulture);
            }
        }
        
        public static string ConfirmStart {
            get {
                return ResourceManager.GetString("ConfirmStart", resourceCulture);
            }
        }
        
        public static string ConfirmStartMekeTraverse {
            get {
                return ResourceManager.GetString("ConfirmStartMekeTraverse", resourceCulture);
            }
        }
        
        public static string ConfirmStartMekeTraverseTitle {
            get {
                return ResourceManager.GetString("ConfirmStartMekeTraverseTitle", resourceCulture);
            }
        }
        
        public static string ConfirmStartSendData {
            get {
                return ResourceManager.GetString("ConfirmStartSendData", resourceCulture);
            }
        }
        
        public static string ConfirmUpdateCoord {
            get {
                return ResourceManager.GetString("ConfirmUpdateCoord", resourceCulture);
            }
        }
        
        public static string ConfirmUpdateCoordFromGZ {
            get {
                return ResourceManager.GetString("ConfirmUpdateCoordFromGZ", resourceCulture);
            }
        }
        
        public static string ConfirmUpdateRegistPoint {
            get {
                return ResourceManager.GetString("ConfirmUpdateRegistPoint", resourceCulture);
            }
        }
        
        public static string ConfirmView {
            get {
                return ResourceManager.GetString("ConfirmView", resourceCulture);
            }
        }
        
        public static string ConfirmWifiConnect {
            get {
                return ResourceManager.GetString("ConfirmWifiConnect", resourceCulture);
            }
        }
        
        public static string ConfirmWifiReconnect {
            get {
                return ResourceManager.GetString("ConfirmWifiReconnect", resourceCulture);
            }
        }
        
        public static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        public static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        public static string Connection {
            get {
                return ResourceManager.GetString("Connection", resourceCulture);
            }
        }
        
        public static string ConnectionError {
            get {
                return ResourceManager.GetString("ConnectionError", resourceCulture);
            }
        }
        
        public static string ConnectionManage {
            get {
                return ResourceManager.GetString("ConnectionManage", resourceCulture);
            }
        }
        
        public static string ConsiderScale {
            get {
                return ResourceManager.GetString("ConsiderScale", resourceCulture);
            }
        }
        
        public static string Const {
            get {
                return ResourceManager.GetString("Const", resourceCulture);
            }
        }
        
        public static string Constant {
            get {
                return ResourceManager.GetString("Constant", resourceCulture);
            }
        }
        
        public static string Continuous {
            get {
                return ResourceManager.GetString("Continuous", resourceCulture);
            }
        }
        
        public static string ContinuousInstruction {
            get {
                return ResourceManager.GetString("ContinuousInstruction", resourceCulture);
            }
        }
        
        public static string Control {
            get {
                return ResourceManager.GetString("Control", resourceCulture);
            }
        }
        
        public static string ConvertTargetCoord {
            get {
                return ResourceManager.GetString("ConvertTargetCoord", resourceCulture);
            }
        }
        
        public static string Coord2Point {
            get {
                return ResourceManager.GetString("Coord2Point", resourceCulture);
            }
        }
        
        public static string Coord3Point {
            get {
                return ResourceManager.GetString("Coord3Point", resourceCulture);
            }
        }
        
        public static string CoordCollect {
            get {
                return ResourceManager.GetString("CoordCollect", resourceCulture);
            }
        }
        
        public static string CoordCopy {
            get {
                return ResourceManager.GetString("CoordCopy", resourceCulture);
            }
        }
        
        public static string CoordDataShow {
            get {
                return ResourceManager.GetString("CoordDataShow", resourceCulture);
            }
        }
        
        public static string CoordDelete {
            get {
                return ResourceManager.GetString("CoordDelete", resourceCulture);
            }
        }
        
        public static string CoordDeleting {
            get {
                return ResourceManager.GetString("CoordDeleting", resourceCulture);
            }
        }
        
        public static string CoordError {
            get {
                return ResourceManager.GetString("CoordError", resourceCulture);
            }
        }
        
        public static string Coordinate {
            get {
                return ResourceManager.GetString("Coordinate", resourceCulture);
            }
        }
        
        public static string CoordinateX {
            get {
                return ResourceManager.GetString("CoordinateX", resourceCulture);
            }
        }
        
        public static string CoordinateY {
            get {
                return ResourceManager.GetString("CoordinateY", resourceCulture);
            }
        }
        
        public static string CoordinateZ {
            get {
                return ResourceManager.GetString("CoordinateZ", resourceCulture);
            }
        }
        
        public static string CoordInit {
            get {
                return ResourceManager.GetString("CoordInit", resourceCulture);
            }
        }
        
        public static string CoordInput {
            get {
                return ResourceManager.GetString("CoordInput", resourceCulture);
            }
        }
        
        public static string CoordInputContextMenu1 {
            get {
                return ResourceManager.GetString("CoordInputContextMenu1", resourceCulture);
            }
        }
        
        public static string CoordInputContextMenu2 {
            get {
                return ResourceManager.GetString("CoordInputContextMenu2", resourceCulture);
            }
        }
        
        public static string CoordList {
            get {
                return ResourceManager.GetString("CoordList", resourceCulture);
            }
        }
        
        public static string CoordManage {
            get {
                return ResourceManager.GetString("CoordManage", resourceCulture);
            }
        }
        
        public static string CoordMode {
            get {
                return ResourceManager.GetString("CoordMode", resourceCulture);
            }
        }
        
        public static string CoordMove {
            get {
                return ResourceManager.GetString("CoordMove", resourceCulture);
            }
        }
        
        public static string CoordRecv {
            get {
                return ResourceManager.GetString("CoordRecv", resourceCulture);
            }
        }
        
        public static string CoordSend {
            get {
                return ResourceManager.GetString("CoordSend", resourceCulture);
            }
        }
        
        public static string CoordSendRecving {
            get {
                return ResourceManager.GetString("CoordSendRecving", resourceCulture);
            }
        }
        
        public static string CoordStorageDestination {
            get {
                return ResourceManager.GetString("CoordStorageDestination", resourceCulture);
            }
        }
        
        public static string CorePoint {
            get {
                return ResourceManager.GetString("CorePoint", resourceCulture);
            }
        }
        
        public static string Correction {
            get {
                return ResourceManager.GetString("Correction", resourceCulture);
            }
        }
        
        public static string CorrectionValue {
            get {
                return ResourceManager.GetString("CorrectionValue", resourceCulture);
            }
        }
        
        public static string CountDown {
            get {
                return ResourceManager.GetString("CountDown", resourceCulture);
            }
        }
        
        public static string CountUp {
            get {
                return ResourceManager.GetString("CountUp", resourceCulture);
            }
        }
        
        public static string CPoint {
            get {
                return ResourceManager.GetString("CPoint", resourceCulture);
            }
        }
        
        public static string Create {
            get {
                return ResourceManager.GetString("Create", resourceCulture);
            }
        }
        
        public static string CreateDate {
            get {
                return ResourceManager.GetString("CreateDate", resourceCulture);
            }
        }
        
        public static string CreateDateTime {
            get {
                return ResourceManager.GetString("CreateDateTime", resourceCulture);
            }
        }
        
        public static string CreateFolder {
            get {
                return ResourceManager.GetString("CreateFolder", resourceCulture);
            }
        }
        
        public static string Criterion {
            get {
                return ResourceManager.GetString("Criterion", resourceCulture);
            }
        }
        
        public static string CrosshairBold {
            get {
                return ResourceManager.GetString("CrosshairBold", resourceCulture);
            }
        }
        
        public static string CrosshairLarge {
            get {
                return ResourceManager.GetString("CrosshairLarge", resourceCulture);
            }
        }
        
        public static string CrosshairLength {
            get {
                return ResourceManager.GetString("CrosshairLength", resourceCulture);
            }
        }
        
        public static string CrosshairLong {
            get {
                return ResourceManager.GetString("CrosshairLong", resourceCulture);
            }
        }
        
        public static string CrosshairNormal {
            get {
                return ResourceManager.GetString("CrosshairNormal", resourceCulture);
            }
        }
        
        public static string CrosshairShort {
            get {
                return ResourceManager.GetString("CrosshairShort", resourceCulture);
            }
        }
        
        public static string CrosshairSize {
            get {
                return ResourceManager.GetString("CrosshairSize", resourceCulture);
            }
        }
        
        public static string CrosshairSmall {
            get {
                return ResourceManager.GetString("CrosshairSmall", resourceCulture);
            }
        }
        
        public static string CrosshairThin {
            get {
                return ResourceManager.GetString("CrosshairThin", resourceCulture);
            }
        }
        
        public static string CrosshairWeight {
            get {
                return ResourceManager.GetString("CrosshairWeight", resourceCulture);
            }
        }
        
        public static string CrossPoint {
            get {
                return ResourceManager.GetString("CrossPoint", resourceCulture);
            }
        }
        
        public static string CurrentConnectionInfo {
            get {
                return ResourceManager.GetString("CurrentConnectionInfo", resourceCulture);
            }
        }
        
        public static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        public static string DataManage {
            get {
                return ResourceManager.GetString("DataManage", resourceCulture);
            }
        }
        
        public static string DataShow {
            get {
                return ResourceManager.GetString("DataShow", resourceCulture);
            }
        }
        
        public static string DefaultFolderName {
            get {
                return ResourceManager.GetString("DefaultFolderName", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteAllRecord {
            get {
                return ResourceManager.GetString("DeleteAllRecord", resourceCulture);
            }
        }
        
        public static string DeleteArrow {
            get {
                return ResourceManager.GetString("DeleteArrow", resourceCulture);
            }
        }
        
        public static string DeleteBeforeDrawing {
            get {
                return ResourceManager.GetString("DeleteBeforeDrawing", resourceCulture);
            }
        }
        
        public static string DeleteCheckedRecord {
            get {
                return ResourceManager.GetString("DeleteCheckedRecord", resourceCulture);
            }
        }
        
        public static string DeletePrevPoint {
            get {
                return ResourceManager.GetString("DeletePrevPoint", resourceCulture);
            }
        }
        
        public static string DeltaX {
            get {
                return ResourceManager.GetString("DeltaX", resourceCulture);
            }
        }
        
        public static string DeltaY {
            get {
                return ResourceManager.GetString("DeltaY", resourceCulture);
            }
        }
        
        public static string DeltaZ {
            get {
                return ResourceManager.GetString("DeltaZ", resourceCulture);
            }
        }
        
        public static string Density {
            get {
                return ResourceManager.GetString("Density", resourceCulture);
            }
        }
        
        public static string DescriptionAfter1Point {
            get {
                return ResourceManager.GetString("DescriptionAfter1Point", resourceCulture);
            }
        }
        
        public static string DescriptionAfter2Point {
            get {
                return ResourceManager.GetString("DescriptionAfter2Point", resourceCulture);
            }
        }
        
        public static string DescriptionAfterAlphaHA {
            get {
                return ResourceManager.GetString("DescriptionAfterAlphaHA", resourceCulture);
            }
        }
        
        public static string DescriptionAfterBacksightPoint {
            get {
                return ResourceManager.GetString("DescriptionAfterBacksightPoint", resourceCulture);
            }
        }
        
        public static string DescriptionAfterKnown1Point {
            get {
                return ResourceManager.GetString("DescriptionAfterKnown1Point", resourceCulture);
            }
        }
        
        public static string DescriptionAfterKnown2Point {
            get {
                return ResourceManager.GetString("DescriptionAfterKnown2Point", resourceCulture);
            }
        }
        
        public static string DescriptionAfterKnown3Point {
            get {
                return ResourceManager.GetString("DescriptionAfterKnown3Point", resourceCulture);
            }
        }
        
        public static string DescriptionAfterKnownElev {
            get {
                return ResourceManager.GetString("DescriptionAfterKnownElev", resourceCulture);
            }
        }
        
        public static string DescriptionAfterOrigin {
            get {
                return ResourceManager.GetString("DescriptionAfterOrigin", resourceCulture);
            }
        }
        
        public static string DescriptionAfterXAxis {
            get {
                return ResourceManager.GetString("DescriptionAfterXAxis", resourceCulture);
            }
        }
        
        public static string DescriptionBacksightPoint {
            get {
                return ResourceManager.GetString("DescriptionBacksightPoint", resourceCulture);
            }
        }
        
        public static string DescriptionCalcInstHeight {
            get {
                return ResourceManager.GetString("DescriptionCalcInstHeight", resourceCulture);
            }
        }
        
        public static string DescriptionDeleteSite {
            get {
                return ResourceManager.GetString("DescriptionDeleteSite", resourceCulture);
            }
        }
        
        public static string DescriptionInput {
            get {
                return ResourceManager.GetString("DescriptionInput", resourceCulture);
            }
        }
        
        public static string DescriptionInputKnownElev {
            get {
                return ResourceManager.GetString("DescriptionInputKnownElev", resourceCulture);
            }
        }
        
        public static string DescriptionKnown1Point {
            get {
                return ResourceManager.GetString("DescriptionKnown1Point", resourceCulture);
            }
        }
        
        public static string DescriptionKnown2Point {
            get {
                return ResourceManager.GetString("DescriptionKnown2Point", resourceCulture);
            }
        }
        
        public static string DescriptionKnown3Point {
            get {
                return ResourceManager.GetString("DescriptionKnown3Point", resourceCulture);
            }
        }
        
        public static string DescriptionNextSokRec {
            get {
                return ResourceManager.GetString("DescriptionNextSokRec", resourceCulture);
            }
        }
        
        public static string DescriptionPushSetting {
            get {
                return ResourceManager.GetString("DescriptionPushSetting", resourceCulture);
            }
        }
    }
}
