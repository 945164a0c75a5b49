using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Keys = System.Windows.Forms.Keys;


namespace ProjectSally.Controls
{
    /// <summary>
    /// AuthCodeKeyboardControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AuthCodeKeyboardControl : UserControl
    {
        /// <summary>
        /// Length of the shrink animation when hiding, in milliseconds.
        /// </summary>
        private const double AnimationDelay = 75;
        private Popup _parentPopup;
        private Storyboard _storyboard;

        private const uint WM_CHAR = 258;
        private const uint WM_KEYDOWN = 256;
        private const uint WM_KEYUP = 257;

        /// <summary>
        /// The popup's placement properties are reused here so the keypad can be positioned like a
        /// Popup.
        /// </summary>
        public static readonly DependencyProperty PlacementProperty = System.Windows.Controls.Primitives.Popup.PlacementProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty PlacementTargetProperty = System.Windows.Controls.Primitives.Popup.PlacementTargetProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty PlacementRectangleProperty = System.Windows.Controls.Primitives.Popup.PlacementRectangleProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty HorizontalOffsetProperty = System.Windows.Controls.Primitives.Popup.HorizontalOffsetProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty VerticalOffsetProperty = System.Windows.Controls.Primitives.Popup.VerticalOffsetProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty StaysOpenProperty = System.Windows.Controls.Primitives.Popup.StaysOpenProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty CustomPopupPlacementCallbackProperty = System.Windows.Controls.Primitives.Popup.CustomPopupPlacementCallbackProperty.AddOwner(typeof(AuthCodeKeyboardControl));
        public static readonly DependencyProperty IsOpenProperty = System.Windows.Controls.Primitives.Popup.IsOpenProperty.AddOwner(typeof(AuthCodeKeyboardControl),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsOpenPropertyChangedCallback));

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

        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State", typeof(KeyboardState), typeof(AuthCodeKeyboardControl), new FrameworkPropertyMetadata(KeyboardState.Normal, StatePropertyChangedCallback));

        public static readonly DependencyProperty NormalHeightProperty = DependencyProperty.Register("NormalHeight", typeof(double), typeof(AuthCodeKeyboardControl), new FrameworkPropertyMetadata(0d));

        public static readonly DependencyProperty NormalWidthProperty = DependencyProperty.Register("NormalWidth", typeof(double), typeof(AuthCodeKeyboardControl), new FrameworkPropertyMetadata(0d));
        
        public KeyboardState State
        {
            get { return (KeyboardState)GetValue(StateProperty); }
            set
            {
                SetValue(StateProperty, value);
            }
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
        /// Background priority, so a repeat does not start until pending input and rendering have
        /// been processed.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _longPressTimer = new System.Windows.Threading.DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background);

        /// <summary>
        /// Maps each button Tag to the Windows Forms virtual-key code posted as wParam. A Tag
        /// missing from this map throws in Key_eve, and that press is ignored.
        /// </summary>
        private static readonly Dictionary<string, nint> wParams = new Dictionary<string, nint>()
        {
            {"0", (nint)(Keys.D0)},
            {"1", (nint)Keys.D1},
            {"2", (nint)Keys.D2},
            {"3", (nint)Keys.D3},
            {"4", (nint)Keys.D4},
            {"5", (nint)Keys.D5},
            {"6", (nint)Keys.D6},
            {"7", (nint)Keys.D7},
            {"8", (nint)Keys.D8},
            {"9", (nint)Keys.D9},
            {".", (nint)Keys.OemPeriod},
            {"-", (nint)Keys.OemMinus},
        };

        /// <summary>
        /// These keys are posted as WM_KEYUP instead of WM_CHAR, since their virtual-key codes
        /// differ from their character codes. Digit key codes equal their ASCII characters, so
        /// digits can be sent as WM_CHAR.
        /// </summary>
        private static readonly List<string> Msgs=new List<string>
        {
            ".",
            "-",
        };

        private static readonly nint VK_BACK = (nint)Keys.Back;

        private static readonly nint VK_LEFT = (nint)Keys.Left;
        
        private static readonly nint VK_RIGHT = (nint)Keys.Right;
        
        public AuthCodeKeyboardControl()
        {
            InitializeComponent();

            _longPressTimer.Interval = TimeSpan.FromMilliseconds(500);
            _longPressTimer.Tick+=OnLongPressed;

            // The handlers are registered with handledEventsToo = true, because Button marks
            // MouseDown handled and a normal subscription would never fire.
            ButtonBack.AddHandler(System.Windows.Controls.Button.MouseDownEvent, new MouseButtonEventHandler(Back_eve),true);
            ButtonLeft.AddHandler(System.Windows.Controls.Button.MouseDownEvent, new MouseButtonEventHandler(Left_eve),true);
            ButtonRight.AddHandler(System.Windows.Controls.Button.MouseDownEvent, new MouseButtonEventHandler(Right_eve),true);
        }

        private static void IsOpenPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var svc = d as AuthCodeKeyboardControl;
            if (svc != null)
            {
                if ((bool)e.NewValue)
                {
                    // The popup is created only once, on the first open. It is also skipped while
                    // the target box is read-only, so no keypad appears for it.
                    if (svc._parentPopup == null && svc.PlacementTarget != null)
                    {
                        var target = svc.PlacementTarget as AuthCodeBox;
                        if (target!=null && !target.IsReadOnly)
                        {
                            svc.HookupParentPopup();
                        }
                    }
                }
            }
        }

