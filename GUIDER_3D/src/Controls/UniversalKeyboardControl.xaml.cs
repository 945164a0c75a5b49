/*
 * An on-screen keyboard that shows itself in its own popup beside a text box and types by posting
 * Windows messages to the main window of the first running process whose name contains
 * "GUIDER_3D". Dependency properties drive its life cycle: IsOpen turning true with a writable
 * StringBox target builds the popup, and State set to Hidden plays a shrink animation whose
 * completion closes and drops that popup. Letter keys send their button Tag through a lookup
 * table, and the case key flips a static flag and relabels the letters. Back, Left and Right send
 * one press on mouse down, then repeat while held once a 500 ms timer fires.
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
    public partial class UniversalKeyboardControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Static, so the case chosen on one keyboard instance carries over to every instance and
        /// to each later popup, since HookupParentPopup relabels from it.
        /// </summary>
        private static bool _isUpper = false;

        /// <summary>
        /// Placement, target, offsets, StaysOpen and IsOpen reuse Popup's own properties through
        /// AddOwner, so the popup built in HookupParentPopup is positioned and shown through this
        /// control's values.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty =
            Popup.PlacementProperty.AddOwner(typeof(UniversalKeyboardControl));

        public static readonly DependencyProperty PlacementTargetProperty =
            Popup.PlacementTargetProperty.AddOwner(typeof(UniversalKeyboardControl));

        public static readonly DependencyProperty PlacementRectangleProperty =
            Popup.PlacementRectangleProperty.AddOwner(typeof(UniversalKeyboardControl));

        public static readonly DependencyProperty HorizontalOffsetProperty =
            Popup.HorizontalOffsetProperty.AddOwner(typeof(UniversalKeyboardControl));

        public static readonly DependencyProperty VerticalOffsetProperty =
            Popup.VerticalOffsetProperty.AddOwner(typeof(UniversalKeyboardControl));

        public static readonly DependencyProperty StaysOpenProperty =
            Popup.StaysOpenProperty.AddOwner(typeof(UniversalKeyboardControl));

        public static readonly DependencyProperty CustomPopupPlacementCallbackProperty =
            Popup.CustomPopupPlacementCallbackProperty.AddOwner(typeof(UniversalKeyboardControl));

        /// <summary>
        /// Binds two-way by default, so a binding such as one to a text box's focus state is
        /// written back when the control closes itself in Storyboard_Completed.
        /// </summary>
        public static readonly DependencyProperty IsOpenProperty =
            Popup.IsOpenProperty.AddOwner(typeof(UniversalKeyboardControl),
                new FrameworkPropertyMetadata(false,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsOpenPropertyChangedCallback));

        /// <summary>
        /// Only the Normal and Hidden values are acted on in StatePropertyChangedCallback; any
        /// other value changes nothing.
        /// </summary>
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register("State", typeof(KeyboardState), typeof(UniversalKeyboardControl),
                new FrameworkPropertyMetadata(KeyboardState.Normal, StatePropertyChangedCallback));

        /// <summary>
        /// Defaults to 0, so unless the host sets it, HookupParentPopup sizes the control to zero
        /// and the hide animation starts from zero.
        /// </summary>
        public static readonly DependencyProperty NormalHeightProperty =
            DependencyProperty.Register("NormalHeight", typeof(double), typeof(UniversalKeyboardControl),
                new FrameworkPropertyMetadata((double)(0)));

        public static readonly DependencyProperty NormalWidthProperty =
            DependencyProperty.Register("NormalWidth", typeof(double), typeof(UniversalKeyboardControl),
                new FrameworkPropertyMetadata((double)(0)));

        /// <summary>
        /// In milliseconds; it is the duration of both shrink animations, not a wait before them.
        /// </summary>
        private const double AnimationDelay = 75;
        /// <summary>
        /// Null while the keyboard is not shown, and reset to null after hiding;
        /// IsOpenPropertyChangedCallback only builds a popup when it is null, so this prevents a
        /// second popup.
        /// </summary>
        private Popup _parentPopup;
        private Storyboard _storyboard;

        #endregion Variables

        private const uint WM_KEYDOWN = 0x0100;
        private const uint WM_KEYUP = 0x0101;
        private const uint WM_CHAR = 0x0102;

        /// <summary>
        /// Maps a button Tag string to the wParam posted for it; a Tag missing here makes the
        /// lookup in Key_eve throw, and the press is silently dropped.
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
            {"A", new IntPtr(0x41)},
            {"B", new IntPtr(0x42)},
            {"C", new IntPtr(0x43)},
            {"D", new IntPtr(0x44)},
            {"E", new IntPtr(0x45)},
            {"F", new IntPtr(0x46)},
            {"G", new IntPtr(0x47)},
            {"H", new IntPtr(0x48)},
            {"I", new IntPtr(0x49)},
            {"J", new IntPtr(0x4A)},
            {"K", new IntPtr(0x4B)},
            {"L", new IntPtr(0x4C)},
            {"M", new IntPtr(0x4D)},
            {"N", new IntPtr(0x4E)},
            {"O", new IntPtr(0x4F)},
            {"P", new IntPtr(0x50)},
            {"Q", new IntPtr(0x51)},
            {"R", new IntPtr(0x52)},
            {"S", new IntPtr(0x53)},
            {"T", new IntPtr(0x54)},
            {"U", new IntPtr(0x55)},
            {"V", new IntPtr(0x56)},
            {"W", new IntPtr(0x57)},
            {"X", new IntPtr(0x58)},
            {"Y", new IntPtr(0x59)},
            {"Z", new IntPtr(0x5A)},
            {"a", new IntPtr(0x61)},
            {"b", new IntPtr(0x62)},
            {"c", new IntPtr(0x63)},
            {"d", new IntPtr(0x64)},
            {"e", new IntPtr(0x65)},
            {"f", new IntPtr(0x66)},
            {"g", new IntPtr(0x67)},
            {"h", new IntPtr(0x68)},
            {"i", new IntPtr(0x69)},
            {"j", new IntPtr(0x6A)},
            {"k", new IntPtr(0x6B)},
            {"l", new IntPtr(0x6C)},
            {"m", new IntPtr(0x6D)},
            {"n", new IntPtr(0x6E)},
            {"o", new IntPtr(0x6F)},
            {"p", new IntPtr(0x70)},
            {"q", new IntPtr(0x71)},
            {"r", new IntPtr(0x72)},
            {"s", new IntPtr(0x73)},
            {"t", new IntPtr(0x74)},
            {"u", new IntPtr(0x75)},
            {"v", new IntPtr(0x76)},
            {"w", new IntPtr(0x77)},
            {"x", new IntPtr(0x78)},
            {"y", new IntPtr(0x79)},
            {"z", new IntPtr(0x7A)},
            {".", new IntPtr(0xBE)},
            {"-", new IntPtr(0xBD)},
        };

        /// <summary>
        /// Tags in this list are posted as WM_KEYUP instead of WM_CHAR by Key_eve.
        /// </summary>
        private static readonly List<string> Msgs = new List<string>()
        {
            ".",
            "-"
        };

        // ReSharper disable once InconsistentNaming
        private static readonly IntPtr VK_BACK = new IntPtr(0x08);
        // ReSharper disable once InconsistentNaming
        private static readonly IntPtr VK_LEFT = new IntPtr(0x25);
        // ReSharper disable once InconsistentNaming
        private static readonly IntPtr VK_RIGHT = new IntPtr(0x27);

        public PlacementMode Placement
        {
            get => (PlacementMode) GetValue(PlacementProperty);
            set => SetValue(PlacementProperty, value);
        }
        public UIElement PlacementTarget
        {
            get => (UIElement) GetValue(PlacementTargetProperty);
            set => SetValue(PlacementTargetProperty, value);
        }
        public Rect PlacementRectangle
        {
            get => (Rect) GetValue(PlacementRectangleProperty);
            set => SetValue(PlacementRectangleProperty, value);
        }
        public double HorizontalOffset
        {
            get => (double) GetValue(HorizontalOffsetProperty);
            set => SetValue(HorizontalOffsetProperty, value);
        }
        public double VerticalOffset
        {
            get => (double) GetValue(VerticalOffsetProperty);
            set => SetValue(VerticalOffsetProperty, value);
        }
        public bool StaysOpen
        {
            get => (bool) GetValue(StaysOpenProperty);
            set => SetValue(StaysOpenProperty, value);
        }
        public CustomPopupPlacementCallback CustomPopupPlacementCallback
        {
            get => (CustomPopupPlacementCallback) GetValue(CustomPopupPlacementCallbackProperty);
            set => SetValue(CustomPopupPlacementCallbackProperty, value);
        }
        public bool IsOpen
        {
            get => (bool) GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public KeyboardState State
        {
            get => (KeyboardState) GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }
        ///     NormalHeight of Whole Popup
        public double NormalHeight
        {
            get => (double) GetValue(NormalHeightProperty);
            set => SetValue(NormalHeightProperty, value);
        }
        ///     NormalWidth of Whole Popup
        public double NormalWidth
        {
            get => (double) GetValue(NormalWidthProperty);
            set => SetValue(NormalWidthProperty, value);
        }

        /// <summary>
        /// Background priority means the tick can lag behind busier UI work, so the 500 ms hold
        /// threshold is a minimum, not exact.
        /// </summary>
        DispatcherTimer _longPressTimer = new DispatcherTimer(DispatcherPriority.Background);

        public UniversalKeyboardControl()
        {
            InitializeComponent();
            // A key must stay held at least this long before OnLongPressed starts repeating it.
            _longPressTimer.Interval = TimeSpan.FromMilliseconds(500);

            _longPressTimer.Tick += OnLongPressed;

            // The handledEventsToo flag is true because Button itself marks mouse-down as handled;
            // without it these handlers would never run.
            ButtonBack.AddHandler(
                MouseDownEvent,
                new MouseButtonEventHandler(this.Back_eve),
                true);
            ButtonLeft.AddHandler(
                MouseDownEvent,
                new MouseButtonEventHandler(this.Left_eve),
                true);
            ButtonRight.AddHandler(
                MouseDownEvent,
                new MouseButtonEventHandler(this.Right_eve),
                true);
        }

        /// <summary>
        /// Acts only when IsOpen becomes true; turning it false does nothing here, as closing goes
        /// through the popup bound to this property.
        /// </summary>
        private static void IsOpenPropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is UniversalKeyboardControl control)
            {
                if ((bool) e.NewValue)
                {
                    // A popup is built only once per showing, and only when there is a target to
                    // place against.
                    if (control._parentPopup == null &&
                        control.PlacementTarget != null)
                    {
                        // A read-only StringBox, or any other kind of target, leaves IsOpen true
                        // but builds no popup, so no keyboard appears.
                        if (control.PlacementTarget is StringBox stringbox && !stringbox.IsReadOnly)
                        {
                            control.HookupParentPopup();
                        }
                    }
                }
            }
        }

        private static void StatePropertyChangedCallback(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is UniversalKeyboardControl control)
            {
                // Setting Normal reopens through IsOpen, which builds the popup via
                // IsOpenPropertyChangedCallback if none exists.
                if ((KeyboardState)e.NewValue == KeyboardState.Normal)
                {
                    control.IsOpen = true;
                }
                else if ((KeyboardState)e.NewValue == KeyboardState.Hidden)
                {
                    control.HideKeyboard();
                }
            }
        }

        /// <summary>
        /// Relabels the letters first so they match the shared case flag, then sizes the control
        /// and wraps it in a fresh transparent popup whose opening animation is off.
        /// </summary>
        private void HookupParentPopup()
        {
            ChangeUpperLower();

            _parentPopup = new Popup
            {
                AllowsTransparency = true,
                PopupAnimation = PopupAnimation.None
            };
            Height = NormalHeight;
            Width = NormalWidth;
            // Ties the new popup to this control so the Popup-owned properties set on it take
            // effect.
            Popup.CreateRootPopup(_parentPopup, this);
        }

        /// <summary>
        /// Shrinks width and height to zero over AnimationDelay ms; the actual close happens in
        /// Storyboard_Completed.
        /// </summary>
        private void HideKeyboard()
        {
            // The storyboard finds its target by name, and RegisterName throws if the name is
            // already registered in this scope, so registration only happens on the first hide.
            if (FindName("HidePopupKeyboard") == null)
                RegisterName("HidePopupKeyboard", this);

            // A new storyboard is made on each hide, each with its own Completed handler.
            _storyboard = new Storyboard();
            _storyboard.Completed += Storyboard_Completed;

            // FillBehavior.Stop restores the local Width and Height after the animation ends, so a
            // later showing is not stuck at zero size.
            DoubleAnimation WidthAnimation = new DoubleAnimation
            {
                From = NormalWidth,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(AnimationDelay),
                FillBehavior = FillBehavior.Stop
            };
            DoubleAnimation HeightAnimation = new DoubleAnimation
            {
                From = NormalHeight,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(AnimationDelay),
                FillBehavior = FillBehavior.Stop
            };

            Storyboard.SetTargetName(WidthAnimation, "HidePopupKeyboard");
            Storyboard.SetTargetProperty(WidthAnimation, new PropertyPath(WidthProperty));
            Storyboard.SetTargetName(HeightAnimation, "HidePopupKeyboard");
            Storyboard.SetTargetProperty(HeightAnimation, new PropertyPath(HeightProperty));

            _storyboard.Children.Add(WidthAnimation);
            _storyboard.Children.Add(HeightAnimation);
            _storyboard.Begin(this);
        }

        /// <summary>
        /// Sets each letter button's label from its Tag in the current case; every Tag must be a
        /// string, or the cast or ToUpper call throws.
        /// </summary>
        private void ChangeUpperLower()
        {
            ButtonA.Content = GetButtonContent(ButtonA);
            ButtonB.Content = GetButtonContent(ButtonB);
            ButtonC.Content = GetButtonContent(ButtonC);
            ButtonD.Content = GetButtonContent(ButtonD);
            ButtonE.Content = GetButtonContent(ButtonE);
            ButtonF.Content = GetButtonContent(ButtonF);
            ButtonG.Content = GetButtonContent(ButtonG);
            ButtonH.Content = GetButtonContent(ButtonH);
            ButtonI.Content = GetButtonContent(ButtonI);
            ButtonJ.Content = GetButtonContent(ButtonJ);
            ButtonK.Content = GetButtonContent(ButtonK);
            ButtonL.Content = GetButtonContent(ButtonL);
            ButtonM.Content = GetButtonContent(ButtonM);
            ButtonN.Content = GetButtonContent(ButtonN);
            ButtonO.Content = GetButtonContent(ButtonO);
            ButtonP.Content = GetButtonContent(ButtonP);
            ButtonQ.Content = GetButtonContent(ButtonQ);
            ButtonR.Content = GetButtonContent(ButtonR);
            ButtonS.Content = GetButtonContent(ButtonS);
            ButtonT.Content = GetButtonContent(ButtonT);
            ButtonU.Content = GetButtonContent(ButtonU);
            ButtonV.Content = GetButtonContent(ButtonV);
            ButtonW.Content = GetButtonContent(ButtonW);
            ButtonX.Content = GetButtonContent(ButtonX);
            ButtonY.Content = GetButtonContent(ButtonY);
            ButtonZ.Content = GetButtonContent(ButtonZ);
        }

        private string GetButtonContent(Button button)
        {
            var text = (string) button.Tag;

            // With _isUpper false, a Tag of "Q" shows as "q"; with it true it shows as "Q".
            return _isUpper ? text.ToUpper() : text.ToLower();
        }

        /// <summary>
        /// Re-shows an existing popup so it is placed again against its target; with no popup this
        /// does nothing.
        /// </summary>
        public void LocationChange()
        {
            if (_parentPopup != null)
            {
                // Opening animation is off for the reopen and set to Scroll afterwards, so the
                // move itself happens without an animation.
                IsOpen = false;
                _parentPopup.PopupAnimation = PopupAnimation.None;
                IsOpen = true;
                _parentPopup.PopupAnimation = PopupAnimation.Scroll;
            }
        }
        #region Events
        /// <summary>
        /// Runs after the shrink animation; closes the popup, detaches this control from it and
        /// forgets it, so the next IsOpen true builds a new one.
        /// </summary>
        private void Storyboard_Completed(object sender,
            EventArgs e)
        {
            IsOpen = false;

            if (_parentPopup != null)
                _parentPopup.Child = null;
            _parentPopup = null;
        }

        // ReSharper disable once UnusedMember.Local
        private void Key_eve(object sender, RoutedEventArgs e)
        {
            // Any failure, such as no matching process or an unmapped Tag, is swallowed, and the
            // press then sends nothing and stays unhandled.
            try
            {
                // Takes the first process whose name contains the text, so with several matches
                // the target depends on the order GetProcesses returns.
                var proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                var tag = (string) ((Button) sender).Tag;

                // For example, the "." Tag is sent as WM_KEYUP with its table value, while "a" is
                // sent as WM_CHAR with its value.
                var msg = Msgs.Contains(tag) ? WM_KEYUP : WM_CHAR;
                var vkey = wParams[tag];
                // PostMessage queues the message and returns without waiting for the target window
                // to process it.
                NativeMethods.PostMessage(proc[0].MainWindowHandle, msg, vkey, IntPtr.Zero);

                e.Handled = true;
            }
            catch
            {
                // ignored
            }
        }

        // ReSharper disable once UnusedMember.Local
        private void UpLow_eve(object sender, RoutedEventArgs e)
        {
            try
            {
                // Flips the shared flag, then relabels every letter button to match.
                _isUpper = !_isUpper;
                ChangeUpperLower();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Sends one key-down/key-up pair for the key at once, then starts the hold timer that
        /// OnLongPressed uses to begin repeating.
        /// </summary>
        private void Back_eve(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Process lookup and posting repeat in each arrow and back handler; an empty match
                // makes proc[0] throw, and the catch discards it, so neither the press nor the
                // timer start happens.
                var proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, VK_BACK, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, VK_BACK, IntPtr.Zero);

                e.Handled = true;
                _longPressTimer.Start();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same as Back_eve, sending the left-arrow key instead.
        /// </summary>
        private void Left_eve(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, VK_LEFT, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, VK_LEFT, IntPtr.Zero);

                e.Handled = true;
                _longPressTimer.Start();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Same as Back_eve, sending the right-arrow key instead.
        /// </summary>
        private void Right_eve(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, VK_RIGHT, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, VK_RIGHT, IntPtr.Zero);

                e.Handled = true;
                _longPressTimer.Start();
            }
            catch
            {
                // ignored
            }
        }
        
        /// <summary>
        /// Fires once per press after 500 ms; it stops the timer and then repeats the held key
        /// every 50 ms until no button is pressed. Released before 500 ms, the timer still fires
        /// once, the loop test fails at once and nothing more is sent.
        /// </summary>
        private async void OnLongPressed(object sender, EventArgs e)
        {
            // Stopped first so the timer does not tick again while the loop below is running.
            _longPressTimer.Stop();

            // Looked up once, so every repeat in this hold goes to the same window.
            var proc = Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
            
            while (ButtonBack.IsPressed || ButtonLeft.IsPressed || ButtonRight.IsPressed)
            {
                var vkey = IntPtr.Zero;
                // Checks run in order, so when several buttons are held the last match wins: Right
                // over Left over Back.
                if (ButtonBack.IsPressed)
                    vkey = VK_BACK;
                if (ButtonLeft.IsPressed)
                    vkey = VK_LEFT;
                if (ButtonRight.IsPressed)
                    vkey = VK_RIGHT;

                if (vkey == IntPtr.Zero)
                    break;

                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYDOWN, vkey, IntPtr.Zero);
                NativeMethods.PostMessage(proc[0].MainWindowHandle, WM_KEYUP, vkey, IntPtr.Zero);

                // Awaiting yields to the dispatcher, which keeps IsPressed updating so that
                // releasing the button ends the loop; the pace is one key pair about every 50 ms.
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Ends input: it calls NumericKeyboard.OnLostKeyboardFocus with this control and a null
        /// argument, then clears keyboard focus if a placement target is set.
        /// </summary>
        private void Enter_eve(object sender, RoutedEventArgs e)
        {
            NumericKeyboard.OnLostKeyboardFocus(this, null);

            if (PlacementTarget != null)
            {
                Keyboard.ClearFocus();
            }
        }
        #endregion Events
    }
}
