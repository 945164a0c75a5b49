/*
 * Makes a RichTextBox act as a single-line text box: a wide fixed page keeps the text on one line,
 * each Text change rebuilds the document as one paragraph, and edits flow back into Text only when
 * focus leaves. Typing is refused once the plain text would reach MaxLength, and changing
 * MaxLength trims the document if the text is now longer. The background colour follows IsEnabled,
 * IsReadOnly and IsNecessary, and selections are painted by hand onto the text runs, so each time
 * the selection is cleared the field colour has to be put back afterwards. Focus changes also
 * switch the input method state, show or close an on-screen keyboard window through native window
 * calls, and a repeated Enter moves focus to the next control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Documents;

namespace ProjectSally.Controls
{
    /// <summary>
    /// TextBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class TextBoxEx : UserControl
    {
        /// <summary>
        /// Each change goes through InternalUpdateText and rebuilds the document; the empty default
        /// gives one empty paragraph.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBoxEx), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChangedCallback));
        /// <summary>
        /// Only enforced while typing and when this value itself changes; a longer Text assigned
        /// from code is shown untrimmed until one of those happens.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(TextBoxEx), new FrameworkPropertyMetadata(255, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnMaxLengthPropertyChangedCallback));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(TextBoxEx), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsReadOnlyPropertyChangedCallback));
        public static readonly DependencyProperty IsNecessaryProperty = DependencyProperty.Register("IsNecessary", typeof(bool), typeof(TextBoxEx), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsNecessaryPropertyChangedCallback));
        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(TextBoxEx), new FrameworkPropertyMetadata(TextAlignment.Left, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextAlignmentPropertyChangedCallback));
        /// <summary>
        /// The default is a fully transparent brush, so a read-only box has no fill of its own
        /// unless a brush is set.
        /// </summary>
        public static readonly DependencyProperty ReadOnlyBackgroundProperty = DependencyProperty.Register("ReadOnlyBackground", typeof(Brush), typeof(TextBoxEx), new FrameworkPropertyMetadata(new SolidColorBrush(Color.FromArgb(0, 0, 0, 0))));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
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

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        public Brush ReadOnlyBackground
        {
            get { return (Brush)GetValue(ReadOnlyBackgroundProperty); }
            set { SetValue(ReadOnlyBackgroundProperty, value); }
        }

        /// <summary>
        /// Counts the characters from the document start to the caret; since the text sits in one
        /// paragraph, no line break is counted before the caret.
        /// </summary>
        public int CaretIndex
        {
            get
            {
                TextPointer start = richTextBox.Document.ContentStart;
                TextPointer end = richTextBox.CaretPosition;
                return new TextRange(start, end).Text.Length;
            }
        }

        public string CurrentText
        {
            get
            {
                TextPointer start = richTextBox.Document.ContentStart;
                TextPointer end = richTextBox.Document.ContentEnd;
                // The document always ends with a paragraph break; removing new lines gives the
                // plain single-line text.
                return new TextRange(start, end).Text.Replace(Environment.NewLine, "");
            }
        }

        /// <summary>
        /// The text as it would be after the input is typed, in place of any selected text.
        /// </summary>
        public string TextWithInput(string input)
        {
            // start is the number of characters before the selection, or the caret position when
            // nothing is selected. Example: text "abcdef" with "cd" selected and input "X": start
            // is 2, Remove(2, 2) gives "abef", and Insert gives "abXef".
            int start = new TextRange(richTextBox.Document.ContentStart, richTextBox.Selection.Start).Text.Length;
            return CurrentText.Remove(start, richTextBox.Selection.Text.Replace(Environment.NewLine, "").Length).Insert(start, input);
        }

        /// <summary>
        /// Turning this off disables the input method on the rich text box, and focus then closes
        /// the on-screen keyboard window instead of restoring it.
        /// </summary>
        private bool _isEnableInputMethod = true;
        public bool IsEnableInputMethod
        {
            get { return _isEnableInputMethod; }
            set
            {
                _isEnableInputMethod = value;
                InputMethod.SetIsInputMethodEnabled(richTextBox, value);
                InputMethod.SetPreferredImeState(richTextBox, value ? InputMethodState.On : InputMethodState.Off);
            }
        }

        /// <summary>
        /// Counts the Enter key releases since focus arrived or since the last other key was
        /// released.
        /// </summary>
        int _enterDowned = 0;
        public TextBoxEx()
        {
            InitializeComponent();

            // Wide fixed page width keeps the text on one line, so the rich text box behaves like
            // a single-line box and the right-aligned scroll target below is this width.
            richTextBox.Document.MaxPageWidth = 5000;
            richTextBox.Document.MinPageWidth = 0;
            richTextBox.Document.PageWidth = 5000;
            richTextBox.AllowDrop = false;
            // No drop and no context menu, so text only enters through typing and the length
            // check.
            richTextBox.ContextMenu = null;
            // Applies the alignment-based scroll position once the control is loaded.
            Loaded += (s, e) => Scroll(); 
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Mirrors the way StringBox passes FontSize down to this control.
            if (e.Property.Name == "FontSize")
            {
                richTextBox.FontSize = (double)e.NewValue;
            }
            base.OnPropertyChanged(e);
        }

        private static void OnTextPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as TextBoxEx is TextBoxEx textBoxEx)
            {
                textBoxEx.InternalUpdateText();
            }
        }

        private void InternalUpdateText()
        {
            // Replaces the whole document with one paragraph, which drops any selection colouring;
            // alignment is carried onto the new paragraph.
            richTextBox.Document.Blocks.Clear();
            richTextBox.Document.Blocks.Add(new Paragraph(new Run(Text)) { TextAlignment = TextAlignment });
            Scroll();
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as TextBoxEx is TextBoxEx textBoxEx)
            {
                textBoxEx.InternalUpdateMaxLength();
            }
        }

        private void InternalUpdateMaxLength()
        {
            // Reads the document rather than Text, because typed text only reaches Text when focus
            // leaves.
            string value = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text.Replace(Environment.NewLine, "");
            // With MaxLength 5 and "abcdefg" the document becomes "abcde". At exactly MaxLength
            // the text is left as it is.
            if (value.Length > MaxLength)
            {
                richTextBox.Document.Blocks.Clear();
                // Only the document is trimmed; Text keeps its longer value until focus leaves and
                // the trimmed text is written back.
                richTextBox.Document.Blocks.Add(new Paragraph(new Run(value.Substring(0, MaxLength))) { TextAlignment = TextAlignment });
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as TextBoxEx is TextBoxEx textBoxEx)
            {
                // The background is recomputed because read-only changes which brush wins.
                textBoxEx.richTextBox.IsReadOnly = (bool)e.NewValue;
                textBoxEx.InternalUpdateBackground();
            }
        }

        private static void OnIsNecessaryPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as TextBoxEx is TextBoxEx textBoxEx)
            {
                textBoxEx.InternalUpdateBackground();
            }
        }

        private void InternalUpdateBackground()
        {
            Brush brush = Brushes.White;
            // Priority: disabled grey over read-only brush over the required-field yellow over
            // white.
            if (IsNecessary)
                brush = new SolidColorBrush(Color.FromArgb(0xFF, 0xFF, 0xFF, 0xC5));

            // IsEnabled is read each time this runs; UserControl_IsEnabledChanged calls back here
            // so that enabling or disabling recolours the field.
            if (IsEnabled)
            {
                if (IsReadOnly)
                    brush = ReadOnlyBackground;
            }
            else
            {
                brush = new SolidColorBrush(Color.FromArgb(0xFF, 0xC5, 0xC5, 0xC5));
            }

            richTextBox.Background = brush;

            var allTextRange = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
            // Text runs carry their own background from selection colouring, so the field colour
            // is also applied to the text.
            allTextRange.ApplyPropertyValue(TextElement.BackgroundProperty, brush);

        }

        private static void OnTextAlignmentPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d as TextBoxEx is TextBoxEx textBoxEx)
            {
                textBoxEx.InternalUpdateTextAlignment();
            }
        }

        private void InternalUpdateTextAlignment()
        {
            // Only Right maps to right content alignment. Center and Justify leave the content
            // aligned left, while the document still gets the chosen TextAlignment.
            richTextBox.HorizontalContentAlignment = TextAlignment == TextAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            richTextBox.Document.TextAlignment = TextAlignment;
            Scroll();
        }

        private void Scroll()
        {
            // Right-aligned text is kept in view by scrolling to the far end of the page.
            if (TextAlignment == TextAlignment.Right)
                richTextBox.ScrollToHorizontalOffset(richTextBox.Document.PageWidth);
            else
                richTextBox.ScrollToHome();
        }

        /// <summary>
        /// Also called from UserControl_LostKeyboardFocus, so keyboard focus loss writes the text
        /// back as well.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Lost focus writes the plain text back to Text, which rebuilds the document and
            // resets colours.
            Text = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text.Replace(Environment.NewLine, "");
            // Resets the colours even when the Text assignment does not rebuild the document.
            ClearSelection();
            Scroll();
        }

        private void RichTextBox_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Runs on every selection change: a non-empty selection is coloured, and an empty one
            // resets the whole document.
            if (!richTextBox.Selection.IsEmpty)
            {
                ChangeSelection();
            }
            else
            {
                ClearSelection();
            }
        }

        private void ChangeSelection()
        {
            // Read-only or disabled boxes keep the default selection look.
            if (IsReadOnly) return;
            if (!IsEnabled) return;

            // 选中：白字蓝底
            var selectionTextRange = new TextRange(richTextBox.Selection.Start, richTextBox.Selection.End);
            selectionTextRange.ApplyPropertyValue(TextElement.ForegroundProperty, Brushes.White);
            selectionTextRange.ApplyPropertyValue(TextElement.BackgroundProperty, Brushes.Blue);
        }

        private void ClearSelection()
        {
            // 未选中：黑字白底
            var allTextRange = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd);
            // Black text is restored in every state, disabled and read-only included.
            allTextRange.ApplyPropertyValue(TextElement.ForegroundProperty, Brushes.Black);
            allTextRange.ApplyPropertyValue(TextElement.BackgroundProperty, Brushes.White);
            // Restores the field colour over the white just applied.
            InternalUpdateBackground();
        }

        /// <summary>
        /// Selecting raises SelectionChanged, which then paints the selection through
        /// ChangeSelection.
        /// </summary>
        public void SelectAll()
        {
            this.richTextBox.SelectAll();
        }

        public void ClearSelect()
        {
            this.ClearSelection();
        }

        private void RichTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // 全体
            string value = new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Text.Replace(Environment.NewLine, "");

            // 在选择区域输入时，选择区域内的值也将被清空，所以输入时需要先提前减去
            string selectionValue = new TextRange(richTextBox.Selection.Start, richTextBox.Selection.End).Text;

            // Selected text is replaced by the input, so it is subtracted first. With MaxLength
            // 10, 10 chars and 3 selected, 7 < 10 so typing is allowed.
            if (value.Length - selectionValue.Length >= MaxLength)
            {
                // Marking the event handled keeps the characters out of the document.
                e.Handled = true;
                // Trims text that is already over the limit, such as when MaxLength was lowered.
                InternalUpdateMaxLength();
            }
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            InternalUpdateBackground();
        }

        private void RichTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!IsEnableInputMethod)
            {
                HideTabTip();

                // With input method off the on-screen keyboard may reappear after focus arrives;
                // the timer keeps closing it until keyboard focus is lost.
                _tabtipTimer = new DispatcherTimer(DispatcherPriority.Background) { Interval = TimeSpan.FromMilliseconds(1) };
                _tabtipTimer.Tick += (s, args) =>
                {
                    HideTabTip();
                };
                _tabtipTimer.Start(); // 启动计时器
            }
            else
            {
                // With the input method on, an existing keyboard window is restored; nothing is
                // started if none is found.
                ShowTabTip();
            }
        }

        private DispatcherTimer _tabtipTimer;
        private void UserControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Writes the edited text back to Text before the keyboard window is closed.
            UserControl_LostFocus(this, new RoutedEventArgs());
            //在控制项没有焦点时，依然会显示输入法。显示输入法时会触发LostKeyboardFocus。该链接只有在LostKeyboardFocus时会触发
            if (_tabtipTimer != null)
            {
                // Stops the repeated closing so it does not outlive the focus.
                _tabtipTimer.Stop();
                // Setting the field to null lets the next keyboard focus create a fresh timer.
                _tabtipTimer = null;
            }
            HideTabTip();
        }

        /// <summary>
        /// Finds a top-level window by class name and sends it a system close command; it does
        /// nothing when the input method is enabled or no such window exists.
        /// </summary>
        private void HideTabTip()
        {
            if (!IsEnableInputMethod)
            {
                //在控制项没有焦点时，依然会显示输入法。显示输入法时会触发LostKeyboardFocus。该链接只有在LostKeyboardFocus时会触发
                var hwnd = NativeMethods.FindWindow("IPTip_Main_Window", "");
                if (hwnd != IntPtr.Zero)
                {
                    NativeMethods.SendMessage(hwnd, NativeMethods.WM_SYSCOMMAND, (IntPtr)NativeMethods.SC_CLOSE, IntPtr.Zero);
                }
            }
        }
        /// <summary>
        /// Sends the same window a system restore command instead; it does nothing when the input
        /// method is disabled or the window is not found.
        /// </summary>
        private void ShowTabTip()
        {
            if (IsEnableInputMethod)
            {
                //在控制项没有焦点时，依然会显示输入法。显示输入法时会触发LostKeyboardFocus。该链接只有在LostKeyboardFocus时会触发
                var hwnd = NativeMethods.FindWindow("IPTip_Main_Window", "");
                if (hwnd != IntPtr.Zero)
                {
                    NativeMethods.SendMessage(hwnd, NativeMethods.WM_SYSCOMMAND, (IntPtr)NativeMethods.SC_RESTORE, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Works with RichTextBox_GotKeyboardFocus: logical focus also sets the current input
        /// method state and shows or hides the keyboard window.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            // Each new focus starts the Enter count again.
            _enterDowned = 0; // 用回车关闭滑鼠事件
            if (IsEnableInputMethod)
            {
                InputMethod.Current.ImeState = InputMethodState.On;
                ShowTabTip();

            }
            else
            {
                InputMethod.Current.ImeState = InputMethodState.Off;
                HideTabTip();
            }
        }

        /// <summary>
        /// Reports the inner rich text box's focus, not this control's; StringBox forwards this
        /// result through its own GetFocusState.
        /// </summary>
        public bool GetFocusState()
        {
            return richTextBox.IsFocused;
        }

        /// <summary>
        /// Counted on key up. Worked case: the first Enter after focus gives 1 and passes through;
        /// a second Enter with no other key between gives 2, moves focus and is marked handled. Any
        /// other key resets the count to 0.
        /// </summary>
        private void richTextBox_KeyUp(object sender, KeyEventArgs e)
        { 
            if (e.Key == Key.Enter)
            {
                _enterDowned++;

                // iPad手写键盘按回车关键盘会自动弹回此现象, 屏蔽之
                if (_enterDowned > 1)
                {
                    // Moving focus away from the rich text box also triggers the lost-focus
                    // handlers, which write the text back to Text.
                    richTextBox.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    e.Handled = true;
                }
            }
            else
            {
                _enterDowned = 0;
            }
        }
    }
}
