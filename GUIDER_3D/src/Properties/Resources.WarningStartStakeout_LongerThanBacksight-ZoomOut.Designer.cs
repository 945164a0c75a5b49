namespace ProjectSally.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   &gt;に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WarningStartStakeout_LongerThanBacksight {
            get {
                return ResourceManager.GetString("WarningStartStakeout_LongerThanBacksight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XYZ座標が入力されていない点があるため現在の器械点では観測開始できません。
        ///システム設定から観測点に設定し、器械点情報を入力して下へに表示されたチェックを付けたあと後視方向観測を行ってください。
        ///観測を続ける場合、標準偏差は計算しないモードで観測します。 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WarningStartStakeout_Not3DCoordinate {
            get {
                return ResourceManager.GetString("WarningStartStakeout_Not3DCoordinate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   天候 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string Weather {
            get {
                return ResourceManager.GetString("Weather", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ホワイトバランス に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WhiteBalance {
            get {
                return ResourceManager.GetString("WhiteBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワイド広角角度 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WideAngle {
            get {
                return ResourceManager.GetString("WideAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   広がり に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string Widening {
            get {
                return ResourceManager.GetString("Widening", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiPassword {
            get {
                return ResourceManager.GetString("WifiPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ※ AP10、SX12のみ機能します に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiPasswordOnlySX12 {
            get {
                return ResourceManager.GetString("WifiPasswordOnlySX12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードリセット に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiPasswordReset {
            get {
                return ResourceManager.GetString("WifiPasswordReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワードをリセットしましたが よろしいですか？ に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiPasswordResetMessage {
            get {
                return ResourceManager.GetString("WifiPasswordResetMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスワード設定 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiPasswordSett {
            get {
                return ResourceManager.GetString("WifiPasswordSett", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WEP に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WiFiProfileXml_None {
            get {
                return ResourceManager.GetString("WiFiProfileXml_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WEP に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WiFiProfileXml_WEP {
            get {
                return ResourceManager.GetString("WiFiProfileXml_WEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wi-Fi設定 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiSett {
            get {
                return ResourceManager.GetString("WifiSett", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wi-Fi接続できるネットワークアダプタがみつかりませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WifiSettingsNotAvailable {
            get {
                return ResourceManager.GetString("WifiSettingsNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無風 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string Windless {
            get {
                return ResourceManager.GetString("Windless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   風力 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WindPower {
            get {
                return ResourceManager.GetString("WindPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   書き込みに失敗しました に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string WritingError {
            get {
                return ResourceManager.GetString("WritingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;X&apos; に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string X {
            get {
                return ResourceManager.GetString("X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   XYZ に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string XYZ {
            get {
                return ResourceManager.GetString("XYZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Y&apos; に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string Y {
            get {
                return ResourceManager.GetString("Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap yacho {
            get {
                object obj = ResourceManager.GetObject("yacho", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   No に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string YesNo_No {
            get {
                return ResourceManager.GetString("YesNo_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Yes に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string YesNo_Yes {
            get {
                return ResourceManager.GetString("YesNo_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &apos;Z&apos; に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string Z {
            get {
                return ResourceManager.GetString("Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap zahyo {
            get {
                object obj = ResourceManager.GetObject("zahyo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   座標値チェック に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ZahyoHenkanSokutei {
            get {
                return ResourceManager.GetString("ZahyoHenkanSokutei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前視視通観測 に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string Zenbu {
            get {
                return ResourceManager.GetString("Zenbu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ゼロセット に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ZeroSet {
            get {
                return ResourceManager.GetString("ZeroSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ズームイン に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ZoomIn {
            get {
                return ResourceManager.GetString("ZoomIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ズームアウト に似たローカライズされた文字列を検索します。
        /// </summary>
        public static string ZoomOut {
            get {
                return ResourceManager.GetString("ZoomOut", resourceCulture);
            }
        }        
    }
}
