/*
 * Draws a half-circle angle picker whose needle and label follow the Angle dependency property
 * (radians), and lets the user drag a red preview needle to pick a new angle that is passed to
 * Command. Each Angle change reads RegInst.VerticalAngleOffset to decide whether the angle counts
 * from horizontal (H0) or zenith (T0), and which half of the dial is live (_isReverse). A drag
 * runs MouseDown, MouseMove, MouseUp. The release executes Command and sets IsCompleted to false,
 * which blocks new drags until the bound source writes true again. That write hides the preview
 * and ends the drag state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Ink;
using System;
using Melvovex.Calc;

namespace ProjectSally.Controls
{
    /// <summary>
    /// HalfProtractor.xaml 的互動邏輯
    /// </summary>
    public partial class HalfProtractor : UserControl
    {
        /// <summary>
        /// Current angle in radians, default 0. Every change reruns OnAnglePropertyChangedCallback,
        /// which picks the face and rotates the needle.
        /// </summary>
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register( "Angle" ,
                                                                                               typeof(double) ,
                                                                                                typeof(HalfProtractor) ,
                                                                                                new PropertyMetadata(0.0 , OnAnglePropertyChangedCallback));

        /// <summary>
        /// Receives the released angle in radians from MainEllipse_MouseUp. With no command set, a
        /// release only clears IsCompleted.
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register( "Command" ,
                                                                                                typeof(ICommand) ,
                                                                                                 typeof(HalfProtractor));
        /// <summary>
        /// Gates input, since drags start only while this is true. It binds two-way by default, so
        /// MouseUp writing false reaches the bound source, and dragging resumes only after the
        /// source writes true again.
        /// </summary>
        public static readonly DependencyProperty IsCompletedProperty = DependencyProperty.Register("IsCompleted" ,
                                                                                                    typeof(bool) ,
                                                                                                    typeof(HalfProtractor) ,
                                                                                                    new FrameworkPropertyMetadata(
                                                                                                     true ,
                                                                                                     FrameworkPropertyMetadataOptions
                                                                                                      .BindsTwoWayByDefault ,
                                                                                                     OnIsCompletedPropertyChangedCallback));

        /// <summary>
        /// Set by MouseDown and cleared by MouseLeave, by MouseMove leaving the live half, or by
        /// IsCompleted turning true. MouseUp leaves it set, so the red preview stays visible while
        /// IsCompleted is false.
        /// </summary>
        private bool _isMouseDown;
        /// <summary>
        /// Which half of the dial is live. Only the Angle callback writes it, and every pointer
        /// handler reads it.
        /// </summary>
        private bool _isReverse;


        public HalfProtractor()
        {
            InitializeComponent();
        }

        public double Angle { get { return ( double ) GetValue(AngleProperty); } set { SetValue(AngleProperty , value); } }

        public ICommand Command { get { return ( ICommand ) GetValue(CommandProperty); } set { SetValue(CommandProperty , value); } }

        public bool IsCompleted { get { return ( bool ) GetValue(IsCompletedProperty); } set { SetValue(IsCompletedProperty , value); } }

        private static void OnAnglePropertyChangedCallback(DependencyObject d , DependencyPropertyChangedEventArgs e)
        {
            HalfProtractor indacator = d as HalfProtractor;
            if ( indacator != null )
            {
                double angle = ( double ) e.NewValue;
                // RegInst is fetched on each change, so a new VerticalAngleOffset takes effect at
                // the next Angle update.
                var regInst = ProjectManager.GetContainer<RegInst>();
                // With H0, angles above π are the reverse face: 4.0 rad is reverse and 1.0 is not.
                // T0 overrides this with the inclusive band π/2..3π/2, so π/2 is already reverse.
                indacator._isReverse = angle > Math.PI;
                if ( regInst.VerticalAngleOffset == VerticalOffset.T0 )
                    indacator._isReverse = angle >= Math.PI / 2 && angle <= Math.PI * 3 / 2;

                // The top label names the reference direction straight up for the current face: 90
                // or 270 with H0 (horizontal 0), 0 or 180 with T0 (zenith 0).
                if ( regInst.VerticalAngleOffset == VerticalOffset.H0 )
                    indacator.vaText.Text = indacator._isReverse ? "270" : "90";
                else
                    indacator.vaText.Text = indacator._isReverse ? "180" : "0";



                if ( !indacator._isReverse )
                {
                    if ( regInst.VerticalAngleOffset == VerticalOffset.T0 )
                    {
                        // Converts a zenith-based angle to the horizontal-based rotation the
                        // transforms use. For example, zenith π/4 gives 2π - π/4 + π/2 = 9π/4
                        // before AngUtil.Normalize.
                        angle = Math.PI * 2 - angle + Math.PI / 2;
                        angle = AngUtil.Normalize(angle);
                    }

                    indacator.lineRotate.Angle = AngUtil.RadToDeg(angle);
                    indacator.ellipseRotate.Angle = AngUtil.RadToDeg(angle);
                }
                else
                {
                    if ( regInst.VerticalAngleOffset == VerticalOffset.T0 )
                    {
                        angle = Math.PI * 2 - angle + Math.PI / 2;
                        angle = AngUtil.Normalize(angle);
                    }


                    // On the reverse face the rotation is forced negative, so the needle turns
                    // counter-clockwise into the other half. The line and the marker ellipse share
                    // the value so they stay aligned.
                    angle = -Math.Abs(AngUtil.Normalize(angle) + Math.PI * 2);
                    indacator.lineRotate.Angle = AngUtil.RadToDeg(angle);
                    indacator.ellipseRotate.Angle = AngUtil.RadToDeg(angle);
                }

                // While a drag is active the red preview and its text are left as they are;
                // otherwise any stale preview is cleared.
                if ( !indacator._isMouseDown )
                {
                    indacator.redLine.Visibility = Visibility.Hidden;
                    indacator.redEllipse.Visibility = Visibility.Hidden;
                    indacator.angleText.Text = string.Empty;
                }
            }
        }

        private static void OnIsCompletedPropertyChangedCallback(DependencyObject d , DependencyPropertyChangedEventArgs e)
        {
            HalfProtractor indacator = d as HalfProtractor;
            if ( indacator != null )
            {
                // Only a switch to true during a drag ends it. This is the step that clears the
                // preview MouseUp leaves showing and allows a new MouseDown.
                if ( indacator._isMouseDown && ( bool ) e.NewValue )
                {
                    indacator.redLine.Visibility = Visibility.Hidden;
                    indacator.redEllipse.Visibility = Visibility.Hidden;
                    indacator.angleText.Text = string.Empty;
                    indacator._isMouseDown = false;
                }
            }
        }

        private void MainEllipse_MouseDown(object sender , MouseButtonEventArgs e)
        {
            // Ignored while IsCompleted is false, that is, while the previous release is still
            // pending.
            if ( IsCompleted )
            {
                _isMouseDown = true;
                var src = (Path)sender;
                var point = e.GetPosition(src);

                // Pointer bearing is taken about the canvas point (Width/2 - 20, Height/2), which
                // is (100,100) for the 240x200 path, the same centre every RotateTransform uses.
                // The current Angle (radians, as in the callback) is subtracted, and the outer
                // minus makes the result positive clockwise from straight up, as RotateTransform
                // is.
                double angle = -( Math.Atan2((src.Width / 2) - 20 -  point.X , (src.Height / 2) - point.Y) - this.Angle );
                // newAngle feeds only the text readout. On the reverse face it is mirrored as 2π
                // minus angle, then given the same zenith conversion as the Angle callback. The
                // red transforms take the unmirrored angle.
                var newAngle = _isReverse?Math.PI*2-angle:angle;

                var regInst = ProjectManager.GetContainer<RegInst>();

                if ( regInst.VerticalAngleOffset == VerticalOffset.T0 )
                {
                    newAngle = Math.PI * 2 - newAngle + Math.PI / 2;
                    newAngle = AngUtil.Normalize(newAngle);
                }

                angleText.Text = AngUtil.RadToDmsHyphen(AngUtil.Normalize(newAngle)  );


                redLine.Visibility  = Visibility.Visible;
                redEllipse.Visibility  = Visibility.Visible;
                ellipseRotateTo.Angle = AngUtil.RadToDeg(angle);
                lineRotateTo.Angle = AngUtil.RadToDeg(angle);
            }
        }

        private void MainEllipse_MouseUp(object sender , MouseButtonEventArgs e)
        {
            if ( _isMouseDown && IsCompleted  )
            {
                var src = (Path)sender;
                var point = e.GetPosition(src);
                // A pointer straight above the centre gives Atan2 of 0, so angle equals the
                // current Angle; a pointer directly to the right adds π/2.
                double angle = -( Math.Atan2((src.Width / 2) -  20 - point.X , (src.Height / 2) - point.Y) - this.Angle );
                var newAngle = _isReverse ? Math.PI * 2 - angle : angle;

                var regInst = ProjectManager.GetContainer<RegInst>();

                if ( regInst.VerticalAngleOffset == VerticalOffset.T0 )
                {
                    newAngle = Math.PI * 2 - newAngle + Math.PI / 2;
                    newAngle = AngUtil.Normalize(newAngle );
                }
                angleText.Text = AngUtil.RadToDmsHyphen(AngUtil.Normalize(newAngle) );
                // The value sent to Command is not zenith-converted. It is clamped to at most 2.82
                // on the normal face and at least 4.0 on the reverse face.
                var retAngle = _isReverse ? AngUtil.Normalize(Math.PI * 2 - angle) : angle;
                if ( _isReverse == false && retAngle > 2.82 )
                    retAngle = 2.82;
                if ( _isReverse && retAngle < 4.0 )
                    retAngle = 4.0;
                if ( Command != null && Command.CanExecute(retAngle) )
                {
                    Command.Execute(retAngle);
                }
                // Written after Execute, so the command still sees IsCompleted as true.
                // _isMouseDown stays set until the source writes true again.
                IsCompleted = false;
            }
        }

        private void MainEllipse_MouseLeave(object sender , MouseEventArgs e)
        {
            // Cancels an active drag. MouseMove calls this with null arguments, which does no harm
            // because neither is read.
            if ( _isMouseDown && IsCompleted )
            {
                _isMouseDown = false;

                redLine.Visibility = Visibility.Hidden;
                redEllipse.Visibility = Visibility.Hidden;
                angleText.Text = string.Empty;
            }
        }

        private void MainEllipse_MouseMove(object sender , MouseEventArgs e)
        {
            if ( _isMouseDown && IsCompleted  )
            {
                var src = (Path)sender;
                var point = e.GetPosition(src);
                double angle = -( Math.Atan2((src.Width / 2) - 20 -  point.X , (src.Height / 2) - point.Y) - this.Angle );
                var newAngle = _isReverse ? Math.PI * 2 - angle : angle;
                var regInst = ProjectManager.GetContainer<RegInst>();

                if ( regInst.VerticalAngleOffset == VerticalOffset.T0 )
                {
                    newAngle = Math.PI * 2 - newAngle + Math.PI / 2;
                    newAngle = AngUtil.Normalize(newAngle );
                }
                angleText.Text = AngUtil.RadToDmsHyphen(  AngUtil.Normalize(newAngle) );
                {
                    ellipseRotateTo.Angle = AngUtil.RadToDeg(angle);
                    lineRotateTo.Angle = AngUtil.RadToDeg(angle);
                    // Same mirroring as MouseUp but without clamping. Leaving 0..π on the normal
                    // face or π..2π on the reverse face ends the drag through
                    // MainEllipse_MouseLeave, after which MouseUp does nothing.
                    var retAngle = _isReverse ? AngUtil.Normalize(Math.PI * 2 - angle) : angle;
                    if ( _isReverse == false && ( retAngle < 0 || retAngle > Math.PI ))
                        MainEllipse_MouseLeave(null , null);
                    if ( _isReverse && ( retAngle < Math.PI || retAngle > Math.PI * 2 ) )
                        MainEllipse_MouseLeave(null , null);
                }

            
            }
        }

        private void UserControl_SizeChanged(object sender , SizeChangedEventArgs e)
        {
            // Keeps the viewbox the same size as the control so the drawing scales with it.
            viewbox.Width = e.NewSize.Width;
            viewbox.Height = e.NewSize.Height;
        }
    }
}
