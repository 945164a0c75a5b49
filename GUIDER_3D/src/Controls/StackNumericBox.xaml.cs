/*
 * Numeric entry box with a drop-down history of the five most recent committed values and an
 * attached on-screen numeric keyboard. Typing is filtered key by key and pastes are filtered by
 * parsing. Nothing reaches Value until a commit in UserControl_LostFocus, which parses the text,
 * clamps it to Minimum and Maximum, moves it to the front of StackItems and formats it with Round
 * decimals. Each commit sets StackItems to a fresh list so its callback rebuilds the five
 * TextBlock rows. Clicking a row copies its text into the box for the next commit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace ProjectSally.Controls
{
    public partial class StackNumericBox : UserControl
    {
        /// <summary>
        /// NaN means empty. The callback shows an empty box for NaN; otherwise it writes the
        /// formatted number and runs the same commit as a lost focus on it.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double), typeof(StackNumericBox),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChangedCallback));
        /// <summary>
        /// Decimal places for every display, used as the "F{n}" format. Round 0 also blocks typing
        /// a period.
        /// </summary>
        public static readonly DependencyProperty RoundProperty =
            DependencyProperty.Register("Round", typeof(int), typeof(StackNumericBox),
                new PropertyMetadata(0, OnRoundPropertyChangedCallback));
        /// <summary>
        /// Minimum and Maximum are applied only inside the commit. The defaults leave any finite
        /// value unchanged.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(StackNumericBox),
                new PropertyMetadata(double.MaxValue));
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(StackNumericBox),
                new PropertyMetadata(double.MinValue));
        /// <summary>
        /// History, newest first, at most five entries. The callback rebuilds the rows only when a
        /// different list instance is set, so the commit assigns a copy rather than relying on
        /// in-place changes.
        /// </summary>
        public static readonly DependencyProperty StackItemsProperty =
            DependencyProperty.Register("StackItems", typeof(IList<double>), typeof(StackNumericBox),
                new FrameworkPropertyMetadata(new List<double>(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnStackItemsPropertyChangedCallback));
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(StackNumericBox),
                new FrameworkPropertyMetadata(255, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnMaxLengthPropertyChangedCallback));
        /// <summary>
        /// Besides locking the inner text box, this makes the commit return at once, so Value and
        /// the history stay as they are.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(StackNumericBox),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsReadOnlyPropertyChangedCallback));
        /// <summary>
        /// Read once in the constructor and forwarded to NumericKeyboard on each later change.
        /// </summary>
        public static readonly DependencyProperty KeyboardPlacementProperty =
            DependencyProperty.Register("KeyboardPlacement", typeof(PlacementMode), typeof(StackNumericBox),
                new FrameworkPropertyMetadata(PlacementMode.Bottom, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnKeyboardPlacementPropertyChangedCallback));

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
        public int Round
        {
            get => (int)GetValue(RoundProperty);
            set => SetValue(RoundProperty, value);
        }
        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }
        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }
        public IList<double> StackItems
        {
            get => (IList<double>)GetValue(StackItemsProperty);
            set => SetValue(StackItemsProperty, value);
        }
        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }
        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }
        public PlacementMode KeyboardPlacement
        {
            get => (PlacementMode)GetValue(KeyboardPlacementProperty);
            set => SetValue(KeyboardPlacementProperty, value);
        }

        public StackNumericBox()
        {
            InitializeComponent();

            // Note: NumericKeyboard 初期設定
            textBox.IsEnableInputMethod = false;
            NumericKeyboard.SetIsEnabled(this, true);
            NumericKeyboard.SetPlacement(this, KeyboardPlacement);
            // The keyboard is attached to and anchored on the whole control, not only the inner
            // text box.
            NumericKeyboard.SetPlacementTarget(this, this);

            // Note: Paste ハンドラー
            DataObject.AddPastingHandler(textBox, OnPaste);

            // Note: ListBox 初期設定
            InitializeStackItems();
            // Gives this control its own list instead of the single default instance held in the
            // metadata. As a new reference it also fires the StackItems callback, which rebuilds
            // the five blank rows just created.
            StackItems = new List<double>();

            // Note: Value 初期設定
            textBox.Text = Value.ToString(string.Format("F{0}", Round));
        }

        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StackNumericBox stackNumeric)
            {
                // Note: Valueは0もしくは小数点となり得
                if (!double.IsNaN((double)e.NewValue))
                {
                    stackNumeric.textBox.Text = ((double)e.NewValue).ToString(string.Format("F{0}", stackNumeric.Round));
                    // Re-entering the commit formats and stores the value. The recursion stops
                    // once Value no longer changes, because the callback runs only on a real
                    // change.
                    stackNumeric.UserControl_LostFocus(stackNumeric, new RoutedEventArgs());
                }
                else
                {
                    // NaN comes from an empty or unparseable commit and shows as an empty box.
                    stackNumeric.textBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Rounds Value to the new number of places. For example, Value 2.567 with Round 1 becomes
        /// 2.6 and is set, so the Value callback reformats it. Value 2.5 with Round 3 is unchanged,
        /// so only the text is redrawn as 2.500.
        /// </summary>
        private static void OnRoundPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StackNumericBox stackNumeric)
            {
                var nowValue = Math.Round(stackNumeric.Value, (int)e.NewValue);
                if (stackNumeric.Value == nowValue)
                {
                    stackNumeric.textBox.Text = nowValue.ToString(string.Format("F{0}", e.NewValue));
                }
                else
                {
                    stackNumeric.Value = nowValue;
                }
            }
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StackNumericBox stackNumeric)
            {
                stackNumeric.textBox.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StackNumericBox stackNumeric)
            {
                stackNumeric.textBox.IsReadOnly = (bool)e.NewValue;
            }
        }

        private static void OnStackItemsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StackNumericBox stackNumeric)
            {
                stackNumeric.IntarnalUpdateStackItems();
            }
        }

        private static void OnKeyboardPlacementPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is StackNumericBox stackNumeric)
            {
                NumericKeyboard.SetPlacement(stackNumeric, (PlacementMode)e.NewValue);
            }
        }

        private void Togglebutton_GotFocus(object sender, RoutedEventArgs e)
        {
            // The keyboard is hidden while the history toggle has focus and shown again when the
            // toggle loses focus, which also unchecks it.
            NumericKeyboard.SetState(this, KeyboardState.Hidden);
        }

        private void Togglebutton_LostFocus(object sender, RoutedEventArgs e)
        {
            NumericKeyboard.SetState(this, KeyboardState.Normal);
            togglebutton.IsChecked = false;
            textBox.ClearSelect();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space) e.Handled = true;   // スペースキー抑止（文字列作成抑止）
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Any input other than a digit, minus or period is blocked. Digits pass without a
            // parse check.
            if (e.Text != "0" && e.Text != "1" && e.Text != "2" && e.Text != "3" && e.Text != "4" &&
                e.Text != "5" && e.Text != "6" && e.Text != "7" && e.Text != "8" && e.Text != "9" &&
                e.Text != "-" && e.Text != ".")  // マイナス, ピリオドを許可
            {
                e.Handled = true;
            }

            if (e.Text == "-" || e.Text == ".")
            {
                if (e.Text == "." && Round == 0)   // Note: 丸め誤差が0の場合はピリオドを入力させない
                {
                    e.Handled = true;
                }
                else
                {
                    // An exception from this check is swallowed, and the character is let through.
                    try
                    {
                        // A minus or period passes only if the text from TextWithInput is a lone
                        // minus or parses as a double. A second period, as in 1.2., or a minus
                        // after digits, as in 5-, fails to parse and is blocked.
                        string newText = textBox.TextWithInput(e.Text);
                        if (newText != "-" && !double.TryParse(newText, out var newValue))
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

        /// <summary>
        /// Fills the stack panel with five empty rows without click handlers. Used before any
        /// history exists and when StackItems is set to null.
        /// </summary>
        private void InitializeStackItems()
        {
            // Note: 事前にItemを5件生成しておく
            for (var i = 0; i < 5; i++)
            {
                var textblock = new TextBlock
                {
                    FontFamily = Application.Current.Resources["DefaultFont"] as FontFamily,
                    FontSize = (double)new FontSizeConverter().ConvertFromString("10pt"),
                    Padding = new Thickness(2),
                    TextAlignment = TextAlignment.Left,
                };
                stack.Children.Add(textblock);
            }
        }

        /// <summary>
        /// Rebuilds the rows from StackItems: one clickable row per value in Round format, padded
        /// with blanks up to five.
        /// </summary>
        private void IntarnalUpdateStackItems()
        {
            // Note: ListBoxを作りなおす
            stack.Children.Clear();

            if (StackItems == null)
            {
                // Note: StackItems が 明示的に null が設定された場合は、初期化した状態で再生成
                InitializeStackItems();
            }
            else
            {
                // Note: 5件を超えている場合は末尾から削除する
                while (StackItems.Count > 5)
                {
                    // Trims the caller's list directly. This does not fire the callback again,
                    // because the reference is unchanged.
                    StackItems.RemoveAt(StackItems.Count - 1);
                }

                var i = 0;
                foreach (var item in StackItems)
                {
                    var textblock = new TextBlock
                    {
                        FontFamily = Application.Current.Resources["DefaultFont"] as FontFamily,
                        FontSize = (double)new FontSizeConverter().ConvertFromString("10pt"),
                        Text = item.ToString(string.Format("F{0}", Round)),
                    };
                    // Note: Mouse クリックで選択したい
                    textblock.MouseDown += new MouseButtonEventHandler(delegate (object s, MouseButtonEventArgs e)
                    {
                        // A click only puts the text in the box and unchecks the toggle. Value and
                        // the history change at the next commit.
                        textBox.Text = textblock.Text;
                        togglebutton.IsChecked = false;
                    });
                    textblock.Padding = new Thickness(2);
                    textblock.TextAlignment = TextAlignment.Left;
                    stack.Children.Add(textblock);

                    i++;
                }

                // Note: Items count が5未満の時は空のItemで足りない数を埋めておく
                for (; i < 5; i++)
                {
                    var textblock = new TextBlock
                    {
                        FontFamily = Application.Current.Resources["DefaultFont"] as FontFamily,
                        FontSize = (double)new FontSizeConverter().ConvertFromString("10pt"),
                        Padding = new Thickness(2),
                        TextAlignment = TextAlignment.Left,
                    };
                    stack.Children.Add(textblock);
                }
            }
        }

        /// <summary>
        /// Commit path, run on lost focus, on lost keyboard focus and after every Value change.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (IsReadOnly) return;

            // Note: 入力値が空でない場合
            if (!string.IsNullOrEmpty(textBox.CurrentText))
            {
                var newValue = GetValueFromTextboxText();
                // Clamp example: with Minimum 0 and Maximum 10, 12 becomes 10 and -3 becomes 0.
                if (!double.IsNaN(newValue))
                {
                    // Note: Maximum を超えている場合はMaximum に丸める
                    // Note: Minimum を下回っている場合はMinimum に丸める
                    newValue = newValue <= Maximum && newValue >= Minimum ? newValue : (newValue > Maximum ? Maximum : Minimum);

                    // Note: 既存と重複したものを削除したい
                    if (StackItems == null) StackItems = new List<double>();
                    // Uses exact double equality, so entering 1.5 again moves the existing 1.5 to
                    // the front instead of adding a second one.
                    if (StackItems.Contains(newValue))
                    {
                        StackItems.Remove(newValue);
                    }

                    // Note: 最上位に挿入したい
                    StackItems.Insert(0, newValue);
                    // After the insert the list can hold six entries, so this drops the oldest.
                    while (StackItems.Count > 5)
                    {
                        StackItems.RemoveAt(StackItems.Count - 1);
                    }

                    // Note: SetValue で差し換え
                    SetValue(StackItemsProperty, new List<double>(StackItems));

                    // Note: Round 丸め
                    textBox.Text = newValue.ToString(string.Format("F{0}", Round));
                    // The Value callback then re-runs this commit. The value is already at the
                    // front by then, so the history order stays the same.
                    Value = newValue;
                }
                else
                {
                    if(textBox.CurrentText == "-")
                    {
                        // Note: "-" 負方向入力をしたばかりは、下記のelseになり、Value = double.NaNを行ってしまう。
                        //       " - 12"のような負方向入力データが流されてしまうため、新規に"-" 入力を試したときは保留。
                        //       (Ver1.0.4)
                        textBox.Text = Value.ToString(string.Format("F{0}", Round));
                    }
                    else
                    {
                        // Any other unparseable text empties Value, and the Value callback then
                        // clears the box.
                        Value = double.NaN;
                    }
                }
            }
            else
            {
                // An empty box also sets NaN, so clearing the text empties Value.
                Value = double.NaN;
            }
        }

        private void UserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Commits again when keyboard focus leaves, so two commits can run in a row. The
            // second finds the value already first.
            UserControl_LostFocus(this, new RoutedEventArgs());
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
        }


        /// <summary>
        /// Text that does not parse as a double is replaced with an empty string. Parseable text
        /// such as 1e3 is kept, even though the letter e is blocked when typed. Non-text data is
        /// not touched here.
        /// </summary>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Note: Pasteハンドラーを追加してフォーマットチェックしたい
            var isText = e.SourceDataObject.GetDataPresent(DataFormats.UnicodeText, true);
            if (isText)
            {
                var text = e.SourceDataObject.GetData(DataFormats.UnicodeText) as string;
                if (!double.TryParse(text, out var value))
                {
                    var data = new DataObject();
                    data.SetText("");
                    e.DataObject = data;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns NaN for empty text, a lone minus, or anything double.TryParse rejects. The
        /// commit treats NaN as no value.
        /// </summary>
        private double GetValueFromTextboxText()
        {
            if (!string.IsNullOrEmpty(textBox.CurrentText))
            {
                // Note: "-" 単独であれば double.NaN を返却. 
                if (textBox.CurrentText.Equals("-"))
                {
                    return double.NaN;
                }
                if (double.TryParse(textBox.CurrentText, out var value))
                {
                    return value;
                }
            }
            return double.NaN;
        }

        /// <summary>
        /// Highlights the row whose text equals the box text exactly. Rows use the Round format, so
        /// 3 typed with Round 2 does not match the row 3.00.
        /// </summary>
        private void Popup_Opened(object sender, EventArgs e)
        {
            foreach (var item in stack.Children)
            {
                if (item is TextBlock textblock)
                {
                    if (textblock.Text == textBox.CurrentText && !string.IsNullOrEmpty(textBox.CurrentText))
                    {
                        textblock.Background = Brushes.Blue;
                        textblock.Foreground = Brushes.White;
                    }
                    else
                    {
                        textblock.Background = Brushes.White;
                        textblock.Foreground = Brushes.Black;
                    }
                }
            }
        }

        public void SelectAll()
        {
            Action action = textBox.SelectAll;
            // Queued on the dispatcher, so the selection is made after the handlers now running
            // have finished.
            Dispatcher.BeginInvoke(action);
        }
        /// <summary>
        /// Returns the inner text box's focus state from its own GetFocusState.
        /// </summary>
        public bool GetFocusState()
        {
            return textBox.GetFocusState();
        }
    }
}
