/*
 * A stepped integer slider whose content is rebuilt in code as a Grid. The Grid holds a "<"
 * button, one ToggleButton for each integer from Minimum to Maximum, and a ">" button. A change to
 * Minimum, Maximum or the control's size rebuilds the whole grid. A Value change only rechecks the
 * existing toggles, so every step up to Value shows as checked. The arrows and toggles all write
 * Value, which binds two-way by default, so a bound source follows clicks. Styles come from
 * application resources, looked up by type and by key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ProjectSally.Controls
{
    /// <summary>
    /// スライダー
    /// </summary>
    public class Slider : UserControl
    {
        #region	プロパティ

        /// <summary>
        /// Not clamped when set. Clamping happens only during a rebuild, and a Value change reaches
        /// just InternalUpdateValue.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(Slider), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChangedCallback));
        /// <summary>
        /// The defaults Minimum 0 and Maximum 10 give eleven steps.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(int), typeof(Slider), new PropertyMetadata(10, OnAppearanceChangedCallback));
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(int), typeof(Slider), new PropertyMetadata(0, OnAppearanceChangedCallback));

        public int Value { get { return (int)this.GetValue(ValueProperty); } set { this.SetValue(ValueProperty, value); } }
        public int Maximum { get { return (int)this.GetValue(MaximumProperty); } set { this.SetValue(MaximumProperty, value); } }
        public int Minimum { get { return (int)this.GetValue(MinimumProperty); } set { this.SetValue(MinimumProperty, value); } }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Slider()
        {
            // The fixed height matches the 26-pixel arrow buttons, and each step toggle copies it.
            this.Height = 26;
            // Also gives the first build, since a Value change alone never creates the grid.
            this.SizeChanged += (s, e) =>
            {
                this.InternalUpdateAppearace();
            };
        }

        private static void OnAppearanceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Slider ctrl = d as Slider;
            if (ctrl != null)
            {
                ctrl.InternalUpdateAppearace();
            }
        }

        /// <summary>
        /// コンポーネントの更新を行います。
        /// </summary>
        public void InternalUpdateAppearace()
        {
            // Setting Value here runs the Value callback, which only rechecks the old grid before
            // it is replaced. If Minimum exceeds Maximum, Value ends at Maximum and no steps are
            // built.
            if (this.Value < this.Minimum) this.Value = this.Minimum;
            if (this.Value > this.Maximum) this.Value = this.Maximum;

            this.Content = null;

            // Columns are 26 for "<", a 2 gap, one star column per step with 2 gaps between steps,
            // then a 2 gap and 26 for ">". For Minimum 0 and Maximum 2 that gives
            // 26,2,*,2,*,2,*,2,26, which is nine columns.
            System.Windows.Controls.Grid grid = new System.Windows.Controls.Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(26) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2) });
            for (int x = this.Minimum; x <= this.Maximum; x++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                if (x != this.Maximum) grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2) });
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(26) });

            Button left = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Width = 26,
                Height = 26,
                Padding = new System.Windows.Thickness(0),
                Content = "<",
            };
            TextOptions.SetTextFormattingMode(left, System.Windows.Media.TextFormattingMode.Ideal);
            TextOptions.SetTextHintingMode(left, System.Windows.Media.TextHintingMode.Fixed);
            TextOptions.SetTextRenderingMode(left, System.Windows.Media.TextRenderingMode.ClearType);
            left.Click += (s, e) =>
            {
                // Stops at Minimum. Each decrement runs the Value callback and rechecks the
                // toggles without a rebuild.
                if (this.Value != this.Minimum) this.Value--;
            };
            Grid.SetColumn(left, 0);
            grid.Children.Add(left);

            Button right = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Width = 26,
                Height = 26,
                Padding = new System.Windows.Thickness(0),
                Content = ">",
            };
            TextOptions.SetTextFormattingMode(right, System.Windows.Media.TextFormattingMode.Ideal);
            TextOptions.SetTextHintingMode(right, System.Windows.Media.TextHintingMode.Fixed);
            TextOptions.SetTextRenderingMode(right, System.Windows.Media.TextRenderingMode.ClearType);
            right.Click += (s, e) =>
            {
                if (this.Value != this.Maximum) this.Value++;
            };
            // The last column is the right-hand 26 column.
            Grid.SetColumn(right, grid.ColumnDefinitions.Count - 1);
            grid.Children.Add(right);

            int count = 0;
            for (int x = Minimum; x <= Maximum; x++)
            {
                // Width NaN leaves the toggle unsized, so its star column decides the width. The
                // last step uses its own style key.
                System.Windows.Controls.Primitives.ToggleButton button = new System.Windows.Controls.Primitives.ToggleButton()
                {
                    Width = System.Double.NaN,
                    Height = this.Height,
                    Style = x == this.Maximum ? Application.Current.Resources["SliderToggleButtonLastStyle"] as Style : Application.Current.Resources["SliderToggleButtonStyle"] as Style,
                    Tag = x.ToString(),
                };
                // Every step at or below Value starts checked. For example, Value 3 in 0..5 checks
                // 0, 1, 2 and 3.
                if (this.Value >= x)
                {
                    button.IsChecked = true;
                }

                button.Click += (s, e) =>
                {
                    // A ToggleButton has already flipped IsChecked when Click fires. Picking
                    // another step sets Value and lets the callback recheck all steps. Clicking
                    // the current step would leave it unchecked, so the else branch checks it
                    // again.
                    var select = int.Parse((s as ToggleButton).Tag as string);

                    if (select != this.Value)
                    {
                        this.Value = int.Parse((s as ToggleButton).Tag as string);
                    }
                    else
                    {
                        (s as ToggleButton).IsChecked = true;
                    }
                };

                // Steps sit in the star columns 2, 4, 6 and so on, skipping the gaps.
                Grid.SetColumn(button, 2 + count * 2);
                grid.Children.Add(button);
                count++;
            }
            this.Content = grid;
        }

        private static void OnValueChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Slider ctrl = d as Slider;
            if (ctrl != null)
            {
                ctrl.InternalUpdateValue();
            }
        }

        /// <summary>
        /// コンポーネントの更新を行います。
        /// </summary>
        public void InternalUpdateValue()
        {
            // Returns before the first build, when Content is not yet a Grid. Only ToggleButtons
            // are touched, because the arrows are plain Buttons.
            var grid = this.Content as Grid;
            if (grid == null) return;
            foreach (var tmp in grid.Children)
            {
                // Reads the step number back from Tag and checks every step at or below Value.
                if (tmp is ToggleButton) (tmp as ToggleButton).IsChecked = int.Parse((tmp as ToggleButton).Tag.ToString()) <= this.Value;
            }
        }

        private int GetCount()
        {
            // Counts steps inclusively, so 0..10 gives 11.
            return this.Maximum - this.Minimum + 1;
        }
    }
}
