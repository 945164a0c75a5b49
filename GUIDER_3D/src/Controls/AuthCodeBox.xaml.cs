using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ProjectSally.Controls
{
    /// <summary>
    /// AuthCodeBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AuthCodeBox : UserControl
    {
        /// <summary>
        /// Fires 250 ms after a press starts. It stops on release, so only a hold that lasts the
        /// full interval counts as a long press.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _longPressTimer;

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Two-way by default, so a binding gets the typed text back. That only happens when focus
        /// leaves the box, not on every keystroke.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(AuthCodeBox),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChangedCallback));
        
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }
        /// <summary>
        /// Copied into the inner text box by the change callback, so the limit applies to keypad
        /// input as well as hardware keys.
        /// </summary>
        public static readonly System.Windows.DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(AuthCodeBox),
            new FrameworkPropertyMetadata(255, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnMaxLengthPropertyChangedCallback));

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(AuthCodeBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsReadOnlyPropertyChangedCallback));

        public bool IsNecessary
        {
            get { return (bool)GetValue(IsNecessaryProperty); }
            set { SetValue(IsNecessaryProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty IsNecessaryProperty = DependencyProperty.Register("IsNecessary", typeof(bool), typeof(AuthCodeBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsNecessaryPropertyChangedCallback));

        public event EventHandler LongPressed;

        public PlacementMode KeyboardPlacement
        {
            get { return (PlacementMode)GetValue(KeyboardPlacementProperty); }
            set { SetValue(KeyboardPlacementProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty KeyboardPlacementProperty = DependencyProperty.Register("KeyboardPlacement", typeof(PlacementMode), typeof(AuthCodeBox),
            new FrameworkPropertyMetadata(PlacementMode.Bottom, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnKeyboardPlacementPropertyChangedCallback));

        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty CommandProperty=DependencyProperty.Register("Command",typeof(ICommand),typeof(AuthCodeBox));

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }
        public static readonly System.Windows.DependencyProperty CommandParameterProperty=DependencyProperty.Register("CommandParameter",typeof(object),typeof(AuthCodeBox));

        /// <summary>
        /// Sets up the pop-up keypad as attached properties on this control, and anchors it to the
        /// control itself.
        /// </summary>
        public AuthCodeBox()
        {
            InitializeComponent();

            // Input method is turned off so keypad keystrokes arrive as plain characters.
            textBox.IsEnableInputMethod=false;
            AuthCodeKeyboard.SetIsEnabled(this, true);
            // This reads KeyboardPlacement while it still holds its default, Bottom. Later changes
            // go through OnKeyboardPlacementPropertyChangedCallback.
            AuthCodeKeyboard.SetPlacement(this, KeyboardPlacement);
            AuthCodeKeyboard.SetPlacementTarget(this, this);

            // The change callback only runs when Value moves away from its default, so the inner
            // box has to be seeded here.
            textBox.Text = Value;

            this.PreviewMouseDown += AuthCodeBox_PreviewMouseDown;
            this.PreviewMouseUp += AuthCodeBox_PreviewMouseUp;

            _longPressTimer = new System.Windows.Threading.DispatcherTimer()
            {
                Interval=TimeSpan.FromMilliseconds(250),
            };

            _longPressTimer.Tick+=LongPressTimer_Tick;
        }

        /// <summary>
        /// FontSize is not forwarded to the inner box by any callback, so it is copied across by
        /// hand whenever it changes on this control.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if(e.Property.Name=="FontSize")
            {
                textBox.FontSize=(double)e.NewValue;
            }

            base.OnPropertyChanged(e);
        }

        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var authCode = d as AuthCodeBox;
            if (authCode != null)
            {
                // A null Value is shown as an empty string.
                authCode.textBox.Text = (e.NewValue != null ? e.NewValue.ToString() : "");
            }
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var authCode = d as AuthCodeBox;
            if (authCode != null)
            {
                authCode.textBox.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var authCode = d as AuthCodeBox;
            if (authCode != null)
            {
                authCode.textBox.IsReadOnly = (bool)e.NewValue;
            }
        }

        private static void OnIsNecessaryPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var authCode = d as AuthCodeBox;
            if (authCode != null)
            {
                authCode.textBox.IsNecessary = (bool)e.NewValue;
            }
        }

        private static void OnKeyboardPlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var authCode = d as AuthCodeBox;
            if (authCode != null)
            {
                // Changes after construction are routed through NumericKeyboard, not
                // AuthCodeKeyboard.
                NumericKeyboard.SetPlacement(authCode, (PlacementMode)e.NewValue);
            }
        }

        /// <summary>
        /// The typed text is written back to Value only here, so a binding sees the new code once
        /// focus leaves the box.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            Value = textBox.Text;
        }

        private void UserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UserControl_LostFocus(this, new RoutedEventArgs());
        }

        /// <summary>
        /// A right-click or press-and-hold that would open a context menu is treated as a long
        /// press instead.
        /// </summary>
        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            LongPressTimer_Tick(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Set when a long press fired during the current press, so that the matching mouse-up can
        /// be swallowed.
        /// </summary>
        private bool _handled=false;

        /// <summary>
        /// The timer only starts when something is listening. Otherwise a press behaves as an
        /// ordinary click.
        /// </summary>
        private void AuthCodeBox_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _handled=false;

            if (Command != null || LongPressed != null)
            {
                _longPressTimer.Start();
            }
        }
        private void AuthCodeBox_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Command != null || LongPressed != null)
            {
                _longPressTimer.Stop();
                // After a long press, the release is marked handled so the inner box does not also
                // treat it as a click.
                e.Handled = _handled;
            }
        }

        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that one hold runs the command only once.
            _longPressTimer.Stop();
            _handled=true;

            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command?.Execute(CommandParameter);
            }

            LongPressed?.Invoke(this, new System.EventArgs());
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if(IsReadOnly) return;

            if (textBox.Text == "")
            {
            }
        }

        public void SelectAll()
        {
            // Selection is deferred through the dispatcher so it runs after the current focus and
            // mouse handling, which would otherwise clear it.
            Action f=textBox.SelectAll;

            this.Dispatcher.BeginInvoke(f);
        }

        public bool GetFocusState()
        {
            return textBox.GetFocusState();
        }
    }
}
