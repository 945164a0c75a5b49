/*
 * Holds the one shared state of a progress overlay: its message, its visibility, an optional
 * cancel callback, an optional progress value with status rows, and a width derived from measuring
 * text. Callers start it with Show or ShowEver, update it through UpdateProgressValue and
 * UpdateProgressStatus, and end it with Hide. InvokeCancel runs whatever callback the latest Show
 * supplied. Every public property except ProgressValue has a private setter, so all other changes
 * go through these methods and are assigned through BaseModel's Set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace ProjectSally.Model
{
    public class ProgressMasterModel : BaseModel
    {
        private static ProgressMasterModel _instance;
        private ProgressMasterModel()
        { }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so all callers share one overlay state.
        /// </summary>
        public static ProgressMasterModel Instance()
        {
            if (_instance == null)
                _instance = new ProgressMasterModel();
            return _instance;
        }

        /// <summary>
        /// Optional DPI source, passed to FormattedText as pixels per DIP; while it is null,
        /// MeasureString uses 1.0.
        /// </summary>
        public System.Func<double> GetDpi;

        public double Width
        {
            get => _width;
            private set { Set(ref _width, value); }
        }
        private double _width = 600;

        /// <summary>
        /// プログレスメッセージ
        /// </summary>
        public string Message
        {
            get => _message;
            private set
            {
                Set(ref _message, value);

                // メッセージサイズに応じて横サイズ変更
                var textSize = MeasureString(_message);
                // Measuring runs on every assignment and needs Application.Current with a
                // DefaultFont resource. Width is the wider of the message and the Cancelling
                // resource text, plus a fixed 104. For example, a message measuring 300 and a
                // cancel text measuring 180 give 300 + 104 = 404.
                var cancelTextSize = MeasureString(Properties.Resources.Cancelling);
                var maxWidth = (textSize > cancelTextSize) ? textSize : cancelTextSize;
                var marginWidth = 104;
                Width = maxWidth + marginWidth;
            }
        }
        private string _message;
        /// <summary>
        /// プログレス表示可否
        /// </summary>
        public bool IsVisible
        {
            get => _isVisible;
            private set { Set(ref _isVisible, value); }
        }
        private bool _isVisible;

        /// <summary>
        /// 閉じるボタン表示可否
        /// </summary>
        public bool IsCancelable
        {
            get => _isCancelable;
            private set { Set(ref _isCancelable, value); }
        }
        private bool _isCancelable;

        /// <summary>
        /// Set only from Show's enableProgress and cleared by Hide; while it is false,
        /// UpdateProgressValue and UpdateProgressStatus are ignored.
        /// </summary>
        public bool IsVisibleProgress
        {
            get { return _isVisibleProgress; }
            private set { Set(ref _isVisibleProgress, value); }
        }
        private bool _isVisibleProgress;

        public ObservableCollection<ProgressStatusItem> ProgressStatusItems
        {
            get { return _progressStatusItems; }
            private set { Set(ref _progressStatusItems, value); }
        }
        private ObservableCollection<ProgressStatusItem> _progressStatusItems;

        public double ProgressValue
        {
            get => _progressValue;
            set { Set(ref _progressValue, value); }
        }
        private double _progressValue;

        public bool CanVisibleViewer
        {
            get => _canVisibleViewer;
            private set { Set(ref _canVisibleViewer, value); }
        }
        private bool _canVisibleViewer;

        /// <summary>
        /// キャンセル処理
        /// </summary>
        private Action _cancelAction = null;

        /// <summary>
        /// キャンセル不可か
        /// </summary>
        private bool _isEver = false;

        /// <summary>
        /// プログレスメッセージ表示
        /// </summary>
        public void Show(string message, Action cancelAction = null, bool enableProgress = false, bool canVisibleViewer = false)
        {
            Message = message;
            IsVisible = true;
            // The callback replaces any earlier one, and IsCancelable mirrors whether it is
            // non-null, so calling Show without a callback also removes a cancel option left by a
            // previous Show.
            _cancelAction = cancelAction;
            IsCancelable = (_cancelAction != null);

            // Every Show restarts the progress at 0 and drops the status rows of the previous run,
            // even when enableProgress is false.
            ProgressValue = 0.0;
            IsVisibleProgress = enableProgress;

            ProgressStatusItems = null;

            CanVisibleViewer = canVisibleViewer;
        }
        public void ShowEver(string message)
        {
            // Shows without cancel or progress, then latches _isEver. Nothing in this class clears
            // that flag, so every later Hide leaves the overlay visible, while a later Show still
            // replaces the message.
            Show(message);
            _isEver = true;
        }

        /// <summary>
        /// プログレスを閉じる
        /// </summary>
        public void Hide()
        {
            // Resets visibility, callback, progress and the viewer flag, but leaves Message and
            // IsCancelable as they were; the next Show overwrites both.
            if (!_isEver)
            {
                IsVisible = false;
                _cancelAction = null;

                ProgressValue = 0.0;
                IsVisibleProgress = false;

                ProgressStatusItems = null;

                CanVisibleViewer = false;
            }
        }

        public void UpdateProgressValue(double val)
        {
            if (IsVisibleProgress)
            {
                ProgressValue = val;
            }
        }

        public void UpdateProgressStatus(IEnumerable<ProgressStatusItem> val)
        {
            if (IsVisibleProgress)
            {
                // The rows are copied into a fresh collection and the property itself is replaced,
                // so bindings receive a new collection rather than item changes.
                ProgressStatusItems = new ObservableCollection<ProgressStatusItem>(val);
            }
        }

        /// <summary>
        /// キャンセル処理
        /// </summary>
        public void InvokeCancel()
        {
            // Does nothing when no callback was given or after Hide has cleared it.
            _cancelAction?.Invoke();
        }

        private double MeasureString(string measure)
        {
            var dpi = (GetDpi == null) ? 1.0 : GetDpi();

            Typeface typeFace = new Typeface(Application.Current.Resources["DefaultFont"] as
                FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            // FontSizeConverter turns 16pt into device-independent pixels: 16 × 96 / 72 ≈ 21.33.
            double fontSize = (double)new FontSizeConverter().ConvertFromString("16pt");

            var text = new FormattedText(
                                measure,
                                CultureInfo.CurrentCulture,
                                FlowDirection.LeftToRight,
                                typeFace, fontSize,
                                Brushes.Black, dpi);

            // The width is in device-independent pixels and feeds the Width calculation in the
            // Message setter.
            return text.Width;
        }
    }
}
