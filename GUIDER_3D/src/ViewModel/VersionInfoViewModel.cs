using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.Ssi;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// ポップアップソフトウェア情報のViewModel
    /// </summary>
    public class VersionInfoViewModel : BasePopupViewModel
    {
        #region Fields
        private string _version;
        private string _copyright;
        private string _currentAuthCode;
        #endregion

        #region Properties

        /// <summary>
        /// 認証コマンド
        /// </summary>
        public SyncCommand AuthCommand { get; }
        public SyncCommand OutputSupportLogCommand { get; }
        public SyncCommand OutputInternalLogCommand { get; }

        /// <summary>
        /// ソフトウェアバージョン
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }

            private set
            {
                Set(ref _version, value);
            }
        }

        /// <summary>
        /// 著作権情報
        /// </summary>
        public string Copyright
        {
            get
            {
                return _copyright;
            }

            private set
            {
                Set(ref _copyright, value);
            }
        }

        /// <summary>
        /// 現在の認証コード
        /// </summary>
        public string CurrentAuthCode
        {
            get
            {
                return _currentAuthCode;
            }

            private set
            {
                Set(ref _currentAuthCode, value);
            }
        }

        /// <summary>
        /// ００７が認証されているか
        /// </summary>
        public bool CanOdan => AuthenticationViewModel.CanOdan;
        /// <summary>
        /// Both flags are read straight from AuthenticationViewModel. Init raises change for them
        /// only when a 20-character code was found; on its earlier returns the view keeps its old
        /// values.
        /// </summary>
        public bool CanSurveyCalc => AuthenticationViewModel.CanSurveyCalc;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionInfoViewModel() : base(PopupType.VersionInfo)
        {
            AuthCommand = new SyncCommand(DoAuth);
            OutputSupportLogCommand = new SyncCommand(OutputSupportLog);
            OutputInternalLogCommand = new SyncCommand(OutputInternalLog);
            UseOk = false;
        }

        /// <summary>
        /// 表示時の設定
        /// </summary>
        public override void OnShown()
        {
            //assemblyからバージョンと著作権情報取得
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            Version = executingAssembly.GetName().Version.ToString();
            object[] attributes = executingAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            Copyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;

            //認証コードあれば表示
            Init();
        }

        /// <summary>
        /// 認証画面表示
        /// </summary>
        private void DoAuth()
        {
            BaseViewModel.Popup.Show(PopupType.Auth, null);
        }

        private void Init()
        {
            // Returns without changes when no code is found or its length is not 20, so
            // CurrentAuthCode keeps any earlier value.
            var ret = Utility.GetAuthCode(Path.Combine(App.RootDir, "License.xml"));
            if (ret == null) return;

            string _key = ret;
            if (_key.Length != 20) return;

            List<string> codeList = GetAuthCodeList(_key, 4);
            // A 20-character key split every 4 characters gives exactly 5 parts, so
            // ABCDEFGHIJKLMNOPQRST becomes ABCD-EFGH-IJKL-MNOP-QRST.
            if (codeList.Count == 5)
            {
                CurrentAuthCode = string.Join("-", codeList);
            }

            RaisePropertyChanged("CanOdan");
            RaisePropertyChanged("CanSurveyCalc");
        }

        /// <summary>
        /// 認証コードをリストに変換
        /// </summary>
        /// <param name="self"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private List<string> GetAuthCodeList(string self, int count)
        {
            // Splits self into chunks of count characters, with a shorter last chunk when the
            // length is not a multiple. For example, length 10 with count 4 gives span 3 and
            // chunks of 4, 4 and 2.
            var ret = new List<string>();

            // 切り上げ計算。ここでは切り上げ値で配列をつくります。
            int span = (int)Math.Ceiling(self.Length / (double)count);

            for (int idx = 0; idx < span; ++idx)
            {
                int sidx = count * idx;

                //繰返し中にselfがすでにスパンを超えている場合に脱出
                if (!(self.Length > sidx))
                {
                    break;
                }

                if (self.Length < sidx + count)
                {
                    // 切り上げに対応するための条件式です。
                    // 配列格納位置が選択された文字列を超えた場合は、末尾までを格納します。
                    ret.Add(self.Substring(sidx));
                }
                else
                {
                    ret.Add(self.Substring(sidx, count));
                }
            }

            return ret;
        }

        private async void OutputSupportLog()
        {
            // The progress dialog is hidden in the finally block inside the task, so it closes on
            // both success and failure.
            BaseViewModel.Progress.Show("出力中...", null, false, false);
            bool result = false;

            // The folder and zip names carry the local time to the minute (yyyyMMddHHmm).
            string baseLogDir = "SupportLog_GUIDER_3D_" + DateTime.Now.ToString("yyyyMMddHHmm");
            await Task.Run(() =>
            {
                string runDir = App.RootDir;
                string homeDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string workDir = Path.Combine(homeDir, baseLogDir);
                string errDir = Path.Combine(workDir, "err");
                string sslogDir = Path.Combine(workDir, "ssilog");
                try
                {
                    Directory.CreateDirectory(workDir);
                    Directory.CreateDirectory(errDir);
                    Directory.CreateDirectory(sslogDir);

                    // Error and log files are renamed from their extension, so a file ending in .3
                    // becomes err_3.txt and its base name is dropped.
                    foreach (var item in Directory.GetFiles(Path.Combine(runDir, ".err")))
                    {
                        var info = new FileInfo(item);
                        File.Copy(item, Path.Combine(errDir, "err_" + info.Extension.Trim(new char[] { '.' }) + ".txt"));
                    }
                    foreach (var item in Directory.GetFiles(Path.Combine(runDir, ".log")))
                    {
                        var info = new FileInfo(item);
                        File.Copy(item, Path.Combine(workDir, "log_" + info.Extension.Trim(new char[] { '.' }) + ".txt"));
                    }

                    // SSI log files keep their own names.
                    foreach (var item in Directory.GetFiles(Path.Combine(runDir, ".ssilog")))
                    {
                        var info = new FileInfo(item);
                        File.Copy(item, Path.Combine(sslogDir, info.Name));
                    }

                    // If this copy fails, the empty catch leaves result false and no zip is made,
                    // since zipping comes after it.
                    File.Copy(Path.Combine(runDir, ".log.current"), Path.Combine(workDir, "log_current.txt"));

                    //zip化
                    ZipFile.CreateFromDirectory(workDir, workDir + ".zip", CompressionLevel.Optimal, false);
                    result = true;
                }
                catch
                {
                }
                finally
                {
                    //作業ディレクトリ削除
                    if (Directory.Exists(workDir)) { Directory.Delete(workDir, true); }
                    BaseViewModel.Progress.Hide();
                }
            });

            // result is set inside the task and read only after the await has finished.
            if (result)
            {
                await App.Information(Resources.Information, "デスクトップ上に出力が完了しました。" + Environment.NewLine + "ZIP: " + baseLogDir + ".zip", IconType.Information, true);
            }
            else
            {
                await App.Error(Resources.Error, "出力に失敗しました。", IconType.Error, true, "");
            }
        }

        private async void OutputInternalLog()
        {
            // Internal logs are collected only after disconnecting; declining the confirmation
            // ends the action without doing anything.
            if (ConnectionManager.IsConnected)
            {
                if (!await App.Confirm(Resources.Confirm, "内部ログ出力のためには、器械から切断する必要があります。" + Environment.NewLine + "切断してよろしいですか？", IconType.Confirm, true)) return;
                await ConnectionManager.Disconnect(default(Brimeto.Ssi.DisconnectMode), null);
            }

            // Both paths are built from the folder of the running assembly, not from App.RootDir.
            string logCollector = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "LogCollector", "LogCollector.exe");
            string logCollectorHelp = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "LogCollector", "LogCollector.pdf");
            // If LogCollector.exe is absent the method ends silently, and the help file is offered
            // only when both files exist.
            if (File.Exists(logCollector))
            {
                if (File.Exists(logCollectorHelp))
                {
                    if (await App.Confirm(Resources.Confirm, "ログコレクタのヘルプファイルを利用しますか？", IconType.Confirm, true))
                    {
                        Process p = Process.Start(logCollectorHelp);
                    }
                }

                BaseViewModel.Progress.Show("出力中...", null, false, false);
                await Task.Run(() =>
                {
                    // The wait runs on a background task, and the progress dialog is hidden only
                    // after the program exits.
                    Process p = Process.Start(logCollector);
                    p.WaitForExit();

                    BaseViewModel.Progress.Hide();
                });
            }
        }
    }
}
