/*
 * Implements a numeric up-down box: a text box showing a double Value, with up and down buttons
 * that add or subtract Interval. Value changes are clamped to Minimum and Maximum and written back
 * as text with Round decimals. Round changes re-round Value, and typed text is committed when
 * focus leaves. Typing, the space key and pasting are filtered so that only number-like text gets
 * in. The control also enables the NumericKeyboard behaviour on itself, with itself as placement
 * target.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ProjectSally.Controls
{
    /// <summary>
    /// NumericSpinner.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class NumericSpinner : UserControl
    {
        #region Public Properties
        /// <summary>
        /// The callback clamps by assigning the bound, which re-enters the callback with the
        /// in-range value. Only that in-range pass writes the text and sets the buttons. For
        /// example, with Maximum 10, setting 12 becomes 10 and the up button is disabled.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double), typeof(NumericSpinner),
            new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnValuePropertyChangedCallback)));

        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Number of decimals, used both for Math.Round and as the F format precision. Math.Round
        /// accepts only 0 to 15 digits, so other values throw in its callback.
        /// </summary>
        public static readonly DependencyProperty RoundProperty = DependencyProperty.Register(
            "Round", typeof(int), typeof(NumericSpinner), new PropertyMetadata(0, new PropertyChangedCallback(OnRoundPropertyChangedCallback)));

        public int Round
        {
            get { return (int)GetValue(RoundProperty); }
            set { SetValue(RoundProperty, value); }
        }

        public static readonly DependencyProperty IntervalProperty = DependencyProperty.Register(
            "Interval", typeof(double), typeof(NumericSpinner), new PropertyMetadata(1.0));

        public double Interval
        {
            get { return (double)GetValue(IntervalProperty); }
            set { SetValue(IntervalProperty, value); }
        }

        /// <summary>
        /// Maximum and Minimum have no callbacks, so changing them does not re-clamp the current
        /// Value. They take effect on the next Value change, on lost focus and in the button
        /// checks.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
            "Maximum", typeof(double), typeof(NumericSpinner), new PropertyMetadata(double.MaxValue));

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
            "Minimum", typeof(double), typeof(NumericSpinner), new PropertyMetadata(double.MinValue));

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
            "MaxLength", typeof(int), typeof(NumericSpinner), 
            new FrameworkPropertyMetadata(255, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnMaxLengthPropertyChangedCallback)));

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            "IsReadOnly", typeof(bool), typeof(NumericSpinner), new PropertyMetadata(false, new PropertyChangedCallback(OnIsReadOnlyPropertyChangedCallback)));

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Mirrors NumericKeyboard.Placement on this control. The constructor copies the initial
        /// value and the callback forwards later changes.
        /// </summary>
        public static readonly DependencyProperty KeyboardPlacementProperty = DependencyProperty.Register(
            "KeyboardPlacement", typeof(PlacementMode), typeof(NumericSpinner), 
            new FrameworkPropertyMetadata(PlacementMode.Bottom, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnKeyboardPlacementPropertyChangedCallback)));
        
        public PlacementMode KeyboardPlacement
        {
            get { return (PlacementMode)GetValue(KeyboardPlacementProperty); }
            set { SetValue(KeyboardPlacementProperty, value); }
        }
        #endregion

        #region Constructor
        public NumericSpinner()
        {
            InitializeComponent();
            textBox.IsEnableInputMethod = false;
            NumericKeyboard.SetIsEnabled(this, true);
            NumericKeyboard.SetPlacement(this, this.KeyboardPlacement);
            NumericKeyboard.SetPlacementTarget(this, this);
            DataObject.AddPastingHandler(textBox, OnPaste);

            // The initial text is written here because the default Value of 0 raises no changed
            // callback.
            textBox.Text = Value.ToString(string.Format("F{0}", Round));
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Steps from the parsed text rather than from Value, so a typed but uncommitted number
        /// counts: text "4" with Interval 0.5 gives Value 4.5. If the text fails to parse, only the
        /// button states are refreshed.
        /// </summary>
        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            double value;
            if (double.TryParse(this.textBox.Text, out value))
            {
                Value = value + Interval;
            }

            upButton.IsEnabled = !(this.Value == this.Maximum);
            downButton.IsEnabled = !(this.Value == this.Minimum);
        }

        /// <summary>
        /// Same as UpButton_Click with Interval subtracted. A result below Minimum is clamped by
        /// the Value callback.
        /// </summary>
        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            double value;
            if (double.TryParse(this.textBox.Text, out value))
            {
                Value = value - Interval;
            }

            upButton.IsEnabled = !(this.Value == this.Maximum);
            downButton.IsEnabled = !(this.Value == this.Minimum);
        }
        #endregion

        #region Property Changed Callback
        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericSpinner numericSpinner = d as NumericSpinner;
            if (numericSpinner != null)
            {
                double dValue = (double)e.NewValue;

                if (dValue > numericSpinner.Maximum)
                {
                    numericSpinner.Value = numericSpinner.Maximum;
                }
                else if (dValue < numericSpinner.Minimum)
                {
                    numericSpinner.Value = numericSpinner.Minimum;
                }
                else
                {
                    numericSpinner.textBox.Text = dValue.ToString(string.Format("F{0}", numericSpinner.Round));

                    numericSpinner.upButton.IsEnabled = !(dValue == numericSpinner.Maximum) && !numericSpinner.IsReadOnly;
                    numericSpinner.downButton.IsEnabled = !(dValue == numericSpinner.Minimum) && !numericSpinner.IsReadOnly;
                }
            }
        }

        /// <summary>
        /// If rounding changes Value, the assignment lets the Value callback redraw the text. If it
        /// does not, no callback would fire, so the text is reformatted here. For example, with
        /// Round set to 2, 3.14159 becomes 3.14, while 3 stays 3 and is only reformatted with F2.
        /// </summary>
        private static void OnRoundPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericSpinner numericSpinner = d as NumericSpinner;
            if (numericSpinner != null)
            {
                var rounding = Math.Round(numericSpinner.Value, (int)e.NewValue);

                if (numericSpinner.Value == rounding)
                {
                    numericSpinner.textBox.Text = rounding.ToString(string.Format("F{0}", e.NewValue));
                }
                else
                {
                    numericSpinner.Value = rounding;
                }
            }
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericSpinner numericSpinner = d as NumericSpinner;
            if (numericSpinner != null)
            {
                numericSpinner.textBox.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericSpinner numericSpinner = d as NumericSpinner;
            if (numericSpinner != null)
            {
                numericSpinner.textBox.IsReadOnly = (bool)e.NewValue;
                numericSpinner.upButton.IsEnabled = !(bool)e.NewValue;
                numericSpinner.downButton.IsEnabled = !(bool)e.NewValue;
            }
        }

        private static void OnKeyboardPlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            NumericSpinner numericSpinner = d as NumericSpinner;
            if (numericSpinner != null)
            {
                NumericKeyboard.SetPlacement(numericSpinner, (PlacementMode)e.NewValue);
            }
        }
        #endregion

        #region TextBox Input PreviewTextInput
        /// <summary>
        /// Space is swallowed at key-down, ahead of the text filter below.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        // 텍스트 입력값은 숫자(0~9), 마이너스(-), 소숫점(.) 부호, 입력필드 값으로 제한합니다.
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // 숫자허용
            if (e.Text != "0"
                && e.Text != "1"
                && e.Text != "2"
                && e.Text != "3"
                && e.Text != "4"
                && e.Text != "5"
                && e.Text != "6"
                && e.Text != "7"
                && e.Text != "8"
                && e.Text != "9"
                && e.Text != "-"
                && e.Text != ".")
            {
                // Any character other than a digit, minus or point is rejected. Digits pass
                // without a range check, which happens on lost focus.
                e.Handled = true;
            }

            if (e.Text == "-" || e.Text == ".")
            {
                // With Round at 0 the value is whole, so a point is always rejected.
                if (e.Text == "." && this.Round == 0)
                {
                    e.Handled = true;
                }
                else
                {
                    // A second point, as when "1.5" would become "1.5.", fails to parse and is
                    // rejected. If TextWithInput throws, the catch leaves e.Handled unchanged, so
                    // the character is accepted.
                    try
                    {
                        // Tests the text as it would be after the insert, which replaces any
                        // selected text, so "-" is accepted only where the result still parses or
                        // is the lone sign, for example "-5" but not "5-".
                        string temp = this.textBox.TextWithInput(e.Text);

                        double dTry;
                        if (temp != "-" && !double.TryParse(temp, out dTry))
                        {
                            e.Handled = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion

        #region UserControl LostFocus
        /// <summary>
        /// LostFocus bubbles, so this commits typed text when focus leaves any part of the control.
        /// Unparsable text reverts to the formatted Value. Parsed text is rounded to Round
        /// decimals. If that equals Value no callback would fire, so the text is just reformatted;
        /// otherwise Value is set and its callback clamps and formats.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(textBox.CurrentText))
            {
                double parsed;
                if (!double.TryParse(textBox.CurrentText, out parsed))
                {
                    textBox.Text = Value.ToString(string.Format("F{0}", this.Round));
                    return;
                }

                var rounding = Math.Round(parsed, this.Round);

                if (rounding == this.Value)
                {
                    textBox.Text = Value.ToString(string.Format("F{0}", this.Round));
                    return;
                }
                else
                {
                    Value = rounding;
                }
            }
            else
            {
                // With decimals allowed, cleared text sets Value to NaN, which fails every bound
                // comparison in the callback. For whole numbers the text is refilled from Value,
                // or from Minimum when Value is NaN.
                if (this.Round != 0)
                    Value = Double.NaN;
                else
                    textBox.Text = Double.IsNaN(Value) ? Minimum.ToString("F0") : Value.ToString("F0");

                return;
            }

            if (Value > Maximum)
                Value = Maximum;

            if (Value < Minimum)
                Value = Minimum;
        }
        #endregion

        #region DataObject OnPaste
        /// <summary>
        /// Pasting does not raise PreviewTextInput, so the pasted text is checked here as a whole.
        /// Text that fails to parse as a double is swapped for an empty string, while text that
        /// parses goes in unchanged. Data with no Unicode text form is left alone.
        /// </summary>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            bool isText = e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true);

            if (isText)
            {
                string text;
                double dTry;

                text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;

                if (!double.TryParse(text, out dTry))
                {
                    DataObject data = new DataObject();
                    data.SetText("");
                    e.DataObject = data;
                }

                e.Handled = true;
            }
        }
        #endregion

        #region GotFocus - SelectAll()
        /// <summary>
        /// SelectAll is queued on the dispatcher so that it runs after the focus change and the
        /// input that caused it are processed. Empty text has nothing to select.
        /// </summary>
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (textBox.Text == "")
                return;

            Action selectAllText = new Action(textBox.SelectAll);
            this.Dispatcher.BeginInvoke(selectAllText);
        }
        #endregion
    }
}
