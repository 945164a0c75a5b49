/*
 * Implements an on-screen numeric keypad that is shown in a popup next to a NumericBox or
 * StackNumericBox and turns button presses into Win32 keyboard messages. These messages are posted
 * to the main window of the first running process whose name contains "GUIDER_3D". Opening is
 * driven by IsOpen: the first time it becomes true for an editable target, HookupParentPopup
 * builds a root Popup tied to this control's Popup properties. Setting State to Hidden shrinks the
 * control with a short animation and then closes and discards that popup, so the next opening
 * builds a fresh one. Back, Left and Right repeat while held, after a 500 ms delay, through a
 * one-shot timer and an async loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace ProjectSally.Controls
{
    public partial class NumericKeyboardControl : UserControl
    {
        /// <summary>
        /// These properties are re-owned from Popup rather than registered anew, so that
        /// Popup.CreateRootPopup can link the popup's own placement and open state to the matching
        /// properties on this control.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty = Popup.PlacementProperty.AddOwner(typeof(NumericKeyboardControl));
        public static readonly DependencyProperty PlacementTargetProperty = Popup.PlacementTargetProperty.AddOwner(typeof(NumericKeyboardControl));
        public static readonly DependencyProperty PlacementRectangleProperty = Popup.PlacementRectangleProperty.AddOwner(typeof(NumericKeyboardControl));
        public static readonly DependencyProperty HorizontalOffsetProperty = Popup.HorizontalOffsetProperty.AddOwner(typeof(NumericKeyboardControl));
        public static readonly DependencyProperty VerticalOffsetProperty = Popup.VerticalOffsetProperty.AddOwner(typeof(NumericKeyboardControl));
        public static readonly DependencyProperty StaysOpenProperty = Popup.StaysOpenProperty.AddOwner(typeof(NumericKeyboardControl));
        public static readonly DependencyProperty CustomPopupPlacementCallbackProperty = Popup.CustomPopupPlacementCallbackProperty.AddOwner(typeof(NumericKeyboardControl));
        /// <summary>
        /// Binds two-way by default, so a bound source also sees the false written when the hide
        /// animation completes. The callback acts only on the change to true.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty = Popup.IsOpenProperty.AddOwner(typeof(NumericKeyboardControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsOpenPropertyChangedCallback));

        /// <summary>
        /// Normal opens the keyboard and Hidden starts the shrink animation. Any other value is
        /// ignored by the callback.
        /// </summary>
        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(KeyboardState), typeof(NumericKeyboardControl), new FrameworkPropertyMetadata(KeyboardState.Normal, StatePropertyChangedCallback));
        /// <summary>
        /// Default of 0, so width and height collapse unless the host sets NormalHeight and
        /// NormalWidth. Both are applied when the popup is built and are the starting sizes of the
        /// hide animation.
        /// </summary>
        public static readonly DependencyProperty NormalHeightProperty = DependencyProperty.Register("NormalHeight", typeof(double), typeof(NumericKeyboardControl), new FrameworkPropertyMetadata((double)0));
        public static readonly DependencyProperty NormalWidthProperty = DependencyProperty.Register("NormalWidth", typeof(double), typeof(NumericKeyboardControl), new FrameworkPropertyMetadata((double)0));

        /// <summary>
        /// Null means no popup exists yet. It is created on the first opening and reset to null
        /// when the hide animation completes.
        /// </summary>
        private Popup _parentPopup;
        private Storyboard _storyboard;
        /// <summary>
        /// Milliseconds used as the duration of both hide animations.
        /// </summary>
        private const double AnimationDelay = 75;

        public PlacementMode Placement
        {
            get { return (PlacementMode)GetValue(PlacementProperty); }
            set { SetValue(PlacementProperty, value); }
        }

        public UIElement PlacementTarget
        {
            get { return (UIElement)GetValue(PlacementTargetProperty); }
            set { SetValue(PlacementTargetProperty, value); }
        }

        public Rect PlacementRectangle
        {
            get { return (Rect)GetValue(PlacementRectangleProperty); }
            set { SetValue(PlacementRectangleProperty, value); }
        }

        public double HorizontalOffset
        {
            get { return (double)GetValue(HorizontalOffsetProperty); }
            set { SetValue(HorizontalOffsetProperty, value); }
        }

        public double VerticalOffset
        {
            get { return (double)GetValue(VerticalOffsetProperty); }
            set { SetValue(VerticalOffsetProperty, value); }
        }

        public bool StaysOpen
        {
            get { return (bool)GetValue(StaysOpenProperty); }
            set { SetValue(StaysOpenProperty, value); }
        }

        public CustomPopupPlacementCallback CustomPopupPlacementCallback
        {
            get { return (CustomPopupPlacementCallback)GetValue(CustomPopupPlacementCallbackProperty); }
            set { SetValue(CustomPopupPlacementCallbackProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public KeyboardState State
        {
            get { return (KeyboardState)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        public double NormalHeight
        {
            get { return (double)GetValue(NormalHeightProperty); }
            set { SetValue(NormalHeightProperty, value); }
        }

        public double NormalWidth
        {
            get { return (double)GetValue(NormalWidthProperty); }
            set { SetValue(NormalWidthProperty, value); }
        }

        /// <summary>
        /// Maps each button Tag to the wParam posted for it. Tags missing from this table throw in
        /// Key_eve, and the empty catch there drops the press.
        /// </summary>
        private static readonly Dictionary<string, IntPtr> wParams = new Dictionary<string, IntPtr>()
        {
            {"0", new IntPtr(0x30)},
            {"1", new IntPtr(0x31)},
            {"2", new IntPtr(0x32)},
            {"3", new IntPtr(0x33)},
            {"4", new IntPtr(0x34)},
            {"5", new IntPtr(0x35)},
            {"6", new IntPtr(0x36)},
            {"7", new IntPtr(0x37)},
            {"8", new IntPtr(0x38)},
            {"9", new IntPtr(0x39)},
            {".", new IntPtr(0xBE)},
            { "-", new IntPtr(0xBD)},
        };


        /// <summary>
        /// Tags in this list are posted as WM_KEYUP instead of WM_CHAR.
        /// </summary>
        private static readonly List<string> Msgs = new List<string>() { ".", "-" };

        private const uint WM_CHAR = 0x0102;
        private const uint WM_KEYDOWN = 0x0100;
        private const uint WM_KEYUP = 0x0101;

        private static readonly IntPtr VK_BACK = new IntPtr(0x08);
        private static readonly IntPtr VK_LEFT = new IntPtr(0x25);
        private static readonly IntPtr VK_RIGHT = new IntPtr(0x27);

        /// <summary>
        /// One-shot delay before auto-repeat starts. OnLongPressed stops the timer on its first
        /// tick.
        /// </summary>
        DispatcherTimer _longPressTimer = new DispatcherTimer(DispatcherPriority.Background);
        public NumericKeyboardControl()
        {
            this.InitializeComponent();

            _longPressTimer.Interval = TimeSpan.FromMilliseconds(500);
            _longPressTimer.Tick += OnLongPressed;

            // Registered with handledEventsToo set to true because Button marks mouse-down as
            // handled itself, so an ordinary MouseDown handler on these buttons would not be
            // called.
            ButtonBack.AddHandler(MouseDownEvent, new MouseButtonEventHandler(Back_eve), true);
            ButtonLeft.AddHandler(MouseDownEvent, new MouseButtonEventHandler(Left_eve), true);
            ButtonRight.AddHandler(MouseDownEvent, new MouseButtonEventHandler(Right_eve), true);

        }

        private static void IsOpenPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericKeyboardControl source = d as NumericKeyboardControl;
            if (source == null)
            {
                return;
            }

            // A popup is built only when opening with none yet present and the target is a
            // NumericBox or StackNumericBox that is not read-only. For any other target, IsOpen
            // changes without a popup being created.
            if ((bool)e.NewValue)
            {
                if (source._parentPopup == null && source.PlacementTarget != null)
                {
                    var numericBox = source.PlacementTarget as NumericBox;
                    if (numericBox != null
                        && numericBox.IsReadOnly == false)
                    {
                        source.HookupParentPopup();
                    }
                    var stackBox = source.PlacementTarget as StackNumericBox;
                    if (stackBox != null
                        && stackBox.IsReadOnly == false)
                    {
                        source.HookupParentPopup();
                    }
                }
            }
        }

        private static void StatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericKeyboardControl source = d as NumericKeyboardControl;
            if (source == null)
            {
                return;
            }

            // Setting Normal while it is already Normal raises no change, so the keyboard is not
            // reopened that way.
            if ((KeyboardState)e.NewValue == KeyboardState.Normal)
            {
                source.IsOpen = true;
            }
            else if ((KeyboardState)e.NewValue == KeyboardState.Hidden)
            {
                source.HideKeyboard();
            }
        }

        private void HookupParentPopup()
        {
            if (PlacementTarget != null)
            {
                // An exact type comparison, so a subclass of NumericBox or StackNumericBox leaves
                // both buttons in their previous enabled state.
                if (PlacementTarget.GetType() == typeof(NumericBox))
                {
                    var _target = PlacementTarget as NumericBox;
                    // The decimal point is usable only when the field rounds to at least one
                    // decimal place, and minus only when negatives are allowed. For example, Round
                    // 2 and Minimum 0 enable the point and disable minus.
                    ButtonPeriod.IsEnabled = _target.Round > 0;
                    ButtonMinus.IsEnabled = _target.Minimum < 0;
                }
            }
            if (PlacementTarget != null)
            {
                if (PlacementTarget.GetType() == typeof(StackNumericBox))
                {
                    var _target = PlacementTarget as StackNumericBox;
                    ButtonPeriod.IsEnabled = _target.Round > 0;
                    ButtonMinus.IsEnabled = _target.Minimum < 0;
                }
            }

            // No open animation is set here. LocationChange later switches the animation to
            // Scroll.
            _parentPopup = new Popup();
            _parentPopup.AllowsTransparency = true;
            _parentPopup.PopupAnimation = PopupAnimation.None;
            // Reapplies the configured size, because the hide animation runs from these values
            // down to 0.
            this.Height = NormalHeight;
            this.Width = NormalWidth;
            // Makes this control the popup's child and links the popup to this control's re-owned
            // Popup properties, so setting IsOpen here opens the popup.
            Popup.CreateRootPopup(_parentPopup, this);
        }

        private void HideKeyboard()
        {
            // The storyboard locates its target by name, so the control registers itself under
            // that name before SetTargetName refers to it.
            this.RegisterName("HidePopupKeyboard", this);
            _storyboard = new Storyboard();
            _storyboard.Completed += Storyboard_Completed;

            // FillBehavior.Stop returns Width and Height to their base values once the animation
            // ends, so the control is not left at size 0 for the next showing.
            var widthAnimation = new DoubleAnimation
            {
                From = NormalWidth,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(AnimationDelay),
                FillBehavior = FillBehavior.Stop
            };

            var heightAnimation = new DoubleAnimation
            {
                From = NormalHeight,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(AnimationDelay),
                FillBehavior = FillBehavior.Stop
            };

            Storyboard.SetTargetName(widthAnimation, "HidePopupKeyboard");
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath(WidthProperty));

            Storyboard.SetTargetName(heightAnimation, "HidePopupKeyboard");
            Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(HeightProperty));

            _storyboard.Children.Add(widthAnimation);
            _storyboard.Children.Add(heightAnimation);
            // Completion, after about 75 ms, runs Storyboard_Completed, which does the actual
            // closing.
            _storyboard.Begin(this);
        }
        /// <summary>
        /// Closes and reopens the existing popup with no animation, which makes it recompute its
        /// position against the target. Later openings then use Scroll. Nothing happens before the
        /// first popup is built.
        /// </summary>
        public void LocationChange()
        {
            if (_parentPopup != null)
            {
                this.IsOpen = false;
                _parentPopup.PopupAnimation = PopupAnimation.None;
                IsOpen = true;
                _parentPopup.PopupAnimation = PopupAnimation.Scroll;
            }
        }

        private void Storyboard_Completed(object sender, System.EventArgs e)
        {
            // The order matters: closing first and then detaching the child and clearing the field
            // makes the next IsOpen true build a new popup through HookupParentPopup.
            this.IsOpen = false;
            if (_parentPopup != null)
                _parentPopup.Child = null;
            _parentPopup = null;
        }

        /// <summary>
        /// Handles character buttons. The button's string Tag selects both the message kind and the
        /// wParam.
        /// </summary>
        private void Key_eve(object sender, RoutedEventArgs e)
        {
            try
            {
                // The receiving window is found by process name, and the first match is used. With
                // no match, proc[0] throws and the empty catch ignores the press.
                Process[] proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                var t = (string)(sender as Button).Tag;
                // For example, a Tag of "7" is posted as WM_CHAR and "-" as WM_KEYUP, each with
                // the value looked up in wParams.
                uint msgCommand = Msgs.Contains(t) ? WM_KEYUP : WM_CHAR;
                IntPtr wParam = wParams[t];
                NativeMethods.PostMessage(proc[0].MainWindowHandle, msgCommand, wParam, IntPtr.Zero);
                e.Handled = true;
            }
            catch { }
        }


        private void Back_eve(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Process[] proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                // The key-down and key-up pair is a single keystroke. The timer then decides
                // whether the press is long enough to repeat.
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, VK_BACK, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, VK_BACK, IntPtr.Zero);
                e.Handled = true;
                _longPressTimer.Start();
            }
            catch { }
        }

        private void Left_eve(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Process[] proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, VK_LEFT, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, VK_LEFT, IntPtr.Zero);
                e.Handled = true;
                _longPressTimer.Start();
            }
            catch { }
        }

        private void Right_eve(object sender, MouseButtonEventArgs e)
        {
            try
            {
                Process[] proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, VK_RIGHT, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, VK_RIGHT, IntPtr.Zero);
                e.Handled = true;
                _longPressTimer.Start();
            }
            catch { }
        }


        /// <summary>
        /// If every button has been released by the 500 ms tick, the loop does not run. Otherwise
        /// one keystroke is posted every 50 ms until release, so holding for one second gives the
        /// first press plus about ten repeats. If several buttons are held, the later checks win,
        /// so Right takes precedence over Left, and Left over Back.
        /// </summary>
        private async void OnLongPressed(object sender, EventArgs e)
        {
            _longPressTimer.Stop();
            // The process is looked up once per long press. Unlike the click handlers, this lookup
            // is not wrapped in a try block.
            Process[] proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
            while (ButtonBack.IsPressed || ButtonLeft.IsPressed || ButtonRight.IsPressed)
            {
                IntPtr vkey = IntPtr.Zero;
                if (ButtonBack.IsPressed)
                {
                    vkey = VK_BACK;
                }
                if (ButtonLeft.IsPressed)
                {
                    vkey = VK_LEFT;
                }
                if (ButtonRight.IsPressed)
                {
                    vkey = VK_RIGHT;
                }
                // Ends the repeat if no held button maps to a key when the loop body runs.
                if (vkey == IntPtr.Zero)
                {
                    break;
                }

                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, vkey, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, vkey, IntPtr.Zero);
                // The await yields to the dispatcher, so IsPressed can update between repeats and
                // the interface stays responsive while a button is held.
                await Task.Delay(50);
            }
        }


        private void Enter_eve(object sender, RoutedEventArgs e)
        {
            // Enter and Close act the same: both notify NumericKeyboard and drop keyboard focus
            // from the field.
            NumericKeyboard.OnLostKeyboardFocus(this, null);
            // Focus is cleared only when the keyboard is attached to a target. NumericKeyboard is
            // notified in every case.
            if (PlacementTarget != null)
            {
                Keyboard.ClearFocus();
            }
        }
    }
}
