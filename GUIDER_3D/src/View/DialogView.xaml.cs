/*
 * Shows modal message dialogs and returns which button the user chose. Each static method builds a
 * DialogView through the private constructor, which picks buttons, checkbox, icon and sound. It
 * then shows the view modally on the owner's dispatcher or the application's, and awaits its
 * close. The click handlers record the choice in the Is…Selected properties or in DialogResult
 * before closing, and the static method reads those afterwards. The window is sized to the work
 * area, and the inner Dialog element is dragged around inside it by changing its margin.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ProjectSally.View
{
    /// <summary>
    /// DialogView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DialogView : Window
    {
        /// <summary>
        /// Set only by the button handlers, and only for the YesNo and YesNoCancel types; read by
        /// the static methods after ShowDialog returns.
        /// </summary>
        public bool IsLeftSelected { get; private set; }
        public bool IsCenterSelecte { get; private set; }
        public bool IsRightSelected { get; private set; }

        /// <summary>
        /// Kept after construction so the click handlers know whether to set DialogResult or a
        /// selection flag.
        /// </summary>
        private DialogType _dialogType;
        /// <summary>
        /// Last pointer position in window coordinates, replaced on every move so each move applies
        /// only the step since the previous event.
        /// </summary>
        private Point _mouseDown;
        /// <summary>
        /// Guards against a second press starting a new drag and against moves or releases when no
        /// drag is active.
        /// </summary>
        private bool _isMouseDown;

        /// <summary>
        /// Selects the button layout in the constructor and what each click handler records.
        /// </summary>
        private enum DialogType
        {
            Confirm, Warning, Error, Information, YesNoCancel, YesNo
        }

        private DialogView(string title, string message, DialogType type, IconType icon, bool playSound = true, string checkBoxMessage = "")
        {
            InitializeComponent();
            Width = App.WorkAreaWidth;
            Height = App.WorkAreaHeight;

            _dialogType = type;
            // Width is the measured message width plus fixed padding, e.g. a 200-unit message
            // gives 40 + 200 + 32 + 16 = 288.
            root.Width = 40 + MeasureString(message) + 32 + 16;

            // Collapsing a button stack hides that button entirely; Error and Information keep
            // only the right button, labelled OK.
            switch (_dialogType)
            {
                case DialogType.Confirm:
                    LeftButtonStack.Visibility = Visibility.Collapsed;
                    CenterButton.Content = Properties.Resources.OK;
                    RightButton.Content = Properties.Resources.Cancel;
                    CheckBoxStack.Visibility = Visibility.Collapsed;
                    break;
                case DialogType.Warning:
                    LeftButtonStack.Visibility = Visibility.Collapsed;
                    CenterButton.Content = Properties.Resources.OK;
                    RightButton.Content = Properties.Resources.Cancel;
                    break;
                case DialogType.Error:
                    LeftButtonStack.Visibility = Visibility.Collapsed;
                    CenterButtonStack.Visibility = Visibility.Collapsed;
                    RightButton.Content = Properties.Resources.OK;
                    break;
                case DialogType.Information:
                    LeftButtonStack.Visibility = Visibility.Collapsed;
                    CenterButtonStack.Visibility = Visibility.Collapsed;
                    RightButton.Content = Properties.Resources.OK;
                    break;
                case DialogType.YesNoCancel:
                    LeftButton.Content = Properties.Resources.YesNo_Yes;
                    CenterButton.Content = Properties.Resources.YesNo_No;
                    RightButton.Content = Properties.Resources.Cancel;
                    break;
                case DialogType.YesNo:
                    LeftButton.Content = Properties.Resources.YesNo_Yes;
                    CenterButtonStack.Visibility = Visibility.Collapsed;
                    RightButton.Content = Properties.Resources.YesNo_No;
                    break;
            }

            // Runs after the type switch, so the checkbox message alone decides checkbox
            // visibility for every dialog type, overriding the Confirm case above.
            if (string.IsNullOrEmpty(checkBoxMessage))
            {
                CheckBoxStack.Visibility = Visibility.Collapsed;
                CheckBox.Content = "";
            }
            else
            {
                CheckBoxStack.Visibility = Visibility.Visible;
                CheckBox.Content = checkBoxMessage;
            }

            // Stays Confirm when the icon matches none of the cases below, and in that case no
            // icon is set.
            var sound = SoundType.Confirm;

            switch (icon)
            {
                case IconType.Confirm:
                    IconPresenter.Content = Resources["ConfirmIcon"] as Viewbox;
                    sound = SoundType.Confirm;
                    break;
                case IconType.Warning:
                    IconPresenter.Content = Resources["WarningIcon"] as Viewbox;
                    sound = SoundType.Warning;
                    break;
                case IconType.Error:
                    IconPresenter.Content = Resources["ErrorIcon"] as Viewbox;
                    sound = SoundType.Error;
                    break;
                case IconType.Information:
                    IconPresenter.Content = Resources["InformationIcon"] as Viewbox;
                    sound = SoundType.Information;
                    break;
            }

            MessageBlock.Text = message;
            DialogTitle.Text = title;

            if (playSound)
            {
                // Hooked to Activated, so the sound plays each time the window is activated, not
                // just on first display.
                Activated += (s, e) =>
                {
                    SoundManager.Play(sound);
                };
            }
        }

        /// <summary>
        /// Awaits until the dialog closes and returns nothing; when owner is null the application
        /// dispatcher shows it without an owner.
        /// </summary>
        public static async Task Error(Window owner, string title, string message, IconType icon, bool playSound = true)
        {
            var v = new DialogView(title, message, DialogType.Error, icon, playSound);

            if (owner != null)
            {
                v.Owner = owner;
                await owner.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }
            else
            {
                await Application.Current.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }
        }

        /// <summary>
        /// Returns the DialogResult set by the center (true) or right (false) button.
        /// </summary>
        public static async Task<bool> Warning(Window owner, string title, string message, IconType icon, bool playSound = true)
        {
            var v = new DialogView(title, message, DialogType.Warning, icon, playSound);

            if (owner != null)
            {
                v.Owner = owner;
                return await owner.Dispatcher.InvokeAsync(() => v.ShowDialog().Value);
            }

            return await Application.Current.Dispatcher.InvokeAsync(() => v.ShowDialog().Value);
        }

        /// <summary>
        /// Same show path as Error, with the Information layout.
        /// </summary>
        public static async Task Information(Window owner, string title, string message, IconType icon, bool playSound = true)
        {
            var v = new DialogView(title, message, DialogType.Information, icon, playSound);

            if (owner != null)
            {
                v.Owner = owner;
                await owner.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }
            else
            {
                await Application.Current.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }
        }

        /// <summary>
        /// Returns true for the OK (center) button and false for Cancel (right), via DialogResult.
        /// </summary>
        public static async Task<bool> Confirm(Window owner, string title, string message, IconType icon, bool playSound = true)
        {
            var v = new DialogView(title, message, DialogType.Confirm, icon, playSound);

            if (owner != null)
            {
                v.Owner = owner;
                return await owner.Dispatcher.InvokeAsync(() => v.ShowDialog().Value);
            }

            return await Application.Current.Dispatcher.InvokeAsync(() => v.ShowDialog().Value);
        }

        /// <summary>
        /// Maps the choice as Yes (left) to true, No (center) to false, and anything else,
        /// including Cancel, to null.
        /// </summary>
        public static async Task<bool?> YesNoCancel(Window owner, string title, string message, IconType icon, bool playSound = true)
        {
            var v = new DialogView(title, message, DialogType.YesNoCancel, icon, playSound);

            if (owner != null)
            {
                v.Owner = owner;
                await owner.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }
            else
            {
                await Application.Current.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }

            if (v.IsLeftSelected)
                return true;
            else if (v.IsCenterSelecte)
                return false;
            else
                return null;
        }

        /// <summary>
        /// Uses the YesNo layout; Ret is true for Yes and false for No, and IsChecked holds the
        /// checkbox state read after close.
        /// </summary>
        public static async Task<DialogViewResult> YesNoWithCheckBox(Window owner, string title, string message, IconType icon, bool playSound = true, string checkBoxMessage = "")
        {
            var v = new DialogView(title, message, DialogType.YesNo, icon, playSound, checkBoxMessage);

            if (owner != null)
            {
                v.Owner = owner;
                await owner.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }
            else
            {
                await Application.Current.Dispatcher.InvokeAsync(() => v.ShowDialog());
            }

            var result = new DialogViewResult();

            if (v.IsLeftSelected)
                result.Ret = true;
            if (v.IsRightSelected)
                result.Ret = false;

            result.IsChecked = (bool)v.CheckBox.IsChecked;

            return result;
        }

        /// <summary>
        /// The left button is shown only for YesNo and YesNoCancel, and for those it records a Yes.
        /// </summary>
        private void LeftButton_Click(object sender, RoutedEventArgs e)
        {
            if (_dialogType == DialogType.YesNoCancel || _dialogType == DialogType.YesNo)
            {
                IsLeftSelected = true;
            }
            Close();
        }

        /// <summary>
        /// Records No for YesNoCancel, or sets DialogResult true for Confirm and Warning, where the
        /// center button is OK.
        /// </summary>
        private void CenterButton_Click(object sender, RoutedEventArgs e)
        {
            if (_dialogType == DialogType.YesNoCancel)
            {
                IsCenterSelecte = true;
            }

            if (_dialogType == DialogType.Confirm || _dialogType == DialogType.Warning)
            {
                DialogResult = true;
            }
            Close();
        }

        /// <summary>
        /// Records the right choice for YesNo and YesNoCancel, or sets DialogResult false for
        /// Confirm and Warning; for Error and Information it only closes.
        /// </summary>
        private void RightButton_Click(object sender, RoutedEventArgs e)
        {
            if (_dialogType == DialogType.YesNoCancel || _dialogType == DialogType.YesNo)
            {
                IsRightSelected = true;
            }

            if (_dialogType == DialogType.Confirm || _dialogType == DialogType.Warning)
            {
                DialogResult = false;
            }
            Close();
        }

        /// <summary>
        /// Measures the message laid out on one line in the application's DefaultFont at 12pt (16
        /// device-independent units), scaled by the window's DPI.
        /// </summary>
        private double MeasureString(string measure)
        {
            var dpi = VisualTreeHelper.GetDpi(this);
            var typeface = new Typeface(Application.Current.Resources["DefaultFont"] as FontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            var fontSize = (double)new FontSizeConverter().ConvertFromString("12pt");
            var formattedText = new FormattedText(measure, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize, Brushes.Black, dpi.PixelsPerDip);

            return formattedText.Width;
        }

        private void StartDragMove(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is UIElement window))
                return;

            if (_isMouseDown)
                return;

            _isMouseDown = true;
            _mouseDown = e.GetPosition(this);
            window.CaptureMouse();
        }

        private void DragMove(object sender, MouseEventArgs e)
        {
            if (!(sender is UIElement window))
                return;

            if (!_isMouseDown)
                return;

            var currentPosition = e.GetPosition(this);
            var margin = Dialog.Margin;
            // The pointer delta is doubled, e.g. margin left 100 and a 5-unit move right gives
            // 110.
            var left = margin.Left + (currentPosition.X - _mouseDown.X) * 2;
            var top = margin.Top + (currentPosition.Y - _mouseDown.Y) * 2;

            // A move that would push the dialog past the window edge is dropped for that axis,
            // e.g. window 1000, dialog 400, left 650 gives 1050 > 1000, so left stays put.
            if (Math.Abs(left) + Dialog.ActualWidth > ActualWidth)
            {
                left = margin.Left;
            }
            if (Math.Abs(top) + Dialog.ActualHeight > ActualHeight)
            {
                top = margin.Top;
            }

            Dialog.Margin = new Thickness(left, top, 0, 0);

            // Taken after the margin update, so the next move is measured from here.
            _mouseDown = currentPosition;
        }

        private void EndDragMove(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is UIElement window))
                return;

            if (!_isMouseDown)
                return;

            _isMouseDown = false;
            // Releases the capture taken in StartDragMove, so moves outside the element stop
            // reaching DragMove.
            window.ReleaseMouseCapture();
        }

        /// <summary>
        /// Scales the Dialog element from root's rendered size, e.g. root 300 wide gives 528, then
        /// clamps each side to the work area minus 10.
        /// </summary>
        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Dialog.Width = root.ActualWidth * 1.76;
            Dialog.Height = root.ActualHeight * 1.76;

            if (Dialog.Width > App.WorkAreaWidth)
            {
                Dialog.Width = App.WorkAreaWidth - 10;
            }
            if (Dialog.Height > App.WorkAreaHeight)
            {
                Dialog.Height = App.WorkAreaHeight - 10;
            }
        }
    }

    /// <summary>
    /// Return type of YesNoWithCheckBox; both values default to false.
    /// </summary>
    public class DialogViewResult
    {
        public bool Ret { get; set; } = false;
        public bool IsChecked { get; set; } = false;

        public DialogViewResult() { }
    }
}
