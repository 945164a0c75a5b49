/*
 * Code-behind for a WPF user control that picks a coordinate record by point number or by name and
 * exposes it through the two-way bindable Value property. The number box, the name box, the two
 * dropdown lists, the long-press menu and the input popup all settle on a DbCoordinateExt and
 * assign it to Value. Value's change callback then writes the record's No and Name back into both
 * boxes, so Value is the state most paths share. The RegInput container's Input setting decides
 * which box is editable, which one answers long presses and which lookup the handlers use.
 * PointMode and CustomPointText only set the label of InputButton.
 */
using Melvovex.Database;
using Melvovex.NET.Framework;
using Melvovex.NET.Extension;
using Melvovex.Trimweb.Contracts;
using Melvovex.Trimweb.Contracts.Portable.Melvovex.Entity;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using ProjectSally.ViewModel;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using InputType = ProjectSally.ViewModel.InputType;
using System.Windows.Media;
using Melvovex.Trimweb.Contracts.Portable;

namespace ProjectSally.Controls
{
    public partial class CoordInputControlEx : UserControl
    {
        public static readonly DependencyProperty PointModeProperty = DependencyProperty.Register("PointMode", typeof(PointMode), typeof(CoordInputControlEx), new PropertyMetadata(PointMode.Observation, new PropertyChangedCallback(OnPointModePropertyChangedCallback)));
        /// <summary>
        /// Shares the PointMode callback, so changing the custom text refreshes the button label as
        /// well as changing the mode does.
        /// </summary>
        public static readonly DependencyProperty CustomPointTextProperty = DependencyProperty.Register("CustomPointText", typeof(string), typeof(CoordInputControlEx), new PropertyMetadata("", new PropertyChangedCallback(OnPointModePropertyChangedCallback)));
        /// <summary>
        /// Binds two-way by default, so a coordinate chosen inside the control flows back to the
        /// bound source without the binding asking for it.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DbCoordinateExt), typeof(CoordInputControlEx), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnValuePropertyChangedCallback)));
        public static readonly DependencyProperty Is2DProperty = DependencyProperty.Register("Is2D", typeof(bool), typeof(CoordInputControlEx), new PropertyMetadata(false));
        /// <summary>
        /// Defaults to true, and the callback pushes every change into both text boxes.
        /// </summary>
        public static readonly DependencyProperty IsNecessaryProperty = DependencyProperty.Register("IsNecessary", typeof(bool), typeof(CoordInputControlEx), new PropertyMetadata(true, new PropertyChangedCallback(OnIsNecessaryPropertyChangedCallback)));
        /// <summary>
        /// Passed as the parameter of the list popup opened from the long-press menu.
        /// </summary>
        public static readonly DependencyProperty ReturnPopupProperty = DependencyProperty.Register("ReturnPopup", typeof(PopupType), typeof(CoordInputControlEx), new PropertyMetadata(PopupType.None));