        private static void StatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var svc = d as AuthCodeKeyboardControl;
            if (svc != null)
            {
                if ((KeyboardState)e.NewValue == KeyboardState.Normal)
                {
                    svc.IsOpen = true;
                }
                else if ((KeyboardState)e.NewValue == KeyboardState.Hidden)
                {
                    svc.HideKeyboard();
                }
            }
        }

        /// <summary>
        /// Creates a root popup that hosts this control. The size is restored to the Normal values
        /// because a hide animation shrinks them to zero.
        /// </summary>
        private void HookupParentPopup()
        {
            _parentPopup = new Popup
            {
                AllowsTransparency = true,
                PopupAnimation = PopupAnimation.None
            };

            Height = NormalHeight;
            Width = NormalWidth;

            Popup.CreateRootPopup(_parentPopup, this);
        }

        private void HideKeyboard()
        {
            // The storyboard finds its target by name, so this control registers itself under that
            // name first.
            RegisterName("HidePopupKeyboard", this);
            _storyboard = new Storyboard();
            _storyboard.Completed += Storyboard_Completed;
            // With FillBehavior.Stop, Width and Height return to their base values when the
            // animation ends. The popup is closed in Storyboard_Completed.
            var westAnimation = new DoubleAnimation
            {
                From = NormalWidth,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(AnimationDelay),
                FillBehavior = FillBehavior.Stop,
            };
            var northAnimation = new DoubleAnimation
            {
                From = NormalHeight,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(AnimationDelay),
                FillBehavior = FillBehavior.Stop,
            };

            Storyboard.SetTargetName(westAnimation, "HidePopupKeyboard");
            Storyboard.SetTargetProperty(westAnimation, new PropertyPath(WidthProperty));
            Storyboard.SetTargetName(northAnimation, "HidePopupKeyboard");
            Storyboard.SetTargetProperty(northAnimation, new PropertyPath(HeightProperty));

            _storyboard.Children.Add(westAnimation);
            _storyboard.Children.Add(northAnimation);
            _storyboard.Begin(this);
        }

        /// <summary>
        /// Closes and reopens the popup so it is placed again against its target. The reopen uses
        /// no animation, and later opens scroll in.
        /// </summary>
        public void LocationChange()
        {
            if (_parentPopup != null)
            {
                IsOpen = false;
                _parentPopup.PopupAnimation=PopupAnimation.None;

                IsOpen = true;

                _parentPopup.PopupAnimation=PopupAnimation.Scroll;
            }
        }

        private void Storyboard_Completed(object sender, EventArgs e)
        {
            IsOpen = false;

            // Cleared so the next open builds a fresh popup through HookupParentPopup.
            _parentPopup = null;
        }

        private void Key_eve(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Key events go to the main window of the first process whose name contains
                // GUIDER_3D. If there is none, indexing throws, and the empty catch drops the
                // press.
                var procs = System.Diagnostics.Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();

                var key = (string)(sender as Button).Tag;
                var msg=(uint)(Msgs.Contains(key)?WM_KEYUP:WM_CHAR);
                var value = wParams[key];

                // PostMessage queues the message without waiting, and lParam is zero, so there is
                // no repeat count or scan code.
                NativeMethods.PostMessage(procs[0].MainWindowHandle, msg, value, IntPtr.Zero);
                e.Handled = true;
            }
            catch
            {

            }
        }
        private void Back_eve(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                var procs = System.Diagnostics.Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();

                // A full down/up pair is sent, so the target sees one complete keystroke.
                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYDOWN, VK_BACK, IntPtr.Zero);
                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYUP, VK_BACK, IntPtr.Zero);
                
                e.Handled = true;

                // Arms auto-repeat. If the button is still held after 500 ms, OnLongPressed starts
                // repeating.
                _longPressTimer.Start();
            }
            catch
            {

            }
        }
        private void Left_eve(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                var procs = System.Diagnostics.Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();

                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYDOWN, VK_LEFT, IntPtr.Zero);
                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYUP, VK_LEFT, IntPtr.Zero);
                
                e.Handled = true;

                _longPressTimer.Start();
            }
            catch
            {

            }
        }
        private void Right_eve(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                var procs = System.Diagnostics.Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();
                
                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYDOWN, VK_RIGHT, IntPtr.Zero);
                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYUP, VK_RIGHT, IntPtr.Zero);

                e.Handled = true;

                _longPressTimer.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Repeats the held key every 50 ms until every button is released. The await yields to the
        /// dispatcher so IsPressed can update between repeats.
        /// </summary>
        private async void OnLongPressed(object sender, EventArgs e)
        {
            _longPressTimer.Stop();

            var procs = System.Diagnostics.Process.GetProcesses().Where(x => x.ProcessName.Contains("GUIDER_3D")).ToArray();

            while (ButtonBack.IsPressed || ButtonLeft.IsPressed || ButtonRight.IsPressed)
            {
                IntPtr vkey = IntPtr.Zero;
                // If several buttons are held, the later checks win, so Right takes priority over
                // Left, and Left over Back.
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

                if (vkey == IntPtr.Zero)
                {
                    break;
                }

                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYDOWN, vkey, IntPtr.Zero);
                NativeMethods.PostMessage(procs[0].MainWindowHandle, WM_KEYUP, vkey, IntPtr.Zero);
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Enter and the close button both end input. Clearing keyboard focus makes the box lose
        /// focus, which writes the text back to Value.
        /// </summary>
        private void Enter_eve(object sender, System.Windows.RoutedEventArgs e)
        {
            AuthCodeKeyboard.OnLostKeyboardFocus(this, null);

            if (PlacementTarget != null)
            {
                Keyboard.ClearFocus();
            }
        }
    }

}
