/*
 * Implements a text box that remembers the last five distinct strings committed to it and lists
 * them in a drop-down panel. Committing happens in UserControl_LostFocus, which moves the entered
 * text to the front of StackItems, caps the list at five, reassigns it and writes Value. The
 * StackItems callback then rebuilds the panel of TextBlock rows through InternalUpdateStackItems.
 * Value, MaxLength and IsReadOnly changes are pushed into the inner textBox by their
 * property-changed callbacks, and a Value change also runs the commit logic.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ProjectSally.Controls
{
    /// <summary>
    /// StackStringBox.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class StackStringBox : UserControl
    {
        /// <summary>
        /// Two-way by default, so a commit in UserControl_LostFocus flows back to a bound source.
        /// Setting it from outside also runs the commit logic through its callback.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(StackStringBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnValuePropertyChangedCallback)));

        public string Value
        {
            get
            {
                return (string)this.GetValue(ValueProperty);
            }

            set
            {
                this.SetValue(ValueProperty, value);
            }
        }
        /// <summary>
        /// Defaults to 255, and the callback copies each new value to the inner textBox's
        /// MaxLength.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(StackStringBox),
        new PropertyMetadata(255, new PropertyChangedCallback(OnMaxLengthPropertyChangedCallback)));

        /// <summary>
        /// History of committed strings, newest first, kept at no more than five entries. The
        /// callback fires only when a different list instance is assigned, which is why
        /// UserControl_LostFocus assigns a copy after editing the list in place.
        /// </summary>
        public static readonly DependencyProperty StackItemsProperty = DependencyProperty.Register("StackItems", typeof(IList<string>), typeof(StackStringBox),
            new FrameworkPropertyMetadata(new List<string>(), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnStackItemsPropertyChangedCallback)));

        public IList<string> StackItems
        {
            get
            {
                return (IList<string>)this.GetValue(StackItemsProperty);
            }
            set
            {
                this.SetValue(StackItemsProperty, value);
            }
        }

        public int MaxLength
        {
            get
            {
                return (int)this.GetValue(MaxLengthProperty);
            }
            set
            {
                this.SetValue(MaxLengthProperty, value);
            }
        }

        /// <summary>
        /// When true, the inner textBox is read-only and UserControl_LostFocus returns early,
        /// changing neither the history nor Value.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(StackStringBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnIsReadOnlyPropertyChangedCallback)));
        public bool IsReadOnly
        {
            get
            {
                return (bool)this.GetValue(IsReadOnlyProperty);
            }
            set
            {
                this.SetValue(IsReadOnlyProperty, value);
            }
        }

        public StackStringBox()
        {
            InitializeComponent();
            textBox.IsEnableInputMethod = false;            
            InitializeStackItems();

            // Assigning a new list instance fires OnStackItemsPropertyChangedCallback, so the
            // blank rows just added are cleared and rebuilt from this empty list. This instance
            // then edits its own list rather than the registered default.
            StackItems = new List<string>();
            textBox.Text = Value;            
        }

        private static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StackStringBox us = d as StackStringBox;
            if (us != null)
            {
                us.textBox.Text = (string)e.NewValue;
                // Runs the same commit logic as losing focus, so a value set from outside is also
                // recorded in the history.
                us.UserControl_LostFocus(us, new RoutedEventArgs());
            }
        }

        private static void OnMaxLengthPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StackStringBox us = d as StackStringBox;
            if (us != null)
            {
                us.textBox.MaxLength = (int)e.NewValue;
            }
        }

        private static void OnStackItemsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StackStringBox us = d as StackStringBox;
            if (us != null)
            {
                us.InternalUpdateStackItems();
            }
        }

        private static void OnIsReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StackStringBox us = d as StackStringBox;
            if (us != null)
            {
                us.textBox.IsReadOnly = (bool)e.NewValue;
            }
        }

        #region Event

        /// <summary>
        /// Commits the textBox's current text. Example: history [b, a, c] with current text a
        /// becomes [a, b, c]. With five items [a, b, c, d, e] and new text f, inserting gives six
        /// entries and the loop drops e. Empty text clears Value but leaves the history alone.
        /// </summary>
        private void UserControl_LostFocus(object sender, RoutedEventArgs e)
        {
            if (IsReadOnly)
                return;
            if (!string.IsNullOrEmpty(textBox.CurrentText))
            {
                var cur = textBox.CurrentText;
                if (StackItems.Contains(cur))
                {
                    StackItems.Remove(cur);
                }

                StackItems.Insert(0, cur);

                while (StackItems.Count > 5)
                {
                    StackItems.RemoveAt(StackItems.Count - 1);
                }

                // Reassigning a copy is what notifies the StackItems callback and any binding. The
                // in-place edits above keep the same list reference and raise nothing.
                SetValue(StackItemsProperty, new List<string>(StackItems));
                Value = cur;
            }
            else
            {
                Value = string.Empty;
            }
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void Togglebutton_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void Togglebutton_LostFocus(object sender, RoutedEventArgs e)
        {
            // Focus leaving the toggle button resets it to unchecked and drops any selection in
            // the textBox.
            togglebutton.IsChecked = false;
            textBox.ClearSelect();
        }

        /// <summary>
        /// Fills the panel with five empty placeholder rows styled like the history rows, with no
        /// click handler. It is used at construction and when StackItems is null.
        /// </summary>
        private void InitializeStackItems()
        {
            for (int i = 0; i < 5; i++)
            {
                TextBlock textblock = new TextBlock
                {
                    FontFamily = Application.Current.Resources["DefaultFont"] as System.Windows.Media.FontFamily,
                    FontSize = (double)(new FontSizeConverter().ConvertFromString("10pt")),
                    Padding = new Thickness(2),
                    TextAlignment = TextAlignment.Left
                };
                stack.Children.Add(textblock);
            }
        }

        /// <summary>
        /// Highlights each row whose text equals the textBox's current text with white text on
        /// blue, and resets all others to black on white. With empty current text no row is
        /// highlighted, so blank placeholder rows never light up.
        /// </summary>
        private void Popup_Opened(object sender, EventArgs e)
        {
            foreach (var element in this.stack.Children)
            {
                TextBlock block = element as TextBlock;

                if (block != null)
                {
                    if (block.Text == this.textBox.CurrentText && !string.IsNullOrEmpty(this.textBox.CurrentText))
                    {
                        block.Background = Brushes.Blue;
                        block.Foreground = Brushes.White;
                    }
                    else
                    {
                        block.Background = Brushes.White;
                        block.Foreground = Brushes.Black;
                    }
                }
            }
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        }

        #endregion

        #region Update StackItemsPanel

        /// <summary>
        /// Rebuilds the panel from StackItems as one clickable row per entry followed by blank
        /// rows, so there are always five rows. A null list gives five blank rows.
        /// </summary>
        private void InternalUpdateStackItems()
        {
            stack.Children.Clear();

            if (StackItems == null)
            {
                InitializeStackItems();
            }
            else
            {
                // Trims in place, so entries past the fifth are removed from the assigned list
                // itself, without a change notification.
                while (StackItems.Count > 5 && StackItems.Count - 1 >= 0)
                {
                    StackItems.RemoveAt(StackItems.Count - 1);
                }

                int i = 0;
                foreach (var item in StackItems)
                {
                    TextBlock textblock = new TextBlock
                    {
                        FontFamily = Application.Current.Resources["DefaultFont"] as System.Windows.Media.FontFamily,
                        FontSize = (double)(new FontSizeConverter().ConvertFromString("10pt")),
                        Text = item
                    };
                    // Clicking a history row puts its text in the textBox and unchecks the toggle
                    // button. The lambda captures this row, so each handler copies its own text.
                    textblock.MouseDown += (s, e) =>
                    {
                        textBox.Text = textblock.Text;
                        togglebutton.IsChecked = false;
                    };
                    textblock.Padding = new Thickness(2);
                    textblock.TextAlignment = TextAlignment.Left;
                    stack.Children.Add(textblock);
                    i++;
                }
                // i counts the rows already added, so this pads with blank rows up to five. For
                // example, three entries get two blank rows.
                for (; i < 5; i++)
                {
                    TextBlock textblock = new TextBlock
                    {
                        FontFamily = Application.Current.Resources["DefaultFont"] as System.Windows.Media.FontFamily,
                        FontSize = (double)(new FontSizeConverter().ConvertFromString("10pt")),
                        Padding = new Thickness(2),
                        TextAlignment = TextAlignment.Left
                    };
                    stack.Children.Add(textblock);
                }
            }
        }

        public void SelectAll()
        {
            // Selection is queued on the dispatcher rather than run directly, so it happens after
            // the current input or focus handling completes.
            Action SetSelect = new Action(textBox.SelectAll);
            Dispatcher.BeginInvoke(SetSelect);
        }

        public bool GetFocusState()
        {
            return textBox.GetFocusState();
        }
        #endregion
    }
}
