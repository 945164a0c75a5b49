/*
 * Checks a 20-character license code against the device serial and the running assembly version,
 * saves a code that passes, and then moves on to connecting the instrument. Init reads the serial
 * from the licensing library and keeps its last 10 characters, upper-cased, in SerialCode. It then
 * loads the stored code from License.xml under App.RootDir and splits it into five 4-character
 * groups bound to AuthCode1–AuthCode5. The constructor checks the stored code and either starts
 * the connection flow or shows the auth popup with a true attribute, which OnShown reads into
 * _isFirst. CheckAuth decodes a code with Encryptor and SHUFFLE_PATTERN, tests the serial and
 * feature bits, sets the static CanOdan and CanSurveyCalc flags, and invokes AuthCompletedAction.
 */
using Melvovex.Encrypt;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Brimeto.Licensing;
using Log = Melvovex.Logger.Logger;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 認証画面の処理
    /// </summary>
    public class AuthenticationViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Single-bit masks tested against the feature value decoded in CheckAuth; 0x010 is 16, so
        /// the five masks hold bits 0 to 4.
        /// </summary>
        private static readonly byte _surveyBasic = 0x01;
        private static readonly byte _scan = 0x02;
        private static readonly byte _surveyObservation = 0x04;
        private static readonly byte _odanObservation = 0x08;
        private static readonly byte _surveyCalc = 0x010;

        /// <summary>
        /// Set from the popup attribute in OnShown. When true, a successful accept goes on to the
        /// connection flow, and closing asks whether to end the program.
        /// </summary>
        private bool _isFirst = false;

        #region private変数

        /// <summary>
        /// ライセンスファイルのパス
        /// </summary>
        private string LicensePath => Path.Combine(App.RootDir, _licenseFile);

        /// <summary>
        /// Read through LicensePath, which both Init (reading) and DoAuth/CheckAuth (writing) use.
        /// </summary>
        private readonly string _licenseFile = "License.xml";

        /// <summary>
        /// シリアルコード
        /// </summary>
        private string _serialCode = string.Empty;

        /// <summary>
        /// 認証番号
        /// </summary>
        private string _authCode = string.Empty;

        /// <summary>
        /// 認証番号0世代
        /// </summary>
        private string _authCode1 = string.Empty;

        /// <summary>
        /// 認証番号1世代
        /// </summary>
        private string _authCode2 = string.Empty;

        /// <summary>
        /// 認証番号2世代
        /// </summary>
        private string _authCode3 = string.Empty;

        /// <summary>
        /// 認証番号3世代
        /// </summary>
        private string _authCode4 = string.Empty;

        /// <summary>
        /// 認証番号4世代
        /// </summary>
        private string _authCode5 = string.Empty;

        /// <summary>
        /// Both ReverseFromPassCode and GeneratePassCode in CheckAuth are given this pattern, so
        /// changing it changes which codes CheckAuth accepts and what it writes back.
        /// </summary>
        private static readonly string[] SHUFFLE_PATTERN = new[] {
                "30721465",
                "12643570",
                "47201536",
                "21543067",
                "06243175",
                "51324670",
                "07621534",
                "64253071" };
        #endregion private変数

        #region public変数

        /// <summary>
        /// 自動出力が可能か
        /// </summary>
        public static bool CanOdan
        {
            // Static, so it outlives the view model; only CheckAuth assigns it, and it only ever
            // assigns true.
            get; private set;
        }

        /// <summary>
        /// 自動出力が可能か
        /// </summary>
        public static bool CanSurveyCalc
        {
            // Static like CanOdan, and likewise only set to true, by CheckAuth.
            get; private set;
        }

        /// <summary>
        /// 認証完了時の処理
        /// </summary>
        public static Action AuthCompletedAction { get; set; }

        /// <summary>
        /// シリアルコード
        /// </summary>
        public string SerialCode
        {
            get { return _serialCode; }
            // CheckAuth takes the last six characters of this value, so it must hold at least six
            // when a non-empty code is checked.
            set { Set(ref _serialCode, value, nameof(SerialCode)); }
        }

        /// <summary>
        /// 認証番号0世代
        /// </summary>
        public string AuthCode1
        {
            get { return _authCode1; }
            // DoAuth reads the backing fields of all five groups directly and concatenates them in
            // order 1 to 5.
            set { Set(ref _authCode1, value, nameof(AuthCode1)); }
        }
        /// <summary>
        /// 認証番号1世代
        /// </summary>
        public string AuthCode2
        {
            get { return _authCode2; }
            set { Set(ref _authCode2, value, nameof(AuthCode2)); }
        }
        /// <summary>
        /// 認証番号2世代
        /// </summary>
        public string AuthCode3
        {
            get { return _authCode3; }
            set { Set(ref _authCode3, value, nameof(AuthCode3)); }
        }
        /// <summary>
        /// 認証番号3世代
        /// </summary>
        public string AuthCode4
        {
            get { return _authCode4; }
            set { Set(ref _authCode4, value, nameof(AuthCode4)); }
        }
        /// <summary>
        /// 認証番号4世代
        /// </summary>
        public string AuthCode5
        {
            get { return _authCode5; }
            set { Set(ref _authCode5, value, nameof(AuthCode5)); }
        }
        #endregion public変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthenticationViewModel()
            : base(PopupType.Auth)
        {
            // Init must run first, because it fills SerialCode and _authCode. If the serial is
            // missing or shorter than 10, _authCode stays empty and CheckAuth returns false.
            Init();

            // When the stored code passes, no popup is shown here. PopUpConnectionView is async
            // void, so the constructor does not wait for the connection attempt.
            if (CheckAuth(_authCode))
            {
                // 認証済みならそのまま接続画面へ
                PopUpConnectionView();
            }
            else
            {
                // 未認証なら認証画面を表示
                Popup.Show(PopupType.Auth,true);
            }
        }
        #endregion コンストラクタ

        #region eventハンドラ

        /// <summary>
        /// 画面の表示
        /// </summary>
        public override void OnShown()
        {
            // Reset before reading Attribute, so a later show without a bool attribute counts as
            // not first.
            _isFirst = false;
            // Reloads the serial and the stored code. If the stored code is not 20 characters, the
            // AuthCode fields keep whatever they held before.
            Init();

            // The cast gives null when Attribute is not a bool, leaving _isFirst false.
            var first = Attribute as bool?;
            if (first != null)
            {
                _isFirst = first.Value;
            }
        }

        /// <summary>
        /// 認証ボタンを押す
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnAcceptAsync()
        {
            // DoAuth already shows its own error message. On failure this returns false without
            // calling the base handler.
            if (await DoAuth())
            {
                if(_isFirst == true)
                {
                    _isFirst = false;
                    // Only the first (startup) show leads on to the connection flow; later accepts
                    // just fall through to the base handler.
                    PopUpConnectionView();
                }
            }else{
                return false;
            }
            return await base.OnAcceptAsync();
        }

        public override async Task<bool> OnCloseAsync()
        {
            // On the first show, closing asks for confirmation. Yes calls App.Close and still
            // continues to the base handler; No returns false.
            if(_isFirst)
            {
                if(await App.Confirm(Resources.Confirm, Resources.AlertProgramEnd, IconType.Confirm))
                {
                    App.Close();
                }
                else
                {
                    return false;
                }
            }

            return await base.OnCloseAsync();
        }
        #endregion eventハンドラ

        #region privateメソッド


        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            // The serial must be at least 10 characters long. For example, "ab12345678xy" (12
            // characters) gives Substring(2, 10), which is "12345678XY" after upper-casing.
            var seq = LicensingFactory.CreateV1Licensing().SerialNumber.Serial;
            if (string.IsNullOrEmpty(seq)) return;
            if (10 > seq.Length) return;
            SerialCode = seq.Substring(seq.Length - 10, 10).ToUpper();
            // _authCode is stored before the null and length checks, so the constructor's
            // CheckAuth may still receive a code that is not 20 characters.
            _authCode = Utility.GetAuthCode(LicensePath);
            if (null == _authCode) return;
            if (20 != _authCode.Length) return;
            // A 20-character code in groups of 4 yields exactly 5 groups; the count check guards
            // the indexing below.
            List<string> list = GetAuthCodeList(_authCode, 4);
            if (5 == list.Count)
            {
                AuthCode1 = list[0];
                AuthCode2 = list[1];
                AuthCode3 = list[2];
                AuthCode4 = list[3];
                AuthCode5 = list[4];
            }
        }

        /// <summary>
        /// 認証番号リストの取得
        /// </summary>
        /// <param name="count">文字列の一つ当たりの文字数</param>
        /// <returns>リスト</returns>
        private List<string> GetAuthCodeList(string self, int count)
        {
            // Cuts the string into consecutive chunks of count characters, with the last chunk
            // taking whatever remains. For example, "ABCDEFGHIJ" with count 4 gives max =
            // ceil(10/4) = 3, producing "ABCD", "EFGH" and "IJ".
            List<string> list = new List<string>();

            var max = (int)Math.Ceiling((double)(self.Length) / count);
            for (var i = 0; i < max; i++)
            {
                var point = count * i;
                if (self.Length <= point)
                {
                    break;
                }
                if (self.Length < point + count)
                {
                    list.Add(self.Substring(point));
                }
                else
                {
                    list.Add(self.Substring(point, count));
                }
            }

            return list;
        }

        /// <summary>
        /// 認証シーケンス
        /// </summary>
        private async Task<bool> DoAuth()
        {
            // Only the joined length is checked, not each group. A 5-character group followed by a
            // 3-character group still passes the length test if the total is 20.
            System.Text.StringBuilder sb_auth = new System.Text.StringBuilder();
            sb_auth.Append(_authCode1).Append(_authCode2).Append(_authCode3).Append(_authCode4).Append(_authCode5);
            var auth = sb_auth.ToString();
            if (20 != auth.Length)
            {
                await App.Information(Resources.InputError, Resources.AlertErrorAuthCode);
                return false;
            }
            // Only a code that passes CheckAuth is written to the license file.
            if (CheckAuth(auth))
            {
                Utility.WriteLicenseInfo(LicensePath, auth);
                return true;
            }

            await App.Information(Resources.InputError, Resources.AlertWrongCode);
            return false;
        }

        /// <summary>
        /// 認証コードのチェック
        /// </summary>
        /// <param name="authCode"></param>
        /// <returns></returns>
        private bool CheckAuth(string authCode)
        {
            // An empty code is rejected before any use of SerialCode or the assembly version.
            if (string.IsNullOrEmpty(authCode)) return false;

            Assembly assembly = Assembly.GetExecutingAssembly();
            string ver = assembly.GetName().Version.ToString();
            ver = ver.Substring(0, 3);
            ver = ver.Replace(".", "");
            string serial = string.Empty;
            int featrue = 0x00;
            int version = 0;
            // Needs SerialCode to hold at least six characters. Init provides this whenever the
            // serial is at least 10 characters long.
            var serialLast6 = SerialCode.Substring(SerialCode.Length - 6, 6);

            Encryptor enc = new Encryptor()
            {
                ShufflePattern = SHUFFLE_PATTERN
            };

            // On success the decoder fills serial, featrue and version through ref; if decoding
            // fails, the method falls through to return false.
            if (enc.ReverseFromPassCode(authCode, ref serial, ref featrue, ref version))
            {
                //固定
                if (serialLast6 == serial
                    && (featrue & _surveyBasic) == _surveyBasic)
                {
                    //認証コード無しの場合
                    if ((featrue & _scan) == _scan)
                    {
                        // First path: the serial must match, the basic, scan and observation bits
                        // must be set, and the decoded version must be at least the assembly
                        // number. With assembly "11", a code of version 11 passes this path and
                        // version 10 does not.
                        if ((featrue & _surveyObservation) == _surveyObservation
                            && version >= int.Parse(ver))
                        {
                            //監査観測あり
                            if ((featrue & _odanObservation) == _odanObservation)
                            {
                                // Each optional bit only turns its flag on; nothing here turns a
                                // flag off.
                                CanOdan = true;
                            }
                            if ((featrue & _surveyCalc) == _surveyCalc)
                            {
                                CanSurveyCalc = true;
                            }
                            // Invoked only on success, after the flags are set; the null check
                            // allows no handler to be registered.
                            AuthCompletedAction?.Invoke();
                            return true;
                        }
                    }
                }

                //認証コード有りの場合
                if (int.Parse(ver) >= 11)
                {
                    //マイスキャンあり
                    if (serialLast6 == serial
                        && (featrue & _surveyBasic) == _surveyBasic
                        && (featrue & _scan) == _scan)
                    {
                        //監査観測あり
                        if ((featrue & _surveyObservation) == _surveyObservation
                            && version >= 10)
                        {
                            // Second path, reached only when the assembly number is at least 11: a
                            // code with the same serial and bits and version 10 or higher is
                            // regenerated as version 11. That regenerated code is shown in the
                            // five fields and saved. For example, a version-10 code on assembly
                            // "11" fails the first path and is upgraded here.
                            var auth = enc.GeneratePassCode(serial, featrue, 11);
                            List<string> list = GetAuthCodeList(auth, 4);
                            if (5 == list.Count)
                            {
                                AuthCode1 = list[0];
                                AuthCode2 = list[1];
                                AuthCode3 = list[2];
                                AuthCode4 = list[3];
                                AuthCode5 = list[4];
                            }
                            Utility.WriteLicenseInfo(LicensePath, auth);
                            if ((featrue & _odanObservation) == _odanObservation)
                            {
                                CanOdan = true;
                            }
                            if ((featrue & _surveyCalc) == _surveyCalc)
                            {
                                CanSurveyCalc = true;
                            }
                            AuthCompletedAction?.Invoke();
                            return true;
                        }
                    }
                }
            }
            // Reached when decoding fails or neither path's checks hold; the flags and the license
            // file are left untouched.
            return false;
        }

        /// <summary>
        /// (再)接続画面を表示
        /// </summary>
        private async void PopUpConnectionView()
        {
            // Tries three routes in order: a cable connection, then the device saved from last
            // time, and otherwise a plain startup. Each failure reserves the connection popup.
            if (ConnectionManager.CheckCableConnect())
            {
                if (!await ConnectionManager.CableConenct(true))
                {
                    Popup.Reserve(PopupType.Connection);
                }
            }
            else if (!string.IsNullOrEmpty(ProjectManager.GetContainer<RegCommon>().ConnectDevice))
            {
                // Split always returns at least one element, so lcd[0] exists. It is the part of
                // the saved value before the first ';'.
                var lcd = ProjectManager.GetContainer<RegCommon>().ConnectDevice.Split(';');
                // Status text naming the saved device, shown while the auto-connect runs and
                // cleared if it fails.
                InstrumentData.AutoConnectDevice = "前回の機器(" + lcd[0] + ")へ接続しています...";
                if (!await ConnectionManager.AutoConnect(lcd[0], ConfirmReconnect))
                {
                    InstrumentData.AutoConnectDevice = string.Empty;
                    Popup.Reserve(PopupType.Connection);
                }
            }
            else
            {
                // In the shown code, StartupComplete is called only on this route, where there is
                // neither a cable nor a saved device.
                App.StartupComplete();
                Popup.Reserve(PopupType.Connection);
            }
        }

        /// <summary>
        /// 再接続確認
        /// </summary>
        /// <param name="current"></param>
        /// <param name="access"></param>
        /// <returns></returns>
        private async Task<bool> ConfirmReconnect(string current, string access)
        {
            // Passes current and access as format arguments 0 and 1 of the Wi-Fi reconnect
            // message, and returns the user's answer.
            return await App.Confirm(Resources.Confirm, string.Format(Resources.ConfirmWifiReconnect, current, access));
        }
        #endregion privateメソッド
    }
}