        public PointMode PointMode
        {
            get { return (PointMode)GetValue(PointModeProperty); }
            set { SetValue(PointModeProperty, value); }
        }
        public DbCoordinateExt Value
        {
            get { return (DbCoordinateExt)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public bool Is2D
        {
            get { return (bool)GetValue(Is2DProperty); }
            set { SetValue(Is2DProperty, value); }
        }
        public string CustomPointText
        {
            get { return (string)GetValue(CustomPointTextProperty); }
            set { SetValue(CustomPointTextProperty, value); }
        }
        public bool IsNecessary
        {
            get { return (bool)GetValue(IsNecessaryProperty); }
            set { SetValue(IsNecessaryProperty, value); }
        }
        public PopupType ReturnPopup
        {
            get { return (PopupType)GetValue(ReturnPopupProperty); }
            set { SetValue(ReturnPopupProperty, value); }
        }

        public CoordInputControlEx()
        {
            InitializeComponent();
            // NaN marks an empty point number. The lost-focus handler and InputButton_Click test
            // for it instead of zero.
            NoTextBox.Value = Double.NaN;
            NameTextBox.Value = "";
            this.InputButton.Content = ProjectSally.Properties.Resources.ObservationPoint;
            // Long-press hooks are tied to visibility. Showing the control wires only the box that
            // matches the input mode. Hiding it unhooks both boxes, and removing a handler that
            // was never added does nothing. Because visibility alternates between shown and
            // hidden, the handler is not added twice in a row.
            this.IsVisibleChanged += (s, e) =>
            {
                if (IsVisible)
                {
                    var reginput = ProjectManager.GetContainer<RegInput>();
                    if (reginput != null)
                    {
                        // In name mode the number is read-only, and only the list toggle for that
                        // mode is enabled: togglebutton for number mode, togglebutton2 for name
                        // mode.
                        NoTextBox.IsReadOnly = reginput.Input == InputType.Name;
                        togglebutton.IsEnabled = reginput.Input == InputType.No;
                        togglebutton2.IsEnabled = reginput.Input == InputType.Name;
                        if (reginput.Input == InputType.No) NoTextBox.LongPressed += TextBox_LongPressed;
                        else NameTextBox.LongPressed += TextBox_LongPressed;
                    }
                }
                else
                {
                    NoTextBox.LongPressed -= TextBox_LongPressed;
                    NameTextBox.LongPressed -= TextBox_LongPressed;
                }
            };
            CreateContextMenu();
        }

        //長押しで表示するコンテキストメニュー
        private ContextMenu _contextMenu;

        private void CreateContextMenu()
        {

            _contextMenu = new ContextMenu() { Style = Application.Current.Resources[typeof(ContextMenu)] as Style };
            var item = new MenuItem()
            {
                Header = ProjectSally.Properties.Resources.CoordInputContextMenu1,
                Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFrom("12pt")
            };
            item.Click += async (s, e) =>
            {
                // Awaits a list popup. A null result means nothing was chosen and leaves Value and
                // both boxes unchanged.
                var select = await PopupMasterModel.Instance().PopupAsync<DbCoordinateExt>(PopupType.ListCoordForCIC, ReturnPopup, null);
                if (select != null)
                {
                    Value = select;
                    NoTextBox.Value = select.No;
                    NameTextBox.Value = select.Name;
                }
            };
            _contextMenu.Items.Add(item);
        }

        private void NoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // In name mode the number box is read-only, and the name handler owns the lookup.
            if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name) return;
            // An empty number clears Value, and the Value callback then resets the name box to an
            // empty string.
            if (double.IsNaN(NoTextBox.Value))
            {
                Value = null;
                return;
            }

            var obs = Database.Select<DbCoordinateExt>();

            // 入力したNOのDbCoordinateを取得
            // すでに登録されていればそれを反映する
            var exist = obs.FirstOrDefault(x => x.No == NoTextBox.Value);
            if (exist != null)
            {
                Value = exist;
                NameTextBox.Value = exist.Name;
            }
            else
            {
                // Zero is bumped to 1 before a new record is made. For example, typing 0 with no
                // record numbered 0 yields a new DbCoordinateExt(1). The (int) cast truncates, so
                // 12.7 becomes 12.
                if (NoTextBox.Value == 0) NoTextBox.Value = 1;
                // The new record is only assigned to Value and is not added through CoordDataModel
                // here. Only the name path calls AddCoord.
                var attr = new DbCoordinateExt((int)NoTextBox.Value);
                Value = attr;
                NameTextBox.Value = "";
            }
        }
        private void NoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Passes a fresh RoutedEventArgs because the handler ignores its arguments. Both focus
            // events funnel into the same lookup.
            NoTextBox_LostFocus(NoTextBox, new RoutedEventArgs());
        }
        private void NameTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Exits quietly when no RegInput container exists. The number handler has no such
            // guard.
            if (ProjectManager.GetContainer<RegInput>() == null) return;
            if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name)
            {
                var obs = Database.Select<DbCoordinateExt>();

                // 入力した名前のDbCoordinateを取得
                // すでに登録されていればそれを反映する
                var exist = obs.FirstOrDefault(x => x.Name == NameTextBox.Value);
                if (exist != null)
                {
                    Value = exist;
                    NoTextBox.Value = exist.No;
                    NameTextBox.Value = exist.Name;
                }
                else
                {
                    // A name not yet in the database gets the number from GetEmptyPointNo and is
                    // registered with AddCoord right away. Leaving the name box can therefore
                    // create a stored coordinate.
                    int no = CoordDataModel.GetEmptyPointNo();
                    var attr = new DbCoordinateExt(no, NameTextBox.Value);
                    CoordDataModel.Instance().AddCoord(attr);
                    Value = attr;
                }
            }
            else
            {
                // In number mode the typed name renames the currently selected record in place.
                // With no selection the name is ignored.
                if (Value != null)
                {
                    var coord = Value;
                    coord.Name = NameTextBox.Value;
                    Value = coord;
                }
            }
        }
        private void NameTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // This hands off to the name handler, so leaving the name box with keyboard focus
            // applies the typed name.
            NameTextBox_LostFocus(NameTextBox, new RoutedEventArgs());
        }


        /// <summary>
        /// Also serves CustomPointText changes, so the label always reflects the latest mode and
        /// custom text.
        /// </summary>
        static void OnPointModePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as CoordInputControlEx;
            if (self != null)
            {
                self.InternalUpdatePointMode();
            }
        }
        private void InternalUpdatePointMode()
        {
            string pointText = "";
            switch (this.PointMode)
            {
                case PointMode.Observation:
                    pointText = ProjectSally.Properties.Resources.ObservationPoint;
                    break;
                case PointMode.Known:
                    pointText = ProjectSally.Properties.Resources.KnownPoint;
                    break;
                case PointMode.Instrument:
                    pointText = ProjectSally.Properties.Resources.InstrumentPoint;
                    break;
                case PointMode.BackSight:
                    pointText = ProjectSally.Properties.Resources.BacksightPoint;
                    break;
                case PointMode.Registration:
                    pointText = ProjectSally.Properties.Resources.RegistPoint;
                    break;
                case PointMode.Custom:
                    // Only the Custom mode reads CustomPointText; in other modes that text has no
                    // effect.
                    pointText = CustomPointText;
                    break;
                // An unlisted mode leaves the label as an empty string.
                default:
                    break;
            }
            this.InputButton.Content = pointText;
        }
        // 値が変更されたとき、入力ボックスにも反映する
        static void OnValuePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as CoordInputControlEx;
            if (self != null)
            {
                var coord = e.NewValue as DbCoordinateExt;
                // Null or a non-DbCoordinateExt value resets the boxes to their empty state: NaN
                // and an empty string, the same as the constructor.
                if (coord != null)
                {
                    self.NoTextBox.Value = coord.No;
                    self.NameTextBox.Value = coord.Name;
                }
                else
                {
                    self.NoTextBox.Value = Double.NaN;
                    self.NameTextBox.Value = "";
                }
            }
        }


        static void OnIsNecessaryPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var self = d as CoordInputControlEx;
            if (self != null)
            {
                self.NoTextBox.IsNecessary = (bool)e.NewValue;
                self.NameTextBox.IsNecessary = (bool)e.NewValue;
            }
        }


        /// <summary>
        /// Builds a starting coordinate for the input popup and lets the popup return the final
        /// one.
        /// </summary>
        private async void InputButton_Click(object sender, RoutedEventArgs e)
        {
            // Stays null when the number box is empty, so the popup then opens without a starting
            // coordinate.
            DbCoordinateExt attr = null;

            var obs = Database.Select<DbCoordinateExt>();

            if (!Double.IsNaN(NoTextBox.Value))
            {
                // 入力したNOのDbCoordinateを取得
                // すでに登録されていればそれを反映する
                var exist = obs.FirstOrDefault(x => x.No == NoTextBox.Value);
                if (exist != null)
                {
                    attr = exist;
                }
                else
                {
                    // An unknown number is seeded with the typed number and name. This record is
                    // not stored here, only handed to the popup.
                    attr = new DbCoordinateExt((int)NoTextBox.Value, NameTextBox.Value);
                }
            }

            // The popup receives the seed and the Is2D flag packed in an object array, in that
            // order.
            var result = await PopupMasterModel.Instance().PopupAsync<DbCoordinateExt>(PopupType.InputCoordForCICEx, new object[] { attr, Is2D }, null);
            if (result != null)
            {
                Value = result;
                NoTextBox.Value = result.No;
                NameTextBox.Value = result.Name;
            }
        }

        // 入力ボックスを長押し
        private void TextBox_LongPressed(object sender, EventArgs e)
        {
            // Opens the shared menu under whichever box raised the long press.
            _contextMenu.PlacementTarget = sender as UIElement;
            _contextMenu.Placement = PlacementMode.Bottom;
            _contextMenu.IsOpen = true;
        }

        private void Togglebutton_Checked(object sender, RoutedEventArgs e)
        {
            // Static, so it is shared by every instance: it holds the toggle checked last, across
            // all controls.
            CurrentToggleButton = sender as ToggleButton;

            MainView.OpenPopupBackground();
        }

        private void Togglebutton_Unchecked(object sender, RoutedEventArgs e)
        {
            // Any uncheck clears the shared reference, even if another control's toggle was the
            // one stored.
            CurrentToggleButton = null;
            MainView.HidePopupBackground();
        }

        public static ToggleButton CurrentToggleButton { get; private set; }

        private void Popup_Opened(object sender, EventArgs e)
        {
            // Rebuilt on every opening, so the list always reflects CoordDataModel's current
            // coordinates. Invalid entries are skipped.
            stack.Children.Clear();

            foreach (var coord in CoordDataModel.Instance().CurrentCoordinates)
            {
                if (!coord.IsValid) continue;
                var textblock = new TextBlock()
                {
                    FontFamily = Application.Current.Resources["DefaultListFont"] as FontFamily,
                    FontSize = (double)new FontSizeConverter().ConvertFromString("10pt")
                };
                var sb = new StringBuilder();
                // Fixed-width columns line up rows in the list font. For example, No 7 and name
                // "A1" print as "NO[    7][A1              ]". Coordinates use four decimals
                // padded to 13 characters.
                sb.Append("NO[" + coord.No.ToString().PadLeft(5) + "][" + coord.Name.PadRight(16) + "]" + Environment.NewLine);
                sb.Append(" X[" + coord.X.ToString("F4").PadLeft(13) + "] Y[" + coord.Y.ToString("F4").PadLeft(13) + "]");
                // Z is shown only when it is not empty, which gives 2D points a shorter second
                // line.
                if (!coord.Z.IsEmpty())
                {
                    sb.Append(" Z[" + coord.Z.ToString("F4").PadLeft(13) + "]");
                }
                sb.Append(Environment.NewLine);
                sb.Append("--------------------------------------------------");
                textblock.Text = sb.ToString();
                // Clicking a row copies the number or name into the matching box and runs that
                // box's lost-focus lookup with null arguments, which the handlers never read.
                // Setting IsChecked to false then raises the toggle's Unchecked event.
                textblock.MouseDown += (s, e2) =>
                {
                    if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name)
                    {
                        NameTextBox.Value = coord.Name;
                        this.NameTextBox_LostFocus(NameTextBox, null);
                    }
                    else
                    {
                        NoTextBox.Value = coord.No;
                        this.NoTextBox_LostFocus(NoTextBox, null);
                    }
                    this.togglebutton.IsChecked = false;
                };
                // The hover colours are set by hand and restored to white and black on leave.
                textblock.MouseEnter += (s, e2) =>
                {
                    textblock.Background = Brushes.Blue;
                    textblock.Foreground = Brushes.White;
                };
                textblock.MouseLeave += (s, e2) =>
                {
                    textblock.Background = Brushes.White;
                    textblock.Foreground = Brushes.Black;
                };
                textblock.Padding = new Thickness(2);
                textblock.TextAlignment = TextAlignment.Left;
                stack.Children.Add(textblock);
            }
        }

        /// <summary>
        /// Same list as Popup_Opened but for the name-mode dropdown. It fills stack2 and unchecks
        /// togglebutton2 after a pick.
        /// </summary>
        private void Popup_Opened2(object sender, EventArgs e)
        {
            stack2.Children.Clear();

            foreach (var coord in CoordDataModel.Instance().CurrentCoordinates)
            {
                if (!coord.IsValid) continue;
                var textblock = new TextBlock()
                {
                    FontFamily = Application.Current.Resources["DefaultListFont"] as FontFamily,
                    FontSize = (double)new FontSizeConverter().ConvertFromString("10pt")
                };
                var sb = new StringBuilder();
                sb.Append("NO[" + coord.No.ToString().PadLeft(5) + "][" + coord.Name.PadRight(16) + "]" + Environment.NewLine);
                sb.Append(" X[" + coord.X.ToString("F4").PadLeft(13) + "] Y[" + coord.Y.ToString("F4").PadLeft(13) + "]");
                if (!coord.Z.IsEmpty())
                {
                    sb.Append(" Z[" + coord.Z.ToString("F4").PadLeft(13) + "]");
                }
                sb.Append(Environment.NewLine);
                sb.Append("--------------------------------------------------");
                textblock.Text = sb.ToString();
                textblock.MouseDown += (s, e2) =>
                {
                    // Still checks the input mode per click instead of assuming name mode, so both
                    // lists route picks the same way.
                    if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name)
                    {
                        NameTextBox.Value = coord.Name;
                        this.NameTextBox_LostFocus(NameTextBox, null);
                    }
                    else
                    {
                        NoTextBox.Value = coord.No;
                        this.NoTextBox_LostFocus(NoTextBox, null);
                    }
                    this.togglebutton2.IsChecked = false;
                };
                textblock.MouseEnter += (s, e2) =>
                {
                    textblock.Background = Brushes.Blue;
                    textblock.Foreground = Brushes.White;
                };
                textblock.MouseLeave += (s, e2) =>
                {
                    textblock.Background = Brushes.White;
                    textblock.Foreground = Brushes.Black;
                };
                textblock.Padding = new Thickness(2);
                textblock.TextAlignment = TextAlignment.Left;
                stack2.Children.Add(textblock);
            }
        }
    }
}
