/*
 * Implements a set of WPF controls. Two buttons run bound commands after a 250 ms press-and-hold.
 * Two others pick visual states from an auto-lock code or from battery charge and level. One
 * forwards left mouse down and up to commands while it holds mouse capture. A canvas draws a
 * configurable aiming crosshair. The stateful buttons queue their visual-state changes until their
 * template is applied and then replay them in order, and the crosshair rebuilds its geometry from
 * application resources and three integer settings whenever one of them changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Adds a long-press gesture to an ordinary button. Holding it for one timer interval runs
    /// LongPressCommand in place of the usual click, while a shorter press behaves as a normal
    /// Button.
    /// </summary>
    public class LongPressButton : Button
    {
        /// <summary>
        /// One-shot timer, started on each press when a long-press command is bound. Its Tick marks
        /// the current press as a long press.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _longPressTimer;
        public static readonly DependencyProperty LongPressCommandProperty =
                                     DependencyProperty.Register("LongPressCommand", typeof(System.Windows.Input.ICommand),
                                     typeof(LongPressButton));

        public System.Windows.Input.ICommand LongPressCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(LongPressCommandProperty); }
            set { SetValue(LongPressCommandProperty, value); }
        }

        public static readonly DependencyProperty LongPressCommandParameterProperty =
                                     DependencyProperty.Register("LongPressCommandParameter", typeof(object),
                                     typeof(LongPressButton));

        public object LongPressCommandParameter
        {
            get { return GetValue(LongPressCommandParameterProperty); }
            set { SetValue(LongPressCommandParameterProperty, value); }
        }

        /// <summary>
        /// Becomes true once the timer has fired during the current press. It is reset on every
        /// mouse down and copied into the mouse-up event's Handled flag.
        /// </summary>
        private bool _handled = false;

        public LongPressButton()
        {
            this.PreviewMouseDown += LongPressButton_PreviewMouseDown;
            this.PreviewMouseUp += LongPressButton_PreviewMouseUp;

            // 250 ms is the hold time that separates a click from a long press. A DispatcherTimer
            // ticks on the UI thread, so Tick can read dependency properties directly.
            _longPressTimer = new System.Windows.Threading.DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(250)
            };
            _longPressTimer.Tick += LongPressTimer_Tick;
        }

        ~LongPressButton()
        {
            this.PreviewMouseDown -= LongPressButton_PreviewMouseDown;
            this.PreviewMouseUp -= LongPressButton_PreviewMouseUp;
        }

        /// <summary>
        /// Timing starts for any mouse button. With no long-press command bound, the timer never
        /// starts and the control acts as a plain Button.
        /// </summary>
        void LongPressButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _handled = false;
            if (this.LongPressCommand != null)
                _longPressTimer.Start();
        }

        /// <summary>
        /// Stopping the timer here cancels a pending long press on an early release, which leaves
        /// _handled false so the normal Click goes through. After a long press, _handled is true,
        /// and marking the preview mouse-up handled keeps the Button's own mouse-up handling, which
        /// raises Click on release, from acting on it.
        /// </summary>
        void LongPressButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.LongPressCommand != null)
            {
                _longPressTimer.Stop();
                e.Handled = _handled;
            }
        }

        /// <summary>
        /// The timer is stopped first so the command runs once per hold instead of every 250 ms.
        /// _handled is set even when CanExecute returns false, so that release is still swallowed
        /// and no Click follows.
        /// </summary>
        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            _longPressTimer.Stop();

            _handled = true;

            if (this.LongPressCommand != null && this.LongPressCommand.CanExecute(this.LongPressCommandParameter))
                this.LongPressCommand?.Execute(this.LongPressCommandParameter);
        }
    }

    /// <summary>
    /// Adds only the Icon and IconMargin properties, with no logic of its own. They take effect
    /// only through a style or template that binds to them, and the long-press behavior is
    /// inherited unchanged.
    /// </summary>
    public class CommandButton : LongPressButton
    {
        public static readonly DependencyProperty IconProperty =
                                     DependencyProperty.Register("Icon", typeof(FrameworkElement),
                                     typeof(CommandButton));

        public FrameworkElement Icon
        {
            get { return (FrameworkElement)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so the default is default(Thickness), meaning zero margin
        /// on every side.
        /// </summary>
        public static readonly DependencyProperty IconMarginProperty =
                                     DependencyProperty.Register("IconMargin", typeof(Thickness),
                                     typeof(CommandButton));

        public Thickness IconMargin
        {
            get { return (Thickness)GetValue(IconMarginProperty); }
            set { SetValue(IconMarginProperty, value); }
        }
    }

    /// <summary>
    /// Maps the integer AutoLockState onto one of the four visual states declared here in the
    /// ActiveStates group, for a template to style.
    /// </summary>
    [TemplateVisualState(Name = "AutoLockOff", GroupName = "ActiveStates")]
    [TemplateVisualState(Name = "AutoLockOn", GroupName = "ActiveStates")]
    [TemplateVisualState(Name = "AutoLocked", GroupName = "ActiveStates")]
    [TemplateVisualState(Name = "NonPrism", GroupName = "ActiveStates")]
    public class PrismAutoLockButton : Button
    {
        /// <summary>
        /// Holds visual-state transitions requested before the template exists. A non-null list
        /// means the template has not been applied yet, and null means states are applied
        /// immediately.
        /// </summary>
        private System.Collections.Generic.List<Action> _deferredActions = new System.Collections.Generic.List<Action>();

        /// <summary>
        /// The default is 0, so an untouched button ends in AutoLockOff once its template loads.
        /// The callback fires only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty AutoLockStateProperty =
                                     DependencyProperty.Register("AutoLockState", typeof(int),
                                     typeof(PrismAutoLockButton), new PropertyMetadata(0, OnAutoLockStatePropertyChangedCallback));

        private static void OnAutoLockStatePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PrismAutoLockButton button = d as PrismAutoLockButton;
            if (button == null) return;
            button.InternalUpdateAutoLockState();
        }

        public int AutoLockState
        {
            get { return (int)GetValue(AutoLockStateProperty); }
            set { SetValue(AutoLockStateProperty, value); }
        }

        /// <summary>
        /// The codes map as 0 → AutoLockOff, 1 → AutoLockOn and 2 → AutoLocked, and any other
        /// value, such as -1 or 3, maps to NonPrism. The chosen transition is wrapped in a closure
        /// so it can either run now or wait in the queue.
        /// </summary>
        private void InternalUpdateAutoLockState()
        {
            Action stateSetter;
            if (this.AutoLockState == 0)
                stateSetter = new Action(() => VisualStateManager.GoToState(this, "AutoLockOff", true));
            else if (this.AutoLockState == 1)
                stateSetter = new Action(() => VisualStateManager.GoToState(this, "AutoLockOn", true));
            else if (this.AutoLockState == 2)
                stateSetter = new Action(() => VisualStateManager.GoToState(this, "AutoLocked", true));
            else
                stateSetter = new Action(() => VisualStateManager.GoToState(this, "NonPrism", true));

            // Before OnApplyTemplate the template's state groups are not available to GoToState,
            // so the request is queued here and not lost.
            if (_deferredActions != null)
                _deferredActions.Add(stateSetter);
            else
                stateSetter();
        }

        /// <summary>
        /// Queues the current state last, then replays every queued transition in order after
        /// base.OnApplyTemplate. The final transition always reflects the current AutoLockState:
        /// for example, a queued On followed by Locked ends in Locked. Setting the list to null
        /// afterwards makes later changes immediate, and any later call to this method applies the
        /// state directly, before base.OnApplyTemplate.
        /// </summary>
        public override void OnApplyTemplate()
        {
            InternalUpdateAutoLockState();

            base.OnApplyTemplate();
            if (_deferredActions != null)
            {
                _deferredActions.ForEach(x => x());
            }
            _deferredActions = null;
        }
    }

    /// <summary>
    /// Shows the charging state through two visual states, and shows the level by swapping the
    /// button's Content for a battery icon taken from application resources.
    /// </summary>
    [TemplateVisualState(Name = "BatteryUncharge", GroupName = "ActiveStates")]
    [TemplateVisualState(Name = "BatteryCharge", GroupName = "ActiveStates")]
    public class BatteryButton : Button
    {
        /// <summary>
        /// Uses the same deferral queue as PrismAutoLockButton: it stays non-null until the
        /// template has been applied.
        /// </summary>
        private System.Collections.Generic.List<Action> _deferredActions = new System.Collections.Generic.List<Action>();

        /// <summary>
        /// Both properties feed InternalUpdate, so a change to either one recomputes the visual
        /// state and the icon.
        /// </summary>
        public static readonly DependencyProperty BatteryLevelProperty =
            DependencyProperty.Register("BatteryLevel", typeof(int), typeof(BatteryButton), new PropertyMetadata(0, OnBatteryLevelPropertyChangedCallback));

        public static readonly DependencyProperty IsChargeProperty =
            DependencyProperty.Register("IsCharge", typeof(bool), typeof(BatteryButton), new PropertyMetadata(false, OnIsChargePropertyChangedCallback));

        private static void OnBatteryLevelPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BatteryButton button = d as BatteryButton;
            if (button == null) return;
            button.InternalUpdate();
        }

        private static void OnIsChargePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BatteryButton button = d as BatteryButton;
            if (button == null) return;
            button.InternalUpdate();
        }

        public int BatteryLevel
        {
            get { return (int)GetValue(BatteryLevelProperty); }
            set { SetValue(BatteryLevelProperty, value); }
        }

        public bool IsCharge
        {
            get { return (bool)GetValue(IsChargeProperty); }
            set { SetValue(IsChargeProperty, value); }
        }

        /// <summary>
        /// While charging, only the BatteryCharge state is requested and Content keeps whatever
        /// icon it already had. Otherwise the level picks an icon in 10-point bands with edges at
        /// 6, 16 and so on up to 96. For example, 95 → Battery90, 96 → Battery100 and 5 → Battery0,
        /// while negative levels fall to Battery0 and levels above 100 to Battery100.
        /// </summary>
        private void InternalUpdate()
        {
            Action stateSetter = null;
            if (IsCharge)
            {
                stateSetter = new Action(() => VisualStateManager.GoToState(this, "BatteryCharge", true));
            }
            else
            {
                stateSetter = new Action(() => VisualStateManager.GoToState(this, "BatteryUncharge", true));

                // Content is replaced at once and is not deferred, because it does not depend on
                // the template. The `as Viewbox` cast leaves Content null when the resource is not
                // a Viewbox.
                if (this.BatteryLevel >= 96)
                    this.Content = Application.Current.Resources["Battery100"] as Viewbox;
                else if (this.BatteryLevel >= 86)
                    this.Content = Application.Current.Resources["Battery90"] as Viewbox;
                else if (this.BatteryLevel >= 76)
                    this.Content = Application.Current.Resources["Battery80"] as Viewbox;
                else if (this.BatteryLevel >= 66)
                    this.Content = Application.Current.Resources["Battery70"] as Viewbox;
                else if (this.BatteryLevel >= 56)
                    this.Content = Application.Current.Resources["Battery60"] as Viewbox;
                else if (this.BatteryLevel >= 46)
                    this.Content = Application.Current.Resources["Battery50"] as Viewbox;
                else if (this.BatteryLevel >= 36)
                    this.Content = Application.Current.Resources["Battery40"] as Viewbox;
                else if (this.BatteryLevel >= 26)
                    this.Content = Application.Current.Resources["Battery30"] as Viewbox;
                else if (this.BatteryLevel >= 16)
                    this.Content = Application.Current.Resources["Battery20"] as Viewbox;
                else if (this.BatteryLevel >= 6)
                    this.Content = Application.Current.Resources["Battery10"] as Viewbox;
                else
                    this.Content = Application.Current.Resources["Battery0"] as Viewbox;
            }

            // Only the visual-state change waits for the template; the icon above has already been
            // applied.
            if (_deferredActions != null)
                _deferredActions.Add(stateSetter);
            else
                stateSetter();
        }

        /// <summary>
        /// Uses the same replay order as PrismAutoLockButton: the current state is queued last, so
        /// it is the one that remains.
        /// </summary>
        public override void OnApplyTemplate()
        {
            InternalUpdate();

            base.OnApplyTemplate();
            if (_deferredActions != null)
            {
                _deferredActions.ForEach(x => x());
            }
            _deferredActions = null;
        }
    }

    /// <summary>
    /// Press-and-hold button. It runs LongPressStartCommand once a hold reaches 250 ms, and
    /// LongPressEndCommand when that hold ends through release or the pointer leaving. Both
    /// commands receive the Button's own CommandParameter.
    /// </summary>
    public class ArrowButton : Button
    {
        public static readonly DependencyProperty LongPressStartCommandProperty =
                                     DependencyProperty.Register("LongPressStartCommand", typeof(System.Windows.Input.ICommand),
                                     typeof(ArrowButton));

        public System.Windows.Input.ICommand LongPressStartCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(LongPressStartCommandProperty); }
            set { SetValue(LongPressStartCommandProperty, value); }
        }

        public static readonly DependencyProperty LongPressEndCommandProperty =
                                     DependencyProperty.Register("LongPressEndCommand", typeof(System.Windows.Input.ICommand),
                                     typeof(ArrowButton));

        public System.Windows.Input.ICommand LongPressEndCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(LongPressEndCommandProperty); }
            set { SetValue(LongPressEndCommandProperty, value); }
        }

        private System.Windows.Threading.DispatcherTimer _longPressTimer;
        /// <summary>
        /// Becomes true when the timer fires. Only then do release and mouse leave send the end
        /// command.
        /// </summary>
        private bool _handled = false;

        public ArrowButton()
        {
            // The MouseLeave hook lets a hold end when the pointer slides off the button, not only
            // on release.
            this.PreviewMouseDown += LongPressButton_PreviewMouseDown;
            this.PreviewMouseUp += LongPressButton_PreviewMouseUp;
            this.MouseLeave += ArrowButton_MouseLeave;

            _longPressTimer = new System.Windows.Threading.DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(250)
            };
            _longPressTimer.Tick += LongPressTimer_Tick;
        }

        ~ArrowButton()
        {
            this.PreviewMouseDown -= LongPressButton_PreviewMouseDown;
            this.PreviewMouseUp -= LongPressButton_PreviewMouseUp;
        }

        /// <summary>
        /// Timing starts only when a start command is bound. A bound end command alone never
        /// triggers anything.
        /// </summary>
        void LongPressButton_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _handled = false;
            if (this.LongPressStartCommand != null)
                _longPressTimer.Start();
        }

        /// <summary>
        /// A release before the timer fires just cancels it, with no end command. Unlike
        /// LongPressButton, e.Handled is left untouched, so the Button's normal Click still runs on
        /// release after a hold.
        /// </summary>
        void LongPressButton_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.LongPressStartCommand != null)
            {
                _longPressTimer.Stop();
                if (_handled)
                {
                    if (this.LongPressEndCommand != null && this.LongPressEndCommand.CanExecute(this.CommandParameter))
                        this.LongPressEndCommand?.Execute(this.CommandParameter);
                }
            }
        }

        /// <summary>
        /// Acts only after a hold has started, and sends LongPressEndCommand as soon as the pointer
        /// leaves without waiting for the release.
        /// </summary>
        void ArrowButton_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_handled)
            {
                _longPressTimer.Stop();

                if (this.LongPressEndCommand != null && this.LongPressEndCommand.CanExecute(this.CommandParameter))
                    this.LongPressEndCommand?.Execute(this.CommandParameter);
            }
        }

        /// <summary>
        /// Runs once per hold because the timer stops itself. _handled is set before the CanExecute
        /// check, so the end command depends only on its own CanExecute, even if the start command
        /// was refused.
        /// </summary>
        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            _longPressTimer.Stop();

            _handled = true;

            if (this.LongPressStartCommand != null && this.LongPressStartCommand.CanExecute(this.CommandParameter))
                this.LongPressStartCommand?.Execute(this.CommandParameter);
        }
    }

    /// <summary>
    /// Button that forwards left mouse down and up to two commands and holds mouse capture between
    /// them, so the matching mouse-up reaches this control even when the pointer ends outside.
    /// DrawMode is only stored here, defaulting to Up, for styles to read.
    /// </summary>
    public class JoystickDrawer : Button
    {
        public static readonly DependencyProperty DrawModeProperty =
            DependencyProperty.Register("DrawMode", typeof(JoystickDrawMode), typeof(JoystickDrawer),
            new PropertyMetadata(JoystickDrawMode.Up));

        public JoystickDrawMode DrawMode
        {
            get { return (JoystickDrawMode)GetValue(DrawModeProperty); }
            set { SetValue(DrawModeProperty, value); }
        }

        /// <summary>
        /// Setting this property attaches or detaches the static preview handler, so the control
        /// listens for presses only while a command is bound.
        /// </summary>
        public static readonly DependencyProperty MouseDownCommandProperty =
            DependencyProperty.Register("MouseDownCommand",
            typeof(System.Windows.Input.ICommand), typeof(JoystickDrawer),
            new PropertyMetadata(null, OnMouseDownCommandPropertyChangedCallback));

        public System.Windows.Input.ICommand MouseDownCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(MouseDownCommandProperty); }
            set { SetValue(MouseDownCommandProperty, value); }
        }

        public static readonly DependencyProperty MouseUpCommandProperty =
            DependencyProperty.Register("MouseUpCommand",
            typeof(System.Windows.Input.ICommand), typeof(JoystickDrawer),
            new PropertyMetadata(null, OnMouseUpCommandPropertyChangedCallback));

        public System.Windows.Input.ICommand MouseUpCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(MouseUpCommandProperty); }
            set { SetValue(MouseUpCommandProperty, value); }
        }

        /// <summary>
        /// The handlers are static methods, so -= matches the same delegate that += added for this
        /// control.
        /// </summary>
        private static void OnMouseDownCommandPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (JoystickDrawer)d;

            if (e.NewValue == null)
                control.PreviewMouseDown -= OnPreviewMouseDown;
            else
                control.PreviewMouseDown += OnPreviewMouseDown;
        }

        private static void OnMouseUpCommandPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (JoystickDrawer)d;

            if (e.NewValue == null)
                control.PreviewMouseUp -= OnPreviewMouseUp;
            else
                control.PreviewMouseUp += OnPreviewMouseUp;
        }

        /// <summary>
        /// Only the left button counts. Marking the event handled stops the Button's own press
        /// handling, and the capture routes the coming mouse-up to this control.
        /// </summary>
        private static void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var control = sender as JoystickDrawer;
            if (control == null) return;

            var command = control.MouseDownCommand;
            var commandParameter = control.CommandParameter;

            // When CanExecute returns false, nothing is executed or captured and the event
            // continues along its normal route.
            if (e.ChangedButton == MouseButton.Left && command != null && command.CanExecute(commandParameter))
            {
                command.Execute(commandParameter);
                e.Handled = true;
                control.CaptureMouse();
            }
        }

        /// <summary>
        /// Ends the gesture begun in OnPreviewMouseDown by releasing capture. That release happens
        /// only when MouseUpCommand is bound and its CanExecute is true.
        /// </summary>
        private static void OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            var control = sender as JoystickDrawer;
            if (control == null) return;

            var command = control.MouseUpCommand;
            var commandParameter = control.CommandParameter;

            if (e.ChangedButton == MouseButton.Left && command != null && command.CanExecute(commandParameter))
            {
                command.Execute(commandParameter);
                e.Handled = true;
                control.ReleaseMouseCapture();
            }
        }
    }

    /// <summary>
    /// Canvas that draws a crosshair from a ring, a small center cross and four arms, two of them
    /// single and two doubled. The stroke color follows the prism and lock state, and the sizes
    /// come from resources and three 0–2 settings.
    /// </summary>
    public class Crosshair : Canvas
    {
        private Ellipse _ellipse;
        private Line _lineCenterCross1;
        private Line _lineCenterCross2;
        private Line _lineTop;
        private Line _lineRight1;
        private Line _lineRight2;
        private Line _lineLeft;
        private Line _lineBottom1;
        private Line _lineBottom2;

        /// <summary>
        /// Flipping moves every arm to the opposite side of the center.
        /// </summary>
        public static readonly DependencyProperty IsFlipProperty =
                                     DependencyProperty.Register("IsFlip", typeof(bool),
                                     typeof(Crosshair), new PropertyMetadata(false, AppearanceChangedCallback));

        public bool IsFlip
        {
            get { return (bool)GetValue(IsFlipProperty); }
            set { SetValue(IsFlipProperty, value); }
        }

        /// <summary>
        /// IsLocked and IsPrism change only the stroke color, while the other properties change
        /// only geometry.
        /// </summary>
        public static readonly DependencyProperty IsLockedProperty =
                                      DependencyProperty.Register("IsLocked", typeof(bool),
                                      typeof(Crosshair), new PropertyMetadata(false, CrosshairStateChangedCallback));

        public bool IsLocked
        {
            get { return (bool)GetValue(IsLockedProperty); }
            set { SetValue(IsLockedProperty, value); }
        }

        /// <summary>
        /// The default is true, which matches the white strokes set in the constructor, so the
        /// initial color agrees with the defaults without calling InternalUpdateCrosshair.
        /// </summary>
        public static readonly DependencyProperty IsPrismProperty =
                                     DependencyProperty.Register("IsPrism", typeof(bool),
                                     typeof(Crosshair), new PropertyMetadata(true, CrosshairStateChangedCallback));

        public bool IsPrism
        {
            get { return (bool)GetValue(IsPrismProperty); }
            set { SetValue(IsPrismProperty, value); }
        }

        /// <summary>
        /// 0 is the heaviest stroke and 2 the lightest; values outside 0–2 are treated like 2.
        /// </summary>
        public static readonly DependencyProperty CrosshairWeightProperty =
            DependencyProperty.Register("CrosshairWeight", typeof(int),
            typeof(Crosshair), new PropertyMetadata(0, AppearanceChangedCallback));

        public int CrosshairWeight
        {
            get { return (int)GetValue(CrosshairWeightProperty); }
            set { SetValue(CrosshairWeightProperty, value); }
        }

        /// <summary>
        /// Scales the arms: 0 is full length, 1 is 80% and 2 or any other value is 40%.
        /// </summary>
        public static readonly DependencyProperty CrosshairLengthProperty =
            DependencyProperty.Register("CrosshairLength", typeof(int),
            typeof(Crosshair), new PropertyMetadata(0, AppearanceChangedCallback));

        public int CrosshairLength
        {
            get { return (int)GetValue(CrosshairLengthProperty); }
            set { SetValue(CrosshairLengthProperty, value); }
        }

        /// <summary>
        /// Scales the ring diameter the same way: 0 is full size, 1 is 80% and 2 or any other value
        /// is 40%.
        /// </summary>
        public static readonly DependencyProperty CrosshairSizeProperty =
            DependencyProperty.Register("CrosshairSize", typeof(int),
            typeof(Crosshair), new PropertyMetadata(0, AppearanceChangedCallback));

        public int CrosshairSize
        {
            get { return (int)GetValue(CrosshairSizeProperty); }
            set { SetValue(CrosshairSizeProperty, value); }
        }

        /// <summary>
        /// Builds the nine shapes once; later updates only change their properties. The ring is
        /// added first, so it draws beneath the lines.
        /// </summary>
        public Crosshair()
        {
            SnapsToDevicePixels = false;

            // The unboxing casts require both resources to exist as double values; a missing key
            // or a different type throws here.
            double crosshairSize = (double)Application.Current.Resources["CrosshairSize"];
            double ellipseSize = (double)Application.Current.Resources["CrosshairEllipseSize"];

            this.Width = crosshairSize;
            this.Height = crosshairSize;

            _ellipse = new Ellipse
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_ellipse);

            _lineCenterCross1 = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineCenterCross1);

            _lineCenterCross2 = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineCenterCross2);

            _lineTop = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineTop);

            _lineRight1 = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineRight1);

            _lineRight2 = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineRight2);

            _lineLeft = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineLeft);

            _lineBottom1 = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineBottom1);

            _lineBottom2 = new Line
            {
                Stroke = Brushes.White,
            };
            this.Children.Add(_lineBottom2);

            // Lays out the geometry for the default settings, because property callbacks run only
            // when a value changes.
            InternalUpdateAppearance();

            this.SnapsToDevicePixels = false;
            // A transparent brush, unlike no background, makes the whole square hit-testable
            // instead of just the strokes.
            this.Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
            // Dims the crosshair to 60% opacity while disabled and restores full opacity when
            // enabled again.
            this.IsEnabledChanged += (s, e) => { this.Opacity = (bool)e.NewValue ? 1.0 : 0.6; };
        }

        private static void CrosshairStateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Crosshair)d).InternalUpdateCrosshair();
        }

        /// <summary>
        /// When not prism, the color is Orange whatever the lock state. A prism that is locked is
        /// Blue, and an unlocked prism is White.
        /// </summary>
        private void InternalUpdateCrosshair()
        {
            var brush = IsPrism ? (IsLocked ? Brushes.Blue : Brushes.White) : Brushes.Orange;

            _ellipse.Stroke = brush;
            _lineCenterCross1.Stroke = brush;
            _lineCenterCross2.Stroke = brush;
            _lineTop.Stroke = brush;
            _lineRight1.Stroke = brush;
            _lineRight2.Stroke = brush;
            _lineLeft.Stroke = brush;
            _lineBottom1.Stroke = brush;
            _lineBottom2.Stroke = brush;
        }

        private static void AppearanceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Crosshair)d).InternalUpdateAppearance();
        }

        /// <summary>
        /// Recomputes every coordinate from scratch. For example, with a CrosshairSize resource of
        /// 100 and all three settings at 0, the center is 50 and the center cross spans 45–55 on
        /// each axis. The arm gap bounds are 42.5 and 57.5 and the arm length is 42.5, so the top
        /// arm spans y 0–42.5 and the doubled arms sit 3 units either side of the center line.
        /// </summary>
        private void InternalUpdateAppearance()
        {
            // The resources are read again on every update, so a changed resource value takes
            // effect at the next property change.
            double crosshairSize = (double)Application.Current.Resources["CrosshairSize"];
            double ellipseSize = (double)Application.Current.Resources["CrosshairEllipseSize"];

            // Width and Height both equal crosshairSize, so this.Width / 2 and crosshairSize / 2
            // below are the same center coordinate.
            this.Height = crosshairSize;
            this.Width = crosshairSize;

            _ellipse.StrokeThickness = GetCircleStrokeThickness();
            _lineCenterCross1.StrokeThickness = GetLineStrokeThickness();
            _lineCenterCross2.StrokeThickness = GetLineStrokeThickness();
            _lineTop.StrokeThickness = GetLineStrokeThickness();
            _lineLeft.StrokeThickness = GetLineStrokeThickness();
            _lineRight1.StrokeThickness = GetLineStrokeThickness();
            _lineRight2.StrokeThickness = GetLineStrokeThickness();
            _lineBottom1.StrokeThickness = GetLineStrokeThickness();
            _lineBottom2.StrokeThickness = GetLineStrokeThickness();

            // The center cross always reaches 5 units each side of the center, whatever the
            // settings.
            _lineCenterCross1.X1 = this.Width / 2;
            _lineCenterCross1.X2 = this.Width / 2;
            _lineCenterCross1.Y1 = (this.Height / 2) - 5;
            _lineCenterCross1.Y2 = (this.Height / 2) + 5;

            _lineCenterCross2.X1 = (this.Width / 2) - 5;
            _lineCenterCross2.X2 = (this.Width / 2) + 5;
            _lineCenterCross2.Y1 = (this.Height / 2);
            _lineCenterCross2.Y2 = (this.Height / 2);

            // Only the ring scales with CrosshairSize. It is centered by offsetting it by half the
            // leftover space, e.g. (100 − 20) / 2 = 40.
            ellipseSize = GetCircleSize(ellipseSize);

            _ellipse.Height = ellipseSize;
            _ellipse.Width = ellipseSize;
            Canvas.SetLeft(_ellipse, (crosshairSize - ellipseSize) / 2);
            Canvas.SetTop(_ellipse, (crosshairSize - ellipseSize) / 2);

            // The arms start at a fixed ±7.5 from the center, whatever the ring's size. Their full
            // length runs from that gap to the canvas edge, e.g. 50 − 7.5 = 42.5 on a 100-wide
            // canvas.
            double length = GetLineLength((crosshairSize / 2) - 7.5);
            var circleLB = (crosshairSize / 2) - 7.5;
            var circleHB = (crosshairSize / 2) + 7.5;

            // Unflipped, the single arms point up and left, and the paired arms point right and
            // down.
            if (!IsFlip)
            {
                _lineTop.X1 = this.Width / 2;
                _lineTop.X2 = this.Width / 2;
                _lineTop.Y1 = circleLB - length;
                _lineTop.Y2 = circleLB;

                _lineLeft.X1 = circleLB - length;
                _lineLeft.X2 = circleLB;
                _lineLeft.Y1 = crosshairSize / 2;
                _lineLeft.Y2 = crosshairSize / 2;

                _lineRight1.X1 = circleHB;
                _lineRight1.X2 = circleHB + length;
                // Each pair is offset by the line thickness on both sides of the center line, so
                // the spacing follows the weight: 6 units apart at weight 0 and 2 at weight 2.
                _lineRight1.Y1 = (crosshairSize / 2) - GetLineStrokeThickness();
                _lineRight1.Y2 = (crosshairSize / 2) - GetLineStrokeThickness();

                _lineRight2.X1 = circleHB;
                _lineRight2.X2 = circleHB + length;
                _lineRight2.Y1 = (crosshairSize / 2) + GetLineStrokeThickness();
                _lineRight2.Y2 = (crosshairSize / 2) + GetLineStrokeThickness();

                _lineBottom1.X1 = (crosshairSize / 2) - GetLineStrokeThickness();
                _lineBottom1.X2 = (crosshairSize / 2) - GetLineStrokeThickness();
                _lineBottom1.Y1 = circleHB;
                _lineBottom1.Y2 = circleHB + length;

                _lineBottom2.X1 = (crosshairSize / 2) + GetLineStrokeThickness();
                _lineBottom2.X2 = (crosshairSize / 2) + GetLineStrokeThickness();
                _lineBottom2.Y1 = circleHB;
                _lineBottom2.Y2 = circleHB + length;
            }
            else
            {
                // Flipped, each arm is drawn on the opposite side of the center, a 180° rotation.
                // The paired arms now point up and left, and the single arms point down and right.
                _lineBottom1.X1 = (crosshairSize / 2) - GetLineStrokeThickness();
                _lineBottom1.X2 = (crosshairSize / 2) - GetLineStrokeThickness();
                _lineBottom1.Y1 = circleLB - length;
                _lineBottom1.Y2 = circleLB;

                _lineBottom2.X1 = (crosshairSize / 2) + GetLineStrokeThickness();
                _lineBottom2.X2 = (crosshairSize / 2) + GetLineStrokeThickness();
                _lineBottom2.Y1 = circleLB - length;
                _lineBottom2.Y2 = circleLB;

                _lineRight1.X1 = circleLB - length;
                _lineRight1.X2 = circleLB;
                _lineRight1.Y1 = (crosshairSize / 2) - GetLineStrokeThickness();
                _lineRight1.Y2 = (crosshairSize / 2) - GetLineStrokeThickness();

                _lineRight2.X1 = circleLB - length;
                _lineRight2.X2 = circleLB;
                _lineRight2.Y1 = (crosshairSize / 2) + GetLineStrokeThickness();
                _lineRight2.Y2 = (crosshairSize / 2) + GetLineStrokeThickness();

                _lineTop.X1 = this.Width / 2;
                _lineTop.X2 = this.Width / 2;
                _lineTop.Y1 = circleHB;
                _lineTop.Y2 = circleHB + length;

                _lineLeft.X1 = circleHB;
                _lineLeft.X2 = circleHB + length;
                _lineLeft.Y1 = crosshairSize / 2;
                _lineLeft.Y2 = crosshairSize / 2;
            }
        }

        /// <summary>
        /// Weight 0 gives 3.5, weight 1 gives 2.5, and 2 or any other value gives 1.5. The ring
        /// stays half a unit heavier than the lines at every weight.
        /// </summary>
        private double GetCircleStrokeThickness()
        {
            switch (CrosshairWeight)
            {
                case 0:
                    return 3.5;
                case 1:
                    return 2.5;
                case 2:
                    return 1.5;
            }

            return 1.5;
        }

        /// <summary>
        /// Setting 0 keeps the resource size, 1 gives 80% and 2 or any other value gives 40%. For
        /// example, a resource size of 20 gives 20, 16 and 8.
        /// </summary>
        private double GetCircleSize(double defSize)
        {
            switch (CrosshairSize)
            {
                case 0:
                    return defSize;
                case 1:
                    return defSize * 0.8;
                case 2:
                    return defSize * 0.4;
            }

            return defSize * 0.4;
        }

        /// <summary>
        /// Weight 0 gives 3, weight 1 gives 2, and 2 or any other value gives 1. This value sets
        /// the stroke width and also the offset of the paired arms.
        /// </summary>
        private double GetLineStrokeThickness()
        {
            switch (CrosshairWeight)
            {
                case 0:
                    return 3;
                case 1:
                    return 2;
                case 2:
                    return 1;
            }

            return 1;
        }

        /// <summary>
        /// Setting 0 keeps the full length, 1 gives 80% and 2 or any other value gives 40%. For
        /// example, a full length of 42.5 gives 42.5, 34 and 17.
        /// </summary>
        private double GetLineLength(double defLen)
        {
            switch (CrosshairLength)
            {
                case 0:
                    return defLen;
                case 1:
                    return defLen * 0.8;
                case 2:
                    return defLen * 0.4;
            }

            return defLen * 0.4;
        }
    }
}
