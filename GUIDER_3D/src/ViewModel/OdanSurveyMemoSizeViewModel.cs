/*
 * Builds a memo string from the code in the model's MemoSize_Kigou plus the size values the user
 * enters, previewing it live in Memo and saving it back to the model on OK. OnShown reads the
 * current memo and code, resets the choices while _Initialized is off so the setters do not
 * rebuild the memo, then lets SetGamen decide which inputs and picture apply before the first
 * UpdateMemo. From then on each input setter that sees a new value calls UpdateMemo, which joins
 * the enabled parts in a fixed order and can append them to the existing memo.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// メモサイズ入力ダイアログ のビューモデル
    /// </summary>
    internal class OdanSurveyMemoSizeViewModel : OdanSurveyPopupViewModel
    {

        /// <summary>
        /// メモ入力 -> [x] 上記状態に追加
        /// </summary>
        public bool MemoAdd
        {
            get => _memoAdd;
            set
            {
                // Setters return early on an unchanged value, so writing the same value again does
                // not rebuild Memo; each new value rebuilds it at once.
                if (_memoAdd == value) return;
                Set(ref _memoAdd, value);
                UpdateMemo();
            }
        }
        /// <summary>
        /// H入力
        /// </summary>
        public double HE
        {
            get => _hE;
            set
            {
                if (_hE == value) return;
                Set(ref _hE, value);
                UpdateMemo();
            }
        }
        /// <summary>
        /// W入力
        /// </summary>
        public double WE
        {
            get => _wE;
            set
            {
                if (_wE == value) return;
                Set(ref _wE, value);
                UpdateMemo();
            }
        }
        /// <summary>
        /// L入力
        /// </summary>
        public double LE
        {
            get => _lE;
            set
            {
                if (_lE == value) return;
                Set(ref _lE, value);
                UpdateMemo();
            }
        }
        /// <summary>
        /// S/E
        /// </summary>
        public SisyuType Sisyu
        {
            get => _sisyu;
            set
            {
                if (_sisyu == value) return;
                Set(ref _sisyu, value);
                UpdateMemo();
            }
        }
        /// <summary>
        /// 左右選択
        /// </summary>
        public SayuType Sayu
        {
            get => _sayu;
            set
            {
                if (_sayu == value) return;
                Set(ref _sayu, value);
                UpdateMemo();
            }
        }
        /// <summary>
        /// メモ
        /// </summary>
        public string Memo
        {
            get => _memo;
            set => Set(ref _memo, value);
        }
        /// <summary>
        /// メモフォーマット画像
        /// </summary>
        public Bitmap MemoImage
        {
            get => _memoImage;
            set => Set(ref _memoImage, value);
        }
        /// <summary>
        /// メモ不可なら非表示にする
        /// </summary>
        public bool ShowMemoImage
        {
            get => _showMemoImage;
            set => Set(ref _showMemoImage, value);
        }
        /// <summary>
        /// Height入力可能かどうか
        /// </summary>
        public bool HEEnable
        {
            get => _hEEnable;
            set => Set(ref _hEEnable, value);
        }
        /// <summary>
        /// Width入力可能かどうか
        /// </summary>
        public bool WEEnable
        {
            get => _wEEnable;
            set => Set(ref _wEEnable, value);
        }
        /// <summary>
        /// L入力可能かどうか
        /// </summary>
        public bool LEEnable
        {
            get => _lEEnable;
            set => Set(ref _lEEnable, value);
        }
        /// <summary>
        /// S/E入力可能かどうか
        /// </summary>
        public bool SisyuEnable
        {
            get => _sisyuEnable;
            set => Set(ref _sisyuEnable, value);
        }
        /// <summary>
        /// 左右入力可能かどうか
        /// </summary>
        public bool SayuEnable
        {
            get => _sayuEnable;
            set => Set(ref _sayuEnable, value);
        }

        private bool _memoAdd;
        private double _hE;
        private double _wE;
        private double _lE;
        private SisyuType _sisyu;
        private SayuType _sayu;
        private string _memo;
        private Bitmap _memoImage;
        private bool _showMemoImage;
        private bool _hEEnable;
        private bool _wEEnable;
        private bool _lEEnable;
        private bool _sisyuEnable;
        private bool _sayuEnable;

        /// <summary>
        /// _Initialized stops UpdateMemo while OnShown is still resetting inputs; _CurrentMemo is
        /// the model's memo when the popup opened; _Kigou selects the inputs and starts each new
        /// memo part.
        /// </summary>
        private bool _Initialized;
        private string _CurrentMemo;
        private string _Kigou;

        public OdanSurveyMemoSizeViewModel() : base(PopupType.OdanSurveyMemoSize)
        {
            // Starts empty rather than null so the length check in OnAcceptAsync can run even
            // before the first build.
            Memo = string.Empty;
        }



        /// <summary>
        /// //画面を出す時に通る
        /// </summary>
        public override void OnShown()
        {
            _CurrentMemo = _model.MemoSize_Memo;
            _Kigou = _model.MemoSize_Kigou;
            // Cleared first so the defaults below do not build a memo from the previous code's
            // enable flags; HE, WE and LE are not reset and keep values from an earlier showing.
            _Initialized = false;

            // Default picture, which stays for any code SetGamen does not recognise.
            MemoImage = Properties.Resources.memo_h;
            MemoAdd = true;
            Sisyu = SisyuType.Start;
            Sayu = SayuType.L;

            // SetGamen runs before any memo is built, so the first memo reflects the enable
            // flags of the current code.
            _Initialized = true;
            SetGamen();
            UpdateMemo();
            base.OnShown();
        }

        private void SetGamen()
        {
            // 一旦全て入力不可にする
            HEEnable = false;
            WEEnable = false;
            LEEnable = false;
            SisyuEnable = false;
            SayuEnable = false;
            ShowMemoImage = true;

            // UpdateMemo leaves a disabled part out entirely, so the flags set here decide the
            // memo's layout; for example "RA" hides the picture and enables only S/E, giving "RAS"
            // or "RAE".
            switch (_Kigou)
            {
                case "PF":
                case "PT":
                case "PK":
                case "KB":
                    MemoImage = Properties.Resources.memo_h;
                    HEEnable = true;
                    break;
                case "PG":
                case "PP":
                    // PG and PP share the same inputs and differ only in their picture.
                    if (_Kigou == "PG") MemoImage = Properties.Resources.memo_pg;
                    if (_Kigou == "PP") MemoImage = Properties.Resources.memo_pp;
                    HEEnable = true;
                    SayuEnable = true;
                    break;
                case "HB":
                case "HK":
                case "HT":
                case "HR":
                    MemoImage = Properties.Resources.memo_hw;
                    HEEnable = true;
                    WEEnable = true;
                    break;
                case "UU":
                    MemoImage = Properties.Resources.memo_u;
                    HEEnable = true;
                    WEEnable = true;
                    break;
                case "L1": //第1法面小段
                    MemoImage = Properties.Resources.memo_l1;
                    HEEnable = true;
                    WEEnable = true;
                    SayuEnable = true;
                    break;
                case "RA":
                case "RB":
                case "RC":
                case "RR":
                case "RI":
                case "RW":
                case "MD":
                case "MT":
                case "MH":
                case "MR":
                    ShowMemoImage = false;
                    SisyuEnable = true;
                    break;
                case "TM":
                    MemoImage = Properties.Resources.memo_tm;
                    HEEnable = true;
                    WEEnable = true;
                    SayuEnable = true;
                    break;
                case "TC":
                    MemoImage = Properties.Resources.memo_tc;
                    HEEnable = true;
                    WEEnable = true;
                    SayuEnable = true;
                    break;
                case "TK":
                    MemoImage = Properties.Resources.memo_tk;
                    HEEnable = true;
                    WEEnable = true;
                    break;
                case "LD":
                    ShowMemoImage = false;
                    LEEnable = true;
                    break;
                case "LT":
                    ShowMemoImage = false;
                    LEEnable = true;
                    break;
                case "LK":
                    ShowMemoImage = false;
                    LEEnable = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// プロパティ変更時にメモを更新する
        /// </summary>
        private void UpdateMemo()
        {
            // Setters and OnShown's defaults call this before SetGamen has run; the guard keeps
            // those calls from producing a memo.
            if (!_Initialized) return;

            // Each part is empty unless its input is enabled; numbers get one decimal place in the
            // current culture's format, so 1.5 becomes "1.5" and 2 becomes "2.0".
            string heihou="";
            if (HEEnable)
            {
                heihou = HE.ToString("0.0");
            }
            string wayou="";
            if (WEEnable)
            {
                wayou = WE.ToString("0.0");
            }

            string lengh="";
            if (LEEnable)
            {
                lengh = LE.ToString("0.0");
            }

            string sisyu="";
            if (SisyuEnable)
            {
                if(Sisyu== SisyuType.Start) sisyu = "S"; else sisyu = "E";
            }

            string sayu="";
            if (SayuEnable)
            {
                if (Sayu == SayuType.L) sayu = "L"; else sayu = "R";
            }

            // 上記状態に追加 が有効の場合、現在のメモの後ろに追加する
            string before = string.Empty;
            // The existing memo and the new part are joined by "&"; an empty existing memo or an
            // unchecked MemoAdd gives the new part alone.
            if (MemoAdd && _CurrentMemo.Length > 0)
            {
                before = _CurrentMemo + "&";
            }

            // Parts go in the order code, left/right, height, length, width, start/end; with code
            // "L1", Sayu L, HE 1.5, WE 0.8 and existing memo "AB" under MemoAdd the result is
            // "AB&L1L1.50.8".
            Memo = before + _Kigou + sayu + heihou + lengh + wayou + sisyu;
        }
        /// <summary>
        /// OKキー押し下げ時処理
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            // Memo can only be empty when the code is empty, no part is enabled and nothing is
            // being appended to.
            if (Memo.Length == 0)   // 入力データなし
            {
                await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputData, IconType.Error, true, "");
                return false;
            }
            // Only this path writes the memo back to the model; closing with the × button leaves
            // MemoSize_Memo untouched.
            _model.MemoSize_Memo = Memo;

            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
            return await base.OnAcceptAsync();
        }
        /// <summary>
        /// 画面の×ボタン押し下げ時処理
        /// </summary>
        /// <returns>
        /// 画面を閉じる場合:true 
        /// </returns>
        public override bool OnClose()
        {
            BaseViewModel.Popup.SetPopupResult(false);
            return base.OnClose();
        }
    }
}
