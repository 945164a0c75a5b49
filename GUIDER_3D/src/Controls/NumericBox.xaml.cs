/*
 * Numeric entry control whose inner text box mirrors the double Value dependency property. A
 * change to Value reaches the text through a formatter chosen by DispMode. When focus is lost, the
 * typed text is parsed back, wrapped into one turn in the DMS angle modes or clamped to
 * Minimum..Maximum otherwise, and then written to Value, whose callback raises ValueChanged.
 * Typing, pasting and the space key are filtered so the text stays parseable. A press held for 250
 * ms, or a context-menu request, runs Command and LongPressed, and the following mouse-up is then
 * marked handled.
 */
using Melvovex.Calc;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ProjectSally.Controls
{
    public partial class NumericBox : UserControl
    {
        /// <summary>
        /// Started on mouse down only when Command or LongPressed is set, and stopped on mouse up
        /// or on its own first tick, so it fires only for a hold longer than its interval.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer _longPressTimer;

        #region Dependency Property

        /// <summary>
        /// NaN stands for "no value" and shows as empty text; any other value is written to the
        /// text through SetValueToTextboxTextNormalize.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(double), typeof(NumericBox),
                new FrameworkPropertyMetadata(
                    0d,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnValuePropertyChangedCallback));

        /// <summary>
        /// Decimal places used in the "F" format string; 0 also makes the text filter refuse a
        /// decimal point.
        /// </summary>
        public static readonly DependencyProperty RoundProperty =
            DependencyProperty.Register(nameof(Round), typeof(int), typeof(NumericBox),
                new PropertyMetadata(
                    0,
                    OnRoundPropertyChangedCallback));

        /// <summary>
        /// Applied only when focus is lost and DispMode is neither DmsAngle nor HyphenDmsAngle;
        /// values set from code are not clamped.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(NumericBox),
                new PropertyMetadata(double.MaxValue));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(NumericBox),
                new PropertyMetadata(double.MinValue));

        public static readonly DependencyProperty DispModeProperty =
            DependencyProperty.Register(nameof(DispMode), typeof(DispMode), typeof(NumericBox),
                new PropertyMetadata(DispMode.Numeric));

        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register(nameof(MaxLength), typeof(int), typeof(NumericBox),
                new FrameworkPropertyMetadata(
                    255,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnMaxLengthPropertyChangedCallback));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(NumericBox),
                new FrameworkPropertyMetadata(
                    false,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnIsReadOnlyPropertyChangedCallback));

        public static readonly DependencyProperty IsNecessaryProperty =
            DependencyProperty.Register(nameof(IsNecessary), typeof(bool), typeof(NumericBox),
                new FrameworkPropertyMetadata(
                    false,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnIsNecessaryPropertyChangedCallback));

        /// <summary>
        /// The constructor applies the default placement once, and later changes are forwarded by
        /// the callback.
        /// </summary>
        public static readonly DependencyProperty KeyboardPlacementProperty =
            DependencyProperty.Register(nameof(KeyboardPlacement), typeof(PlacementMode), typeof(NumericBox),
                new FrameworkPropertyMetadata(
                    PlacementMode.Bottom,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnKeyboardPlacementPropertyChangedCallback));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(NumericBox));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(NumericBox));

        #endregion

        #region Properties

        public double Value
        {
            get { return (double)this.GetValue(ValueProperty); }
            set { this.SetValue(ValueProperty, value); }
        }

        public int Round
        {
            get { return (int)this.GetValue(RoundProperty); }
            set { this.SetValue(RoundProperty, value); }
        }

        public double Maximum
        {
            get { return (double)this.GetValue(MaximumProperty); }
            set { this.SetValue(MaximumProperty, value); }
        }

        public double Minimum
        {
            get { return (double)this.GetValue(MinimumProperty); }
            set { this.SetValue(MinimumProperty, value); }
        }

        public DispMode DispMode
        {
            get { return (DispMode)this.GetValue(DispModeProperty); }
            set { this.SetValue(DispModeProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)this.GetValue(MaxLengthProperty); }
            set { this.SetValue(MaxLengthProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }

        public bool IsNecessary
        {
            get { return (bool)this.GetValue(IsNecessaryProperty); }
            set { this.SetValue(IsNecessaryProperty, value); }
        }

        public PlacementMode KeyboardPlacement
        {
            get { return (PlacementMode)this.GetValue(KeyboardPlacementProperty); }
            set { this.SetValue(KeyboardPlacementProperty, value); }
        }

        public System.Windows.Input.ICommand Command
        {
            get { return (System.Windows.Input.ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }

        public event EventHandler LongPressed;
        public event EventHandler ValueChanged;

        #endregion

        /// <summary>
        /// Set by the long-press tick and reset on each mouse down; it decides whether the matching
        /// mouse-up is marked handled.
        /// </summary>
        private bool _handled = false;

        public NumericBox()
        {
            InitializeComponent();

            // With the input method off, typed characters arrive one by one at
            // TextBox_PreviewTextInput, where they are filtered.
            textBox.IsEnableInputMethod = false;
            NumericKeyboard.SetIsEnabled(this, true);
            NumericKeyboard.SetPlacement(this, this.KeyboardPlacement);
            NumericKeyboard.SetPlacementTarget(this, this);
            // Pasted text bypasses PreviewTextInput, so OnPaste checks it separately.
            DataObject.AddPastingHandler(textBox, new DataObjectPastingEventHandler(OnPaste));

            // Round still has its default of 0 here, so the initial text is "0".
            textBox.Text = this.Value.ToString(String.Format("F{0}", this.Round));
            // Enter moves focus on, which fires the lost-focus commit that parses and stores the
            // typed value.
            this.KeyDown += (s, e) => { if (e.Key == Key.Return) this.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next)); };

            // Long press detection
            this.PreviewMouseDown += NumericBox_PreviewMouseDown;
            this.PreviewMouseUp += NumericBox_PreviewMouseUp;
            _longPressTimer = new System.Windows.Threading.DispatcherTimer()
            {
                Interval = TimeSpan.FromMilliseconds(250)
            };
            _longPressTimer.Tick += LongPressTimer_Tick;
        }

        #region Control Event Handler

        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericBox numericBox = d as NumericBox;

            if (numericBox != null)
            {
                if (!double.IsNaN((double)e.NewValue))
                    numericBox.SetValueToTextboxTextNormalize((double)e.NewValue);
                else
                    numericBox.textBox.Text = "";

                if (e.OldValue != e.NewValue)
                {
                    var handler = numericBox.ValueChanged;
                    if (handler != null)
                        handler(numericBox, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Rounds the current Value to the new number of places; Math.Round rounds midpoints to
        /// even by default. For example, 1.236 with Round 2 becomes 1.24, which differs, so Value
        /// is set and its callback rewrites the text. With 1.5 and Round 3 the value stays equal,
        /// so only the text is rewritten, as "1.500".
        /// </summary>
        private static void OnRoundPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericBox numericBox = d as NumericBox;

            if (numericBox != null)
            {
                double newvalue = Math.Round(numericBox.Value, (int)e.NewValue);
                if (numericBox.Value == newvalue)
                {
                    numericBox.SetValueToTextboxTextNormalize(newvalue);
                }
                else
                {
                    numericBox.Value = newvalue;
                }
            }
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericBox numericBox = d as NumericBox;

            if (numericBox != null)
            {
                numericBox.textBox.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericBox numericBox = d as NumericBox;

            if (numericBox != null)
            {
                numericBox.textBox.IsReadOnly = (bool)e.NewValue;
            }
        }

        private static void OnIsNecessaryPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericBox numericBox = d as NumericBox;

            if (numericBox != null)
            {
                numericBox.textBox.IsNecessary = (bool)e.NewValue;
            }
        }

        private static void OnKeyboardPlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericBox numericBox = d as NumericBox;

            if (numericBox != null)
            {
                NumericKeyboard.SetPlacement(numericBox, (PlacementMode)e.NewValue);
            }
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is refused at the key level, alongside the character filter below.
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        /// <summary>
        /// Lets only digits, '-' and '.' through. A sign or point is also rejected when inserting
        /// it at the caret, in place of any selected text, would give text that fails to parse,
        /// except for a lone "-", which is allowed as the start of a negative number.
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (e.Text != "0" && e.Text != "1" && e.Text != "2" && e.Text != "3" && e.Text != "4" && e.Text != "5" && e.Text != "6" &&
                e.Text != "7" && e.Text != "8" && e.Text != "9" && e.Text != "-" && e.Text != ".")
            {
                e.Handled = true;
            }

            if (e.Text == "-" || e.Text == ".")
            {
                // With Round 0 no decimals are kept, so a point is refused outright.
                if (e.Text == "." && this.Round == 0)
                    e.Handled = true;
                else
                {
                    try
                    {
                        string newValue = textBox.TextWithInput(e.Text);
                        double result = 0;

                        // A lone "-" is kept so a negative number can be started; for example,
                        // "1-" or "--" fails TryParse and the key is refused.
                        if (newValue != "-")
                        {
                            if (!Double.TryParse(newValue, out result))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
        }

        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Read-only boxes are never parsed back, so displayed text cannot overwrite Value.
            if (IsReadOnly)
                return;

            if (!String.IsNullOrEmpty(textBox.CurrentText))
            {
                double value = GetValueFromTextboxText();

                if (!double.IsNaN(value))
                {
                    double next = value;

                    // The angle is wrapped into [0, 2π) in radians. C# % keeps the sign of the
                    // dividend, so -0.5 % 2π is still -0.5, and adding 2π gives about 5.78.
                    if (this.DispMode == DispMode.DmsAngle)
                    {
                        double rad = AngUtil.DmsToRad(next);
                        rad %= Math.PI * 2;
                        if (rad < 0)
                        {
                            rad += Math.PI * 2;
                        }
                        next = AngUtil.RadToDms(rad);
                    }
                    else if (this.DispMode == DispMode.HyphenDmsAngle)
                    {
                        double rad = AngUtil.DmsToRad(next);
                        rad %= Math.PI * 2;
                        if (rad < 0)
                        {
                            rad += Math.PI * 2;
                        }
                        next = AngUtil.RadToDms(rad);
                    }
                    else
                    {
                        // Clamps to the range; with Minimum 0 and Maximum 100, 150 becomes 100 and
                        // -5 becomes 0.
                        next = (value <= Maximum && value >= Minimum) ? value : value > Maximum ? Maximum : Minimum;
                    }

                    // The text is written before Value because the Value callback runs only when
                    // the value actually changes; this keeps the text normalized even when the
                    // commit leaves Value the same.
                    SetValueToTextboxTextNormalize(next);
                    Value = next;
                }
                else
                {
                    // A lone "-" is treated as an unfinished entry: the previous Value is shown
                    // again instead of being cleared.
                    if (textBox.CurrentText == "-")
                    {
                        SetValueToTextboxTextNormalize(Value);
                    }
                    else
                    {
                        // Unparseable text clears Value, and the Value callback then empties the
                        // text.
                        Value = double.NaN;
                    }
                }
            }
            else
            {
                Value = double.NaN;
            }
        }

        private void UserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Runs the same commit when keyboard focus leaves.
            UserControl_LostFocus(this, new RoutedEventArgs());
        }

        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            bool isText = e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true);
            if (isText)
            {
                double _result;

                // Text that does not parse is replaced by an empty string, so nothing is inserted;
                // parseable text and non-text data are left as they are.
                if (!Double.TryParse(e.SourceDataObject.GetData(DataFormats.UnicodeText) as string, out _result))
                {
                    DataObject result = new DataObject();
                    result.SetText("");
                    e.DataObject = result;
                }

                e.Handled = true;
            }

            return;
        }

        private void SetValueToTextboxText(double value)
        {
            if (double.IsNaN(value))
            {
                textBox.Text = "";
            }
            else
            {
                // For example, 3.14159 with Round 2 gives "3.14".
                textBox.Text = value.ToString(String.Format("F{0}", this.Round));
            }
        }

        /// <summary>
        /// Formats according to DispMode; a mode not listed in the switch leaves the text as it is.
        /// </summary>
        private void SetValueToTextboxTextNormalize(double value)
        {
            switch (this.DispMode)
            {
                case DispMode.Numeric:
                case DispMode.DmsAngle:
                    SetValueToTextboxText(value);
                    break;
                case DispMode.HyphenAngle:
                    // The angle is folded into [0, 360) by its absolute value; -370 becomes 370
                    // and then 10.
                    value = Math.Abs(value);
                    while (value >= 360)
                    {
                        value -= 360;
                    }
                    textBox.Text = AngUtil.DegToDms(value).ToString();
                    break;
                case DispMode.HyphenDmsAngle:
                    textBox.Text = AngUtil.DmsToDmsHyphen(value);
                    break;
            }
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            // A context-menu request is handled as an immediate long press instead of going
            // through the base handling.
            LongPressTimer_Tick(this, EventArgs.Empty);
        }

        private void NumericBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            _handled = false;
            // The timer only runs when something would react to a long press.
            if (Command != null || LongPressed != null)
            {
                _longPressTimer.Start();
            }
        }

        private void NumericBox_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (Command != null || LongPressed != null)
            {
                _longPressTimer.Stop();

                // After a long press the mouse-up is marked handled, so the release does not also
                // act as a normal click.
                e.Handled = _handled;
            }
        }

        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            // Stopping here makes the timer fire once per press.
            _longPressTimer.Stop();

            _handled = true;

            // The command runs only when CanExecute agrees; LongPressed is raised either way.
            if (Command != null && Command.CanExecute(CommandParameter))
                Command?.Execute(CommandParameter);

            LongPressed?.Invoke(this, new EventArgs());
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            // Empty text stays empty, so a cleared value is not turned back into a number.
            if (this.textBox.Text == "") return;
            if (!IsReadOnly)
                this.textBox.Text = Double.IsNaN(this.Value) ? "" : this.Value.ToString(String.Format("F{0}", this.Round));
        }

        private double GetValueFromTextboxText()
        {
            if (!String.IsNullOrEmpty(textBox.CurrentText))
            {
                if (textBox.CurrentText.Equals("-"))
                {
                    return Double.NaN;
                }
                else
                {
                    string joinText = textBox.CurrentText;
                    // Text with exactly two hyphens is read as three parts and joined as parts[0]
                    // + "." + parts[1] + parts[2]; "12-30-45" becomes "12.3045". Other text is
                    // parsed as it stands, and failure gives NaN.
                    string[] unit = textBox.CurrentText.Split(new char[] { '-' });
                    if (unit.Length == 3)
                    {
                        joinText = unit[0] + "." + unit[1] + unit[2];
                    }
                    if (Double.TryParse(joinText, out double value))
                    {
                        return value;
                    }
                }
            }
            return Double.NaN;
        }

        public void SelectAll()
        {
            Action callback = delegate { this.textBox.SelectAll(); };

            // Queued instead of run at once, so it runs after the current handlers, such as
            // GotFocus, which rewrites the text.
            this.Dispatcher.BeginInvoke(callback);
        }

        public bool GetFocusState()
        {
            return textBox.GetFocusState();
        }

        #endregion
    }
}
