/*
 * Draws a dial whose needle and ring follow the bound Angle in radians, and lets the user pick a
 * second direction by pressing, dragging and releasing on the main ellipse. A pick starts only
 * while IsCompleted is true. The press shows a red line, a red ellipse and a DMS angle text, and
 * moves update them. The release hands the angle to Command and sets IsCompleted to false, and the
 * marker then stays until the bound IsCompleted turns true again. _isMouseDown is the flag shared
 * by the mouse handlers and both property callbacks.
 */
using Melvovex.Calc;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    /// <summary>
    /// 分度器コントロールです。
    /// </summary>
    public partial class Protractor : UserControl
    {
        #region DependencyProperty

        /// <summary>
        /// Direction of the dial in radians, default 0. The callback converts it to degrees for the
        /// base transforms, and every picked angle is measured relative to it.
        /// </summary>
        public static readonly DependencyProperty AngleProperty
            = DependencyProperty.Register("Angle", typeof(double), typeof(Protractor),
                new PropertyMetadata(0.0, OnAnglePropertyChangedCallback));

        /// <summary>
        /// Invoked on release with the picked angle in radians, as both the CanExecute and Execute
        /// parameter.
        /// </summary>
        public static readonly DependencyProperty CommandProperty
            = DependencyProperty.Register("Command", typeof(ICommand), typeof(Protractor));

        /// <summary>
        /// Gate for picking, default true and two-way. The release writes false back to the source,
        /// and the source setting it to true clears the marker.
        /// </summary>
        public static readonly DependencyProperty IsCompletedProperty
            = DependencyProperty.Register("IsCompleted", typeof(bool), typeof(Protractor),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsCompletedPropertyChangedCallback));

        public double Angle
        {
            get { return ((double)GetValue(AngleProperty)); }
            set { SetValue(AngleProperty, value); }
        }

        public ICommand Command
        {
            get { return ((ICommand)GetValue(CommandProperty)); }
            set { SetValue(CommandProperty, value); }
        }

        public bool IsCompleted
        {
            get { return ((bool)GetValue(IsCompletedProperty)); }
            set { SetValue(IsCompletedProperty, value); }
        }

        #endregion

        /// <summary>
        /// Set on a press and kept after the release. The marker therefore survives Angle changes
        /// until IsCompleted turns true again, or until the mouse leaves before release.
        /// </summary>
        private bool _isMouseDown;

        public Protractor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rotates the base needle and ring to the new Angle. Outside a pick it also hides the red
        /// marker, which was placed relative to the old Angle.
        /// </summary>
        private static void OnAnglePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var protractor = d as Protractor;
            if (protractor != null)
            {
                var angle = (double)e.NewValue;
                protractor.lineRotate.Angle = AngUtil.RadToDeg(angle);
                protractor.ellipseRotate.Angle = AngUtil.RadToDeg(angle);

                // MouseDownの時(リボルバー移動の時)はAngle変更_isMouseDownは変更しない
                if (!protractor._isMouseDown)
                {
                    // Angleが変更された場合、表示を消す
                    protractor.redLine.Visibility = Visibility.Hidden;
                    protractor.redEllipse.Visibility = Visibility.Hidden;
                    protractor.angleText.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Clears the marker and ends the pick only on a change to true while a pick is held. A
        /// change to false, like the one the release makes, leaves the marker visible.
        /// </summary>
        private static void OnIsCompletedPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var protractor = d as Protractor;
            if (protractor != null)
            {
                // 全ての情報が確定したらクリックした部分をリセットする
                if (protractor._isMouseDown && (bool)e.NewValue)
                {
                    protractor.redLine.Visibility = Visibility.Hidden;
                    protractor.redEllipse.Visibility = Visibility.Hidden;
                    protractor.angleText.Text = string.Empty;
                    protractor._isMouseDown = false;
                }
            }
        }

        /// <summary>
        /// Starts a pick only when no earlier pick is awaiting completion. The move and release
        /// handlers use the same angle formula.
        /// </summary>
        private void MainEllipse_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (IsCompleted)
            {
                _isMouseDown = true;

                var ellipse = (Ellipse)sender;
                var point = e.GetPosition(ellipse);
                // Atan2 of the offset from the centre gives the direction measured from straight
                // up; a click at the top centre with Angle 0 gives 0. The Angle term is taken as
                // radians here, as in the callback.
                var angle = -(Math.Atan2(ellipse.Width / 2 - point.X, ellipse.Height / 2 - point.Y) - Angle);

                // The text shows the angle after AngUtil.Normalize, while the rotate transforms
                // below get the unnormalized value.
                angleText.Text = AngUtil.RadToDmsHyphen(AngUtil.Normalize(angle));

                redLine.Visibility = Visibility.Visible;
                redEllipse.Visibility = Visibility.Visible;
                // These transforms turn the red marker only, separate from the base transforms
                // that the Angle callback sets.
                ellipseRotateTo.Angle = AngUtil.RadToDeg(angle);
                lineRotateTo.Angle = AngUtil.RadToDeg(angle);
            }
        }

        /// <summary>
        /// Recomputes the angle at the release point instead of reusing the press value, so a drag
        /// ends where the button is let go.
        /// </summary>
        private void MainEllipse_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (_isMouseDown && IsCompleted)
            {
                var ellipse = (Ellipse)sender;
                var point = e.GetPosition(ellipse);

                // Example: with Angle 0, a release at the right edge midway down gives
                // Atan2(-Width/2, 0) = -π/2. The angle is then π/2, which the transforms show as
                // 90 degrees clockwise from straight up.
                var angle = -(Math.Atan2(ellipse.Width / 2 - point.X, ellipse.Height / 2 - point.Y) - Angle);

                angleText.Text = AngUtil.RadToDmsHyphen(AngUtil.Normalize(angle));

                // A null Command, or one refusing the angle, still ends the pick below.
                if (Command != null && Command.CanExecute(angle))
                {
                    Command.Execute(angle);
                }

                // Setting false locks out all four mouse handlers and pushes false to the bound
                // source. _isMouseDown stays true, so the marker is kept.
                IsCompleted = false;
            }
        }

        /// <summary>
        /// Cancels an unreleased pick. Once the release has set IsCompleted to false, leaving no
        /// longer clears the marker.
        /// </summary>
        private void MainEllipse_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_isMouseDown && IsCompleted)
            {
                _isMouseDown = false;

                redLine.Visibility = Visibility.Hidden;
                redEllipse.Visibility = Visibility.Hidden;
                angleText.Text = string.Empty;
            }
        }

        private void MainEllipse_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseDown && IsCompleted)
            {
                var ellipse = (Ellipse)sender;
                var point = e.GetPosition(ellipse);
                var angle = -(Math.Atan2(ellipse.Width / 2 - point.X, ellipse.Height / 2 - point.Y) - Angle);

                angleText.Text = AngUtil.RadToDmsHyphen(AngUtil.Normalize(angle));
                ellipseRotateTo.Angle = AngUtil.RadToDeg(angle);
                lineRotateTo.Angle = AngUtil.RadToDeg(angle);
            }
        }

        /// <summary>
        /// Sizes the viewbox to the control so the drawing scales with it.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            viewbox.Width = e.NewSize.Width;
            viewbox.Height = e.NewSize.Height;
        }
    }
}
