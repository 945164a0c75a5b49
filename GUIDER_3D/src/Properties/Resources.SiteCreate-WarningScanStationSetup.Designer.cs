namespace ProjectSally.Properties
{

    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という、ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションと共に ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    public partial class Resources
    {
        /// <summary>
        ///   点検データ作成 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteCreate {
            get {
                return ResourceManager.GetString("SiteCreate", resourceCulture);
            }
        }

        /// <summary>
        ///   現場データを作成しています。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteCreating {
            get {
                return ResourceManager.GetString("SiteCreating", resourceCulture);
            }
        }

        /// <summary>
        ///   点検データ削除 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteDelete {
            get {
                return ResourceManager.GetString("SiteDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   現場データを削除しています。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteDeleting {
            get {
                return ResourceManager.GetString("SiteDeleting", resourceCulture);
            }
        }

        /// <summary>
        ///   座標読み込み に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteImport {
            get {
                return ResourceManager.GetString("SiteImport", resourceCulture);
            }
        }

        /// <summary>
        ///   座標ファイル管理  に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteManage {
            get {
                return ResourceManager.GetString("SiteManage", resourceCulture);
            }
        }

        /// <summary>
        ///   点検データ名称変更 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteRename {
            get {
                return ResourceManager.GetString("SiteRename", resourceCulture);
            }
        }

        /// <summary>
        ///   座標登録 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteSave {
            get {
                return ResourceManager.GetString("SiteSave", resourceCulture);
            }
        }

        /// <summary>
        ///   座標一覧 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteSelect {
            get {
                return ResourceManager.GetString("SiteSelect", resourceCulture);
            }
        }

        /// <summary>
        ///   点検データを選択しています。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SiteSelecting {
            get {
                return ResourceManager.GetString("SiteSelecting", resourceCulture);
            }
        }

        /// <summary>
        ///   状態 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Situation {
            get {
                return ResourceManager.GetString("Situation", resourceCulture);
            }
        }

        /// <summary>
        ///   原点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SituationPoint {
            get {
                return ResourceManager.GetString("SituationPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   省略 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Skip {
            get {
                return ResourceManager.GetString("Skip", resourceCulture);
            }
        }

        /// <summary>
        ///   斜距離 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SlopeDistance {
            get {
                return ResourceManager.GetString("SlopeDistance", resourceCulture);
            }
        }

        /// <summary>
        ///   Slope Distance(m) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SlopeDistance1 {
            get {
                return ResourceManager.GetString("SlopeDistance1", resourceCulture);
            }
        }

        /// <summary>
        ///   Slope Distance(ft) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SlopeDistance2 {
            get {
                return ResourceManager.GetString("SlopeDistance2", resourceCulture);
            }
        }

        /// <summary>
        ///   小 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Small {
            get {
                return ResourceManager.GetString("Small", resourceCulture);
            }
        }

        /// <summary>
        ///   連続測定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SMeasure {
            get {
                return ResourceManager.GetString("SMeasure", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Beep {
            get {
                return ResourceManager.GetStream("Snd_Beep", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Chime {
            get {
                return ResourceManager.GetStream("Snd_Chime", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Confirm {
            get {
                return ResourceManager.GetStream("Snd_Confirm", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Connection {
            get {
                return ResourceManager.GetStream("Snd_Connection", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Error {
            get {
                return ResourceManager.GetStream("Snd_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Information {
            get {
                return ResourceManager.GetStream("Snd_Information", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_KanEnd {
            get {
                return ResourceManager.GetStream("Snd_KanEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_KanRec {
            get {
                return ResourceManager.GetStream("Snd_KanRec", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_LinkDown {
            get {
                return ResourceManager.GetStream("Snd_LinkDown", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_MeasData {
            get {
                return ResourceManager.GetStream("Snd_MeasData", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_OutOfLine {
            get {
                return ResourceManager.GetStream("Snd_OutOfLine", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_RecData {
            get {
                return ResourceManager.GetStream("Snd_RecData", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Rotate {
            get {
                return ResourceManager.GetStream("Snd_Rotate", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_TargetLock {
            get {
                return ResourceManager.GetStream("Snd_TargetLock", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_TargetLost {
            get {
                return ResourceManager.GetStream("Snd_TargetLost", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_TiltOver {
            get {
                return ResourceManager.GetStream("Snd_TiltOver", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Tsuikai1 {
            get {
                return ResourceManager.GetStream("Snd_Tsuikai1", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Tsuikai1Sai {
            get {
                return ResourceManager.GetStream("Snd_Tsuikai1Sai", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Tsuikai2 {
            get {
                return ResourceManager.GetStream("Snd_Tsuikai2", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Tsuikai2Sai {
            get {
                return ResourceManager.GetStream("Snd_Tsuikai2Sai", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Tsuikai3 {
            get {
                return ResourceManager.GetStream("Snd_Tsuikai3", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Tsuikai3Sai {
            get {
                return ResourceManager.GetStream("Snd_Tsuikai3Sai", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_TsuikaiData {
            get {
                return ResourceManager.GetStream("Snd_TsuikaiData", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_TsuikaiSame {
            get {
                return ResourceManager.GetStream("Snd_TsuikaiSame", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_TsuikaiSeido {
            get {
                return ResourceManager.GetStream("Snd_TsuikaiSeido", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_VeryNear {
            get {
                return ResourceManager.GetStream("Snd_VeryNear", resourceCulture);
            }
        }

        /// <summary>
        ///   System.IO.UnmanagedMemoryStream に類似した型 System.IO.UnmanagedMemoryStream のローカライズされたリソースを検索します。
        /// </summary>
        public static System.IO.UnmanagedMemoryStream Snd_Warning {
            get {
                return ResourceManager.GetStream("Snd_Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   雪 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Snow {
            get {
                return ResourceManager.GetString("Snow", resourceCulture);
            }
        }

        /// <summary>
        ///   角距 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SokusetuTitleAngleDistance {
            get {
                return ResourceManager.GetString("SokusetuTitleAngleDistance", resourceCulture);
            }
        }

        /// <summary>
        ///   座標測設 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SokusetuTitleCoord {
            get {
                return ResourceManager.GetString("SokusetuTitleCoord", resourceCulture);
            }
        }

        /// <summary>
        ///   登録済み点指定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SourceReferencePoint {
            get {
                return ResourceManager.GetString("SourceReferencePoint", resourceCulture);
            }
        }

        /// <summary>
        ///   点番号指定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SpecifiedPointNumber {
            get {
                return ResourceManager.GetString("SpecifiedPointNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   差分分割回数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SplitCount {
            get {
                return ResourceManager.GetString("SplitCount", resourceCulture);
            }
        }

        /// <summary>
        ///   リス に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Squirrel {
            get {
                return ResourceManager.GetString("Squirrel", resourceCulture);
            }
        }

        /// <summary>
        ///   ｽﾘｰ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SSeries360 {
            get {
                return ResourceManager.GetString("SSeries360", resourceCulture);
            }
        }

        /// <summary>
        ///   SMT に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SSeriesMultiTrack {
            get {
                return ResourceManager.GetString("SSeriesMultiTrack", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Stakeout {
            get {
                return ResourceManager.GetString("Stakeout", resourceCulture);
            }
        }

        /// <summary>
        ///   3次元杭打ち に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Stakeout3D {
            get {
                return ResourceManager.GetString("Stakeout3D", resourceCulture);
            }
        }

        /// <summary>
        ///   設定・測定条件 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutCondition {
            get {
                return ResourceManager.GetString("StakeoutCondition", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち終了 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutEnd {
            get {
                return ResourceManager.GetString("StakeoutEnd", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち観測 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutKansoku {
            get {
                return ResourceManager.GetString("StakeoutKansoku", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち結果 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutKekka {
            get {
                return ResourceManager.GetString("StakeoutKekka", resourceCulture);
            }
        }

        /// <summary>
        ///   現在の杭打ち目標座標 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutNow {
            get {
                return ResourceManager.GetString("StakeoutNow", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutPoint {
            get {
                return ResourceManager.GetString("StakeoutPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち点一覧 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutPointList {
            get {
                return ResourceManager.GetString("StakeoutPointList", resourceCulture);
            }
        }

        /// <summary>
        ///   杭打ち開始 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StakeoutStart {
            get {
                return ResourceManager.GetString("StakeoutStart", resourceCulture);
            }
        }

        /// <summary>
        ///   標準 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }

        /// <summary>
        ///   標準偏差 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StandardDeviation {
            get {
                return ResourceManager.GetString("StandardDeviation", resourceCulture);
            }
        }

        /// <summary>
        ///   15 °C に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StandardTemperature {
            get {
                return ResourceManager.GetString("StandardTemperature", resourceCulture);
            }
        }

        /// <summary>
        ///   開始 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }

        /// <summary>
        ///   スタート距離計算 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartCalc {
            get {
                return ResourceManager.GetString("StartCalc", resourceCulture);
            }
        }

        /// <summary>
        ///   スタート距離削除 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartDelete {
            get {
                return ResourceManager.GetString("StartDelete", resourceCulture);
            }
        }

        /// <summary>
        ///   杭NO. に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartNo {
            get {
                return ResourceManager.GetString("StartNo", resourceCulture);
            }
        }

        /// <summary>
        ///   観測開始 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartObservation {
            get {
                return ResourceManager.GetString("StartObservation", resourceCulture);
            }
        }

        /// <summary>
        ///   杭NO タグ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartPartNo {
            get {
                return ResourceManager.GetString("StartPartNo", resourceCulture);
            }
        }

        /// <summary>
        ///   開始点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartPoint {
            get {
                return ResourceManager.GetString("StartPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   開始受信 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartRecv {
            get {
                return ResourceManager.GetString("StartRecv", resourceCulture);
            }
        }

        /// <summary>
        ///   開始送信 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartSend {
            get {
                return ResourceManager.GetString("StartSend", resourceCulture);
            }
        }

        /// <summary>
        ///   開始日時 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }

        /// <summary>
        ///   スタート中間観測削除 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StartTurn {
            get {
                return ResourceManager.GetString("StartTurn", resourceCulture);
            }
        }

        /// <summary>
        ///   Station に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Station {
            get {
                return ResourceManager.GetString("Station", resourceCulture);
            }
        }

        /// <summary>
        ///   ステーション設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StationSetup {
            get {
                return ResourceManager.GetString("StationSetup", resourceCulture);
            }
        }

        /// <summary>
        ///   設置情報
        ///ステーション設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StationSetupInfo {
            get {
                return ResourceManager.GetString("StationSetupInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   ステーション設定[TM50] に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StationSetupShort {
            get {
                return ResourceManager.GetString("StationSetupShort", resourceCulture);
            }
        }

        /// <summary>
        ///   標準偏差 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StdDev {
            get {
                return ResourceManager.GetString("StdDev", resourceCulture);
            }
        }

        /// <summary>
        ///   強 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Strong {
            get {
                return ResourceManager.GetString("Strong", resourceCulture);
            }
        }

        /// <summary>
        ///   全 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Subete {
            get {
                return ResourceManager.GetString("Subete", resourceCulture);
            }
        }

        /// <summary>
        ///   面積S(㎡) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SumArea {
            get {
                return ResourceManager.GetString("SumArea", resourceCulture);
            }
        }

        /// <summary>
        ///   斜長S(m) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SumDistance {
            get {
                return ResourceManager.GetString("SumDistance", resourceCulture);
            }
        }

        /// <summary>
        ///   斜長S(ft) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SumDistance2 {
            get {
                return ResourceManager.GetString("SumDistance2", resourceCulture);
            }
        }

        /// <summary>
        ///   総計 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SumSurveyAngle {
            get {
                return ResourceManager.GetString("SumSurveyAngle", resourceCulture);
            }
        }

        /// <summary>
        ///   晴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Sunny {
            get {
                return ResourceManager.GetString("Sunny", resourceCulture);
            }
        }

        /// <summary>
        ///   超精密 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Superfine {
            get {
                return ResourceManager.GetString("Superfine", resourceCulture);
            }
        }

        /// <summary>
        ///   測定条件 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyContidion {
            get {
                return ResourceManager.GetString("SurveyContidion", resourceCulture);
            }
        }

        /// <summary>
        ///   座標 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyCoord {
            get {
                return ResourceManager.GetString("SurveyCoord", resourceCulture);
            }
        }

        /// <summary>
        ///   検測データ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyData {
            get {
                return ResourceManager.GetString("SurveyData", resourceCulture);
            }
        }

        /// <summary>
        ///   閉合 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyError {
            get {
                return ResourceManager.GetString("SurveyError", resourceCulture);
            }
        }

        /// <summary>
        ///   器高 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyHeight {
            get {
                return ResourceManager.GetString("SurveyHeight", resourceCulture);
            }
        }

        /// <summary>
        ///   検測情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyInformation {
            get {
                return ResourceManager.GetString("SurveyInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   観測中 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Surveying {
            get {
                return ResourceManager.GetString("Surveying", resourceCulture);
            }
        }

        /// <summary>
        ///   検測点 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyPoint {
            get {
                return ResourceManager.GetString("SurveyPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   観測結果 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SurveyResult {
            get {
                return ResourceManager.GetString("SurveyResult", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SX10 {
            get {
                object obj = ResourceManager.GetObject("SX10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SX10_2 {
            get {
                object obj = ResourceManager.GetObject("SX10_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SX10_Bottom {
            get {
                object obj = ResourceManager.GetObject("SX10_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap SX10_Bottom_2 {
            get {
                object obj = ResourceManager.GetObject("SX10_Bottom_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   システムを終了しています。しばらくお待ち下さい。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemClosing {
            get {
                return ResourceManager.GetString("SystemClosing", resourceCulture);
            }
        }

        /// <summary>
        ///   システムを終了しております。しばらくお待ち下さい。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SystemShutdown {
            get {
                return ResourceManager.GetString("SystemShutdown", resourceCulture);
            }
        }

        /// <summary>
        ///   隔辺測定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TaihenSokutei {
            get {
                return ResourceManager.GetString("TaihenSokutei", resourceCulture);
            }
        }

        /// <summary>
        ///   20mテープ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TapeCondition {
            get {
                return ResourceManager.GetString("TapeCondition", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap target_360 {
            get {
                object obj = ResourceManager.GetObject("target_360", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap target_custom {
            get {
                object obj = ResourceManager.GetObject("target_custom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap target_multitrack {
            get {
                object obj = ResourceManager.GetObject("target_multitrack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   ターゲット詳細設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TargetDetailSetting {
            get {
                return ResourceManager.GetString("TargetDetailSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   ターゲット高さ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TargetHeight {
            get {
                return ResourceManager.GetString("TargetHeight", resourceCulture);
            }
        }

        /// <summary>
        ///   Tｺﾝﾊﾟｸﾄ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TargetSearch {
            get {
                return ResourceManager.GetString("TargetSearch", resourceCulture);
            }
        }

        /// <summary>
        ///   望遠鏡 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Telephoto {
            get {
                return ResourceManager.GetString("Telephoto", resourceCulture);
            }
        }

        /// <summary>
        ///   空気温度 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }

        /// <summary>
        ///   10秒 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TenSecond {
            get {
                return ResourceManager.GetString("TenSecond", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap TGuiderCad {
            get {
                object obj = ResourceManager.GetObject("TGuiderCad", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   3級 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ThirdGrade {
            get {
                return ResourceManager.GetString("ThirdGrade", resourceCulture);
            }
        }

        /// <summary>
        ///   3次元（基準点指定） に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ThreeDimensional {
            get {
                return ResourceManager.GetString("ThreeDimensional", resourceCulture);
            }
        }

        /// <summary>
        ///   サムネイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Thumbnail {
            get {
                return ResourceManager.GetString("Thumbnail", resourceCulture);
            }
        }

        /// <summary>
        ///   傾斜 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Tilt {
            get {
                return ResourceManager.GetString("Tilt", resourceCulture);
            }
        }

        /// <summary>
        ///   傾斜計調整 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TiltAdjust {
            get {
                return ResourceManager.GetString("TiltAdjust", resourceCulture);
            }
        }

        /// <summary>
        ///   傾斜補正 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TiltCalibration {
            get {
                return ResourceManager.GetString("TiltCalibration", resourceCulture);
            }
        }

        /// <summary>
        ///   TM に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TMeasure {
            get {
                return ResourceManager.GetString("TMeasure", resourceCulture);
            }
        }

        /// <summary>
        ///   奥へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToBack {
            get {
                return ResourceManager.GetString("ToBack", resourceCulture);
            }
        }

        /// <summary>
        ///   下へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToDown {
            get {
                return ResourceManager.GetString("ToDown", resourceCulture);
            }
        }

        /// <summary>
        ///   手前へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToFront {
            get {
                return ResourceManager.GetString("ToFront", resourceCulture);
            }
        }

        /// <summary>
        ///   表観測 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToFukuroObservation {
            get {
                return ResourceManager.GetString("ToFukuroObservation", resourceCulture);
            }
        }

        /// <summary>
        ///   左へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToLeft {
            get {
                return ResourceManager.GetString("ToLeft", resourceCulture);
            }
        }

        /// <summary>
        ///   公差 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Tolerance {
            get {
                return ResourceManager.GetString("Tolerance", resourceCulture);
            }
        }

        /// <summary>
        ///   次へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToNextData {
            get {
                return ResourceManager.GetString("ToNextData", resourceCulture);
            }
        }

        /// <summary>
        ///   観測部位へ移動 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToObservationPart {
            get {
                return ResourceManager.GetString("ToObservationPart", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool10 {
            get {
                object obj = ResourceManager.GetObject("tool10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool11 {
            get {
                object obj = ResourceManager.GetObject("tool11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool40 {
            get {
                object obj = ResourceManager.GetObject("tool40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool50 {
            get {
                object obj = ResourceManager.GetObject("tool50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool60 {
            get {
                object obj = ResourceManager.GetObject("tool60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool70 {
            get {
                object obj = ResourceManager.GetObject("tool70", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool71 {
            get {
                object obj = ResourceManager.GetObject("tool71", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap tool90 {
            get {
                object obj = ResourceManager.GetObject("tool90", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap toolB0 {
            get {
                object obj = ResourceManager.GetObject("toolB0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap toolD0 {
            get {
                object obj = ResourceManager.GetObject("toolD0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap toolE0 {
            get {
                object obj = ResourceManager.GetObject("toolE0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap toolF0 {
            get {
                object obj = ResourceManager.GetObject("toolF0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   選択されたフォルダのパスの文字数が約258文字（※ファイルのフルパスは259文字です）を超えているため、他の階層に移動、 または上位のフォルダを変更するなど、保存する場所を変えてください。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TooLongSelectedFolderPath {
            get {
                return ResourceManager.GetString("TooLongSelectedFolderPath", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap toolR0 {
            get {
                object obj = ResourceManager.GetObject("toolR0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap toolR1 {
            get {
                object obj = ResourceManager.GetObject("toolR1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   裏観測 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToOuroObservation {
            get {
                return ResourceManager.GetString("ToOuroObservation", resourceCulture);
            }
        }

        /// <summary>
        ///   頂0 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Top0 {
            get {
                return ResourceManager.GetString("Top0", resourceCulture);
            }
        }

        /// <summary>
        ///   前へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToPrevData {
            get {
                return ResourceManager.GetString("ToPrevData", resourceCulture);
            }
        }

        /// <summary>
        ///   右へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToRight {
            get {
                return ResourceManager.GetString("ToRight", resourceCulture);
            }
        }

        /// <summary>
        ///   「 セレクトプレート登録 」で使用する点をAR画面のプレートを操作して選択してください。選択後は画面タッチで抑止モードが解除されます。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToSelectPoint {
            get {
                return ResourceManager.GetString("ToSelectPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   TS に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TotalStation {
            get {
                return ResourceManager.GetString("TotalStation", resourceCulture);
            }
        }

        /// <summary>
        ///   上へ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ToUp {
            get {
                return ResourceManager.GetString("ToUp", resourceCulture);
            }
        }

        /// <summary>
        ///   視準点一覧 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TpList {
            get {
                return ResourceManager.GetString("TpList", resourceCulture);
            }
        }

        /// <summary>
        ///   Tｺﾝﾊﾟｸﾄ視準点一覧 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TpSearch {
            get {
                return ResourceManager.GetString("TpSearch", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap triangle {
            get {
                object obj = ResourceManager.GetObject("triangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Brimetoメニュー に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string BrimetoMenu {
            get {
                return ResourceManager.GetString("BrimetoMenu", resourceCulture);
            }
        }

        /// <summary>
        ///   トラッキング設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TrkSetting {
            get {
                return ResourceManager.GetString("TrkSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   回転 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Truning {
            get {
                return ResourceManager.GetString("Truning", resourceCulture);
            }
        }

        /// <summary>
        ///   トラニオン軸 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Trunnion {
            get {
                return ResourceManager.GetString("Trunnion", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSMode {
            get {
                return ResourceManager.GetString("TSMode", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/器高＋2P設置・情報表示
        ///※情報表示から他の設定に移行可 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSMode2PointSetup {
            get {
                return ResourceManager.GetString("TSMode2PointSetup", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/器高＋3P設置・情報表示
        ///※情報表示から他の設定に移行可 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSMode3PointSetup {
            get {
                return ResourceManager.GetString("TSMode3PointSetup", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/与点入力再び可能 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSModeBenchmark {
            get {
                return ResourceManager.GetString("TSModeBenchmark", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/器高入力再び可能 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSModeHeightSetup {
            get {
                return ResourceManager.GetString("TSModeHeightSetup", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/器高＋2P入力再び可能 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSModeKnownSetup {
            get {
                return ResourceManager.GetString("TSModeKnownSetup", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/設定中 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSModeSettei {
            get {
                return ResourceManager.GetString("TSModeSettei", resourceCulture);
            }
        }

        /// <summary>
        ///   TSモード/設置情報表示再び可能 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSModeSetupInfo {
            get {
                return ResourceManager.GetString("TSModeSetupInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   TS設置 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TSSetup {
            get {
                return ResourceManager.GetString("TSSetup", resourceCulture);
            }
        }

        /// <summary>
        ///   追加 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Tsuikai {
            get {
                return ResourceManager.GetString("Tsuikai", resourceCulture);
            }
        }

        /// <summary>
        ///   追加出来形管理（初回） に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Tsuikai1 {
            get {
                return ResourceManager.GetString("Tsuikai1", resourceCulture);
            }
        }

        /// <summary>
        ///   追加出来形管理（追１） に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Tsuikai2 {
            get {
                return ResourceManager.GetString("Tsuikai2", resourceCulture);
            }
        }

        /// <summary>
        ///   追加出来形管理（追２） に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Tsuikai3 {
            get {
                return ResourceManager.GetString("Tsuikai3", resourceCulture);
            }
        }

        /// <summary>
        ///   追加出来形管理 精度確認 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAccuracyCheck {
            get {
                return ResourceManager.GetString("TsuikaiAccuracyCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   精度確認チェック OK ? に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAccuracyCheckConfirm {
            get {
                return ResourceManager.GetString("TsuikaiAccuracyCheckConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   追加出来形自動観測中止 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAutoAbortTitle {
            get {
                return ResourceManager.GetString("TsuikaiAutoAbortTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   全観測点のチェック が取られました。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAutoAllCheck {
            get {
                return ResourceManager.GetString("TsuikaiAutoAllCheck", resourceCulture);
            }
        }

        /// <summary>
        ///   全ての追加出来形観測が終了しました。
        ///データ集計を行います。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAutoAllMessage {
            get {
                return ResourceManager.GetString("TsuikaiAutoAllMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   タイムアウトが発生しました。
        ///処理を中止して3D形状に戻ります。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAutoHaifMessage {
            get {
                return ResourceManager.GetString("TsuikaiAutoHaifMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   追加出来形自動観測 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiAutoTitle {
            get {
                return ResourceManager.GetString("TsuikaiAutoTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   終了選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiEndCondition {
            get {
                return ResourceManager.GetString("TsuikaiEndCondition", resourceCulture);
            }
        }

        /// <summary>
        ///   精度確認の終了を選択しました。
        ///全ての観測点 A,B,C,D 以外の測量結果は無効となります。
        ///精度確認終了の場合は 「OK」 を、 以下の終了の場合は 「キャンセル」 を選択して下さい。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiEndMessage {
            get {
                return ResourceManager.GetString("TsuikaiEndMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   精度確認終了 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiEndSelect1 {
            get {
                return ResourceManager.GetString("TsuikaiEndSelect1", resourceCulture);
            }
        }

        /// <summary>
        ///   セットポイント入力なしで全体終了 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiEndSelect2 {
            get {
                return ResourceManager.GetString("TsuikaiEndSelect2", resourceCulture);
            }
        }

        /// <summary>
        ///   編集では変更できません。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiEndSettingHAMessage {
            get {
                return ResourceManager.GetString("TsuikaiEndSettingHAMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   セットポイント入力なしで終了しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiEndSettingMessage {
            get {
                return ResourceManager.GetString("TsuikaiEndSettingMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   追加No に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiNum {
            get {
                return ResourceManager.GetString("TsuikaiNum", resourceCulture);
            }
        }

        /// <summary>
        ///   追加観測 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiObservation {
            get {
                return ResourceManager.GetString("TsuikaiObservation", resourceCulture);
            }
        }

        /// <summary>
        ///   追加A～D点の再測が必要です。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiReMeasure1 {
            get {
                return ResourceManager.GetString("TsuikaiReMeasure1", resourceCulture);
            }
        }

        /// <summary>
        ///   原点、上下流方向点、延長A/B～D点の再測が必要です。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiReMeasure2 {
            get {
                return ResourceManager.GetString("TsuikaiReMeasure2", resourceCulture);
            }
        }

        /// <summary>
        ///   3D座標再測定設定画面へ移行します。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaiReMeasure3 {
            get {
                return ResourceManager.GetString("TsuikaiReMeasure3", resourceCulture);
            }
        }

        /// <summary>
        ///   追加区間セット に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TsuikaSet {
            get {
                return ResourceManager.GetString("TsuikaSet", resourceCulture);
            }
        }

        /// <summary>
        ///   角度 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Turn {
            get {
                return ResourceManager.GetString("Turn", resourceCulture);
            }
        }

        /// <summary>
        ///   視準 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TurnToHorizontal0 {
            get {
                return ResourceManager.GetString("TurnToHorizontal0", resourceCulture);
            }
        }

        /// <summary>
        ///   反対面視準 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TurnToVerticalFace {
            get {
                return ResourceManager.GetString("TurnToVerticalFace", resourceCulture);
            }
        }

        /// <summary>
        ///   2次元 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TwoDimensional {
            get {
                return ResourceManager.GetString("TwoDimensional", resourceCulture);
            }
        }

        /// <summary>
        ///   2落3上 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TwoDropThreeUP {
            get {
                return ResourceManager.GetString("TwoDropThreeUP", resourceCulture);
            }
        }

        /// <summary>
        ///   type に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }

        /// <summary>
        ///   測点未登録確認 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string UnregisteredConfirm {
            get {
                return ResourceManager.GetString("UnregisteredConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   使用しない に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Unuse {
            get {
                return ResourceManager.GetString("Unuse", resourceCulture);
            }
        }

        /// <summary>
        ///   対象外 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string UnuseMountPoint {
            get {
                return ResourceManager.GetString("UnuseMountPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   更新 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }

        /// <summary>
        ///   既に登録されている座標を選択しました。
        ///更新する場合は「更新」を
        ///新規登録の場合は「新規」を押してください。
        /// に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateCheckAtCoordRegist {
            get {
                return ResourceManager.GetString("UpdateCheckAtCoordRegist", resourceCulture);
            }
        }

        /// <summary>
        ///   更新しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string UpdateConfirm {
            get {
                return ResourceManager.GetString("UpdateConfirm", resourceCulture);
            }
        }

        /// <summary>
        ///   上円管底読定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string UpperPipeReading {
            get {
                return ResourceManager.GetString("UpperPipeReading", resourceCulture);
            }
        }

        /// <summary>
        ///   使用する測量機器を選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string UseInstrument {
            get {
                return ResourceManager.GetString("UseInstrument", resourceCulture);
            }
        }

        /// <summary>
        ///   通線工 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Utility {
            get {
                return ResourceManager.GetString("Utility", resourceCulture);
            }
        }

        /// <summary>
        ///   鉛直角A に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VA {
            get {
                return ResourceManager.GetString("VA", resourceCulture);
            }
        }

        /// <summary>
        ///   高低差D に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VD {
            get {
                return ResourceManager.GetString("VD", resourceCulture);
            }
        }

        /// <summary>
        ///   バージョン に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        /// <summary>
        ///   System.Drawing.Bitmap に類似した型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap version1 {
            get {
                object obj = ResourceManager.GetObject("version1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   鉛直角の算出方法の変更 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VerticalAngle {
            get {
                return ResourceManager.GetString("VerticalAngle", resourceCulture);
            }
        }

        /// <summary>
        ///   鉛直角の算出方法の設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VerticalAngleSetting {
            get {
                return ResourceManager.GetString("VerticalAngleSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   鉛直角面積V に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VerticalArea {
            get {
                return ResourceManager.GetString("VerticalArea", resourceCulture);
            }
        }

        /// <summary>
        ///   鉛直角誤差ずれ量(°) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VerticalError {
            get {
                return ResourceManager.GetString("VerticalError", resourceCulture);
            }
        }

        /// <summary>
        ///   鉛直角移動平均回数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VerticalMovement {
            get {
                return ResourceManager.GetString("VerticalMovement", resourceCulture);
            }
        }

        /// <summary>
        ///   鉛直角展開段数 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VerticalNum {
            get {
                return ResourceManager.GetString("VerticalNum", resourceCulture);
            }
        }

        /// <summary>
        ///   2軸夫々の画面で拡大縮小が行えます。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Viewer3D {
            get {
                return ResourceManager.GetString("Viewer3D", resourceCulture);
            }
        }

        /// <summary>
        ///   3D座標データ表示 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Viewer3DDataShowHeader {
            get {
                return ResourceManager.GetString("Viewer3DDataShowHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   3D座標範囲指定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Viewer3DRangeFilterHeader {
            get {
                return ResourceManager.GetString("Viewer3DRangeFilterHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   表示気泡 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VisibleBubble {
            get {
                return ResourceManager.GetString("VisibleBubble", resourceCulture);
            }
        }

        /// <summary>
        ///   視準設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VisionSettings {
            get {
                return ResourceManager.GetString("VisionSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   高低パーセントG(％) に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string VPer {
            get {
                return ResourceManager.GetString("VPer", resourceCulture);
            }
        }

        /// <summary>
        ///   測定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        /// <summary>
        ///   計算された座標値が理論値から非常に異なっています。
        ///保留点やターゲット視準点を取り直す、観測作業を最初からやり直すなどして原因を確認し、観測値の再測を推奨します。 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string WarningHugeXyzGap {
            get {
                return ResourceManager.GetString("WarningHugeXyzGap", resourceCulture);
            }
        }

        /// <summary>
        ///   ステーション設定(既知点)を行って下さい に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string WarningScanStationSetup {
            get {
                return ResourceManager.GetString("WarningScanStationSetup", resourceCulture);
            }
        }
    }
}
