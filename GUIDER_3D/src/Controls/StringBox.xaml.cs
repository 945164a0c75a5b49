/*
 * A text-entry user control that wraps an inner textBox and mirrors its dependency properties onto
 * it through change callbacks. Typed text reaches Value, and so any two-way binding, only when
 * focus is lost. Setting Value rewrites the inner text and raises ValueChanged. While a Command or
 * LongPressed handler exists, a press held for 250 ms runs the command and raises LongPressed, and
 * then the mouse release is swallowed. Opening the context menu triggers the same long-press
 * action.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace ProjectSally.Controls
{
    /// <summary>
    /// StringBox.xaml 的交互逻辑
    /// </summary>
    public partial class StringBox : UserControl
    {
        /// <summary>
        /// Defaults to "" and binds two-way. Its callback copies each new value into textBox.Text
        /// and raises ValueChanged.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(StringBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChangedCallback));
        /// <summary>
        /// The default of 255 reaches textBox.MaxLength only if the property is later set, because
        /// the callback runs only on a change.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(StringBox), new FrameworkPropertyMetadata(255, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnMaxLengthPropertyChangedCallback));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(StringBox), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsReadOnlyPropertyChangedCallback));
        public static readonly DependencyProperty IsNecessaryProperty = DependencyProperty.Register("IsNecessary", typeof(bool), typeof(StringBox), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsNecessaryPropertyChangedCallback));
        /// <summary>
        /// The placement is stored as a NumericKeyboard attached value on this control, not on the
        /// inner textBox.
        /// </summary>
        public static readonly DependencyProperty KeyboardPlacementProperty = DependencyProperty.Register("KeyboardPlacement", typeof(PlacementMode), typeof(StringBox), new FrameworkPropertyMetadata(PlacementMode.Bottom, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnKeyboardPlacementPropertyChangedCallback));
        /// <summary>
        /// This command runs only on a long press or a context-menu request, never on a plain
        /// click.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(StringBox));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(StringBox));

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsNecessary
        {
            get { return (bool)GetValue(IsNecessaryProperty); }
            set { SetValue(IsNecessaryProperty, value); }
        }

        public PlacementMode KeyboardPlacement
        {
            get { return (PlacementMode)GetValue(KeyboardPlacementProperty); }
            set { SetValue(KeyboardPlacementProperty, value); }
        }
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Started on mouse-down and stopped on mouse-up. If it ticks first, the press counts as a
        /// long press.
        /// </summary>
        private DispatcherTimer _longPressTimer;

        public event EventHandler LongPressed;
        public event EventHandler ValueChanged;

        /// <summary>
        /// Set by the long-press tick and read on mouse-up to decide whether the release is
        /// swallowed. It is reset on every mouse-down.
        /// </summary>
        private bool _handled = false;
        public StringBox()
        {
            InitializeComponent();

            // Value still holds its default here, so the inner box starts with "" unless a local
            // value is applied later.
            textBox.Text = Value;

            PreviewMouseDown += StringBox_PreviewMouseDown;
            PreviewMouseUp += StringBox_PreviewMouseUp;

            _longPressTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
            _longPressTimer.Tick += LongPressTimer_Tick;
        }

        /// <summary>
        /// FontSize is not otherwise passed to the inner textBox, so each change is copied across
        /// by hand.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            if (e.Property.Name == "FontSize")
            {
                textBox.FontSize = (double)e.NewValue;
            }
            base.OnPropertyChanged(e);
        }

        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as StringBox is StringBox stringBox)
            {
                // A null value shows as an empty string in the inner box.
                stringBox.textBox.Text = e.NewValue != null ? e.NewValue.ToString() : "";
                if (e.OldValue != e.NewValue)
                {
                    
                    stringBox.ValueChanged?.Invoke(stringBox, EventArgs.Empty);
                }
            }
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as StringBox is StringBox stringBox)
            {
                stringBox.textBox.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as StringBox is StringBox stringBox)
            {
                stringBox.textBox.IsReadOnly = (bool)e.NewValue;
            }
        }

        private static void OnIsNecessaryPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as StringBox is StringBox stringBox)
            {
                stringBox.textBox.IsNecessary = (bool)e.NewValue;
            }
        }

        private static void OnKeyboardPlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as StringBox is StringBox stringBox)
            {
                NumericKeyboard.SetPlacement(stringBox, (PlacementMode)e.NewValue);
            }
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // This is the only place edited text is written back to Value. The Value callback then
            // rewrites textBox.Text and may raise ValueChanged.
            Value = textBox.Text;
        }

        private void UserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            UserControl_LostFocus(this, new RoutedEventArgs());
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            // A context-menu request fires the long-press action at once, without waiting for the
            // timer.
            LongPressTimer_Tick(this, EventArgs.Empty);
        }

        private void StringBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _handled = false;
            // With no Command and no LongPressed handler, no timer runs and mouse-up is left
            // alone, so presses behave normally.
            if (Command != null || LongPressed != null)
            {
                _longPressTimer.Start();
            }
        }

        private void StringBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (Command != null || LongPressed != null)
            {
                _longPressTimer.Stop();
                // Example: if the button is held for 300 ms, the tick at 250 ms sets _handled, and
                // the release is marked handled so it does not also act as a click. A release at
                // 200 ms stops the timer first, so _handled stays false.
                e.Handled = _handled;
            }
        }

        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here makes the tick fire at most once per press, even while the button
            // stays down.
            _longPressTimer.Stop();
            _handled = true;
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command?.Execute(CommandParameter);
            }

            LongPressed?.Invoke(this, new EventArgs());
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (IsReadOnly) return;
            // Empty text is skipped because there is nothing to select.
            if (textBox.Text == "") return;
            {
                // Queued on the dispatcher, so the selection runs after the current focus and
                // input handling has finished.
                Action action = textBox.SelectAll;
                Dispatcher.BeginInvoke(action);
            }
        }

        /// <summary>
        /// Unlike the focus handler, this selects even when the box is read-only or empty. It is
        /// also deferred through the dispatcher.
        /// </summary>
        public void SelectAll()
        {
            Action action = textBox.SelectAll;
            Dispatcher.BeginInvoke(action);
        }

        /// <summary>
        /// Returns whatever focus state the inner textBox reports.
        /// </summary>
        public bool GetFocusState()
        {
            return textBox.GetFocusState();
        }
    }
}
