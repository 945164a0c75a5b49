/*
 * Turns a ProgressBar's Value into twenty on/off block flags, plus a visibility and a span for a
 * back layer, all held as dependency properties that markup can bind to. The constructor hooks
 * ValueChanged, and that one handler is the only place the flags are written. It first sets each
 * of the twenty blocks from its own threshold, then reads those fresh block values to choose
 * BackVisible and BackSpan. The block values are the state the two steps share, so the block
 * assignments must run before the BackSpan chain. The registrations at the bottom give every
 * property its starting value, which holds until the first change of Value.
 */
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Shows progress as twenty blocks, each exposed as its own Visibility property. The blocks,
    /// BackVisible and BackSpan are recomputed only when Value changes. Changing Minimum or Maximum
    /// alone leaves them as they were.
    /// </summary>
    public class ProgressBarEx : ProgressBar
    {
        /// <summary>
        /// 用法实例：<Controls:ProgressBarEx HorizontalAlignment="Left" Height="25" Margin="10,10,0,0" VerticalAlignment="Top" Width="400" Value="75">
        /// </summary>
        public Visibility Block1Visible
        {
            // Unboxes the stored value; the property is registered with type Visibility, so the
            // cast always matches what was stored.
            get { return (Visibility)GetValue(Block1VisibleProperty); }
            // The setter is private, so through this wrapper only ProgressBarEx_ValueChanged
            // writes the flag, and a consumer can only read it or bind to it.
            private set { SetValue(Block1VisibleProperty, value); }
        }
        /// <summary>
        /// Block 2 lights at two twentieths of the range; every BlockN wrapper below follows the
        /// same get and private set pattern as Block1Visible, each with its own property field.
        /// </summary>
        public Visibility Block2Visible
        {
            get { return (Visibility)GetValue(Block2VisibleProperty); }
            private set { SetValue(Block2VisibleProperty, value); }
        }
        public Visibility Block3Visible
        {
            get { return (Visibility)GetValue(Block3VisibleProperty); }
            private set { SetValue(Block3VisibleProperty, value); }
        }
        public Visibility Block4Visible
        {
            get { return (Visibility)GetValue(Block4VisibleProperty); }
            private set { SetValue(Block4VisibleProperty, value); }
        }
        public Visibility Block5Visible
        {
            get { return (Visibility)GetValue(Block5VisibleProperty); }
            private set { SetValue(Block5VisibleProperty, value); }
        }
        public Visibility Block6Visible
        {
            get { return (Visibility)GetValue(Block6VisibleProperty); }
            private set { SetValue(Block6VisibleProperty, value); }
        }
        public Visibility Block7Visible
        {
            get { return (Visibility)GetValue(Block7VisibleProperty); }
            private set { SetValue(Block7VisibleProperty, value); }
        }
        public Visibility Block8Visible
        {
            get { return (Visibility)GetValue(Block8VisibleProperty); }
            private set { SetValue(Block8VisibleProperty, value); }
        }
        public Visibility Block9Visible
        {
            get { return (Visibility)GetValue(Block9VisibleProperty); }
            private set { SetValue(Block9VisibleProperty, value); }
        }
        public Visibility Block10Visible
        {
            get { return (Visibility)GetValue(Block10VisibleProperty); }
            private set { SetValue(Block10VisibleProperty, value); }
        }

        /// <summary>
        /// Block 11 is the first block of the upper half: with a range of 0 to 100 it needs a Value
        /// of 55, one step past the midpoint.
        /// </summary>
        public Visibility Block11Visible
        {
            get { return (Visibility)GetValue(Block11VisibleProperty); }
            private set { SetValue(Block11VisibleProperty, value); }
        }
        public Visibility Block12Visible
        {
            get { return (Visibility)GetValue(Block12VisibleProperty); }
            private set { SetValue(Block12VisibleProperty, value); }
        }
        public Visibility Block13Visible
        {
            get { return (Visibility)GetValue(Block13VisibleProperty); }
            private set { SetValue(Block13VisibleProperty, value); }
        }
        public Visibility Block14Visible
        {
            get { return (Visibility)GetValue(Block14VisibleProperty); }
            private set { SetValue(Block14VisibleProperty, value); }
        }
        public Visibility Block15Visible
        {
            get { return (Visibility)GetValue(Block15VisibleProperty); }
            private set { SetValue(Block15VisibleProperty, value); }
        }
        public Visibility Block16Visible
        {
            get { return (Visibility)GetValue(Block16VisibleProperty); }
            private set { SetValue(Block16VisibleProperty, value); }
        }
        public Visibility Block17Visible
        {
            get { return (Visibility)GetValue(Block17VisibleProperty); }
            private set { SetValue(Block17VisibleProperty, value); }
        }
        public Visibility Block18Visible
        {
            get { return (Visibility)GetValue(Block18VisibleProperty); }
            private set { SetValue(Block18VisibleProperty, value); }
        }
        public Visibility Block19Visible
        {
            get { return (Visibility)GetValue(Block19VisibleProperty); }
            private set { SetValue(Block19VisibleProperty, value); }
        }
        /// <summary>
        /// Block 20 is the only block whose threshold equals the full width of the range, and its
        /// state alone decides whether BackSpan ends at 38 or at 1.
        /// </summary>
        public Visibility Block20Visible
        {
            get { return (Visibility)GetValue(Block20VisibleProperty); }
            private set { SetValue(Block20VisibleProperty, value); }
        }
        /// <summary>
        /// Even number that grows with the count of lit blocks, or 1 once every block is lit. The
        /// default is 1 until the first value change.
        /// </summary>
        public int BackSpan
        {
            // Possible values are 1 and the even numbers 2 to 38; 0 never occurs, because the span
            // is only computed when at least block 1 is lit.
            get { return (int)GetValue(BackSpanProperty); }
            // Private like the block setters; the span is derived from the block flags and is
            // never computed directly from Value.
            private set { SetValue(BackSpanProperty, value); }
        }
        /// <summary>
        /// Hidden when no block is lit or when all twenty are lit. Visible in every case in
        /// between.
        /// </summary>
        public Visibility BackVisible
        {
            // When this is Hidden, BackSpan may still hold the span from an earlier value, so the
            // two agree only while this is Visible.
            get { return (Visibility)GetValue(BackVisibleProperty); }
            private set { SetValue(BackVisibleProperty, value); }
        }
        /// <summary>
        /// The blocks react only to ValueChanged, so a bar that never changes value keeps every
        /// block at its Hidden default.
        /// </summary>
        public ProgressBarEx()
        {
            // The handler is attached in the constructor, before any markup attribute is applied,
            // so a Value given in XAML, such as the 75 in the usage example, differs from
            // RangeBase's default of 0 and does reach the handler.
            this.ValueChanged += new RoutedPropertyChangedEventHandler<double>(ProgressBarEx_ValueChanged);
        }

        /// <summary>
        /// Block k is lit when Value - Minimum is at least k twentieths of (Maximum - Minimum). With Minimum
        /// 0, Maximum 100 and Value 75, the step is 5, so blocks 1 to 15 are lit (15 * 5 = 75 &lt;=
        /// 75) and block 16 needs 80.
        /// </summary>
        private void ProgressBarEx_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Each threshold is measured from Minimum, so only the distance of Value above
            // Minimum is compared with the width of the range.
            Block1Visible = (this.Maximum - this.Minimum) / 20 * 1.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // Each assignment stands alone: the same step times a larger factor is compared with
            // the same distance. With Minimum 20, Maximum 60 and Value 27, the step is 2 and the
            // distance is 7, so blocks 1 to 3 light (6 <= 7) and block 4 needs 8.
            Block2Visible = (this.Maximum - this.Minimum) / 20 * 2.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block3Visible = (this.Maximum - this.Minimum) / 20 * 3.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // If Maximum equals Minimum, the step is 0 and every threshold is 0. RangeBase keeps
            // Value between Minimum and Maximum, so the distance is also 0, all twenty blocks
            // light, and the bar reads as full.
            Block4Visible = (this.Maximum - this.Minimum) / 20 * 4.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block5Visible = (this.Maximum - this.Minimum) / 20 * 5.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // Setting a dependency property to the value it already holds raises no change
            // notification, so rewriting all twenty flags on every change only notifies bindings
            // of the blocks that actually flip.
            Block6Visible = (this.Maximum - this.Minimum) / 20 * 6.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // Values are doubles, so Value need not land on a step; with a range of 0 to 100,
            // Value 74.9 lights only blocks 1 to 14, since block 15 needs 75.
            Block7Visible = (this.Maximum - this.Minimum) / 20 * 7.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block8Visible = (this.Maximum - this.Minimum) / 20 * 8.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block9Visible = (this.Maximum - this.Minimum) / 20 * 9.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // Block 10 marks the midpoint: Value 50 in a range of 0 to 100 lights exactly blocks 1
            // to 10, since 5 * 10 = 50 <= 50.
            Block10Visible = (this.Maximum - this.Minimum) / 20 * 10.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block11Visible = (this.Maximum - this.Minimum) / 20 * 11.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block12Visible = (this.Maximum - this.Minimum) / 20 * 12.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block13Visible = (this.Maximum - this.Minimum) / 20 * 13.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block14Visible = (this.Maximum - this.Minimum) / 20 * 14.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block15Visible = (this.Maximum - this.Minimum) / 20 * 15.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block16Visible = (this.Maximum - this.Minimum) / 20 * 16.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block17Visible = (this.Maximum - this.Minimum) / 20 * 17.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            Block18Visible = (this.Maximum - this.Minimum) / 20 * 18.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // Block 19 is the last block that can be lit while the bar is not full; with a range
            // of 0 to 100 it needs 95, and that state gives a BackSpan of 38 below.
            Block19Visible = (this.Maximum - this.Minimum) / 20 * 19.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // Block 20 lights only when Value reaches Maximum.
            Block20Visible = (this.Maximum - this.Minimum) / 20 * 20.0d <= this.Value - this.Minimum ? Visibility.Visible : Visibility.Hidden;
            // The thresholds rise with k, so the lit blocks always form an unbroken run from block
            // 1. If block 1 is unlit, none is.
            if (Block1Visible == Visibility.Hidden)
            {
                // BackSpan is left untouched on this path, so after Value drops from 75 to 0 it
                // still reads 30 while BackVisible is Hidden.
                BackVisible = Visibility.Hidden;
            }
            else
            {
                // BackVisible is set before BackSpan is known, so on a full bar it changes to
                // Visible here and back to Hidden a few lines later, and listeners may see both
                // changes.
                BackVisible = Visibility.Visible;

                // The first unlit block k gives 2 * (k - 1), which is twice the number of lit
                // blocks. For Value 75 of 100, block 16 is the first unlit one, giving 30. When
                // all twenty are lit, the chain falls through to 1.
                BackSpan = Block2Visible != Visibility.Visible ? 2 :
                            Block3Visible != Visibility.Visible ? 4 :
                            Block4Visible != Visibility.Visible ? 6 :
                            Block5Visible != Visibility.Visible ? 8 :
                            Block6Visible != Visibility.Visible ? 10 :
                            Block7Visible != Visibility.Visible ? 12 :
                            Block8Visible != Visibility.Visible ? 14 :
                            Block9Visible != Visibility.Visible ? 16 :
                            Block10Visible != Visibility.Visible ? 18 :
                            Block11Visible != Visibility.Visible ? 20 :
                            Block12Visible != Visibility.Visible ? 22 :
                            Block13Visible != Visibility.Visible ? 24 :
                            Block14Visible != Visibility.Visible ? 26 :
                            Block15Visible != Visibility.Visible ? 28 :
                            Block16Visible != Visibility.Visible ? 30 :
                            Block17Visible != Visibility.Visible ? 32 :
                            Block18Visible != Visibility.Visible ? 34 :
                            Block19Visible != Visibility.Visible ? 36 :
                            Block20Visible != Visibility.Visible ? 38 : 1;
                // The value 1 marks a fully lit bar, and in that state BackVisible is hidden
                // again.
                if (BackSpan == 1) BackVisible = Visibility.Hidden;
            }

        }

        /// <summary>
        /// Defaults to Hidden, so before the first value change every block reads as unlit.
        /// </summary>
        public static DependencyProperty Block1VisibleProperty = DependencyProperty.RegisterAttached("Block1Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        /// <summary>
        /// Every property here is registered with RegisterAttached but read and written through the
        /// instance wrappers above. The metadata carries only a default, with no callbacks or
        /// layout flags, so a change only notifies whatever reads the property.
        /// </summary>
        public static DependencyProperty Block2VisibleProperty = DependencyProperty.RegisterAttached("Block2Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block3VisibleProperty = DependencyProperty.RegisterAttached("Block3Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block4VisibleProperty = DependencyProperty.RegisterAttached("Block4Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block5VisibleProperty = DependencyProperty.RegisterAttached("Block5Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block6VisibleProperty = DependencyProperty.RegisterAttached("Block6Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block7VisibleProperty = DependencyProperty.RegisterAttached("Block7Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block8VisibleProperty = DependencyProperty.RegisterAttached("Block8Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block9VisibleProperty = DependencyProperty.RegisterAttached("Block9Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block10VisibleProperty = DependencyProperty.RegisterAttached("Block10Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));

        /// <summary>
        /// Blocks 11 to 20 are registered in the same way; each field's name string is the wrapper
        /// property's name, and each wrapper reaches its value only through this field.
        /// </summary>
        public static DependencyProperty Block11VisibleProperty = DependencyProperty.RegisterAttached("Block11Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block12VisibleProperty = DependencyProperty.RegisterAttached("Block12Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block13VisibleProperty = DependencyProperty.RegisterAttached("Block13Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block14VisibleProperty = DependencyProperty.RegisterAttached("Block14Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block15VisibleProperty = DependencyProperty.RegisterAttached("Block15Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block16VisibleProperty = DependencyProperty.RegisterAttached("Block16Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block17VisibleProperty = DependencyProperty.RegisterAttached("Block17Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block18VisibleProperty = DependencyProperty.RegisterAttached("Block18Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        public static DependencyProperty Block19VisibleProperty = DependencyProperty.RegisterAttached("Block19Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        /// <summary>
        /// The BackSpan chain reads Block20Visible right after the handler assigns it, so this
        /// default never reaches the chain; it only shows before the first change of Value.
        /// </summary>
        public static DependencyProperty Block20VisibleProperty = DependencyProperty.RegisterAttached("Block20Visible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
        /// <summary>
        /// The default of 1 matches the value used for a fully lit bar, not the value for an empty
        /// one.
        /// </summary>
        public static DependencyProperty BackSpanProperty = DependencyProperty.RegisterAttached("BackSpan", typeof(int), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(1));
        /// <summary>
        /// Starts Hidden, which agrees with the all-Hidden block defaults, while BackSpan's default
        /// of 1 belongs to the full-bar state instead.
        /// </summary>
        public static DependencyProperty BackVisibleProperty = DependencyProperty.RegisterAttached("BackVisible", typeof(Visibility), typeof(ProgressBarEx),
                                                                                    new FrameworkPropertyMetadata(Visibility.Hidden));
    }

}
