/*
 * Turns mouse and touch input on a transparent canvas into tap, swipe and pinch commands bound
 * through dependency properties. A press records its start point through Down. Moves mark the
 * press as moved once the pointer strays more than 20 units. Release runs Up, which picks swipe or
 * tap and then clears the press state. Touch pinches arrive as manipulation deltas that add up in
 * _zoomIncrement, the mouse wheel maps straight to the same pinch command, and a 250 ms timer
 * started after each fired command keeps further swipes and pinches from firing while it runs.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Point = System.Windows.Point;
using Melvovex.Calc;

namespace ProjectSally.Controls
{
    public class GestureCanvas : Canvas
    {
        #region DependencyProperty

        //　Command
        public static readonly System.Windows.DependencyProperty TapCommandProperty =
            System.Windows.DependencyProperty.Register
            (
                nameof(TapCommand), 
                typeof(ICommand), 
                typeof(GestureCanvas), 
                new System.Windows.PropertyMetadata(null)
            );

        //　Command
        public static readonly System.Windows.DependencyProperty SwipeCommandProperty =
            System.Windows.DependencyProperty.Register
            (
                nameof(SwipeCommand), 
                typeof(ICommand), 
                typeof(GestureCanvas), 
                new System.Windows.PropertyMetadata(null)
            );

        //　Command
        public static readonly System.Windows.DependencyProperty PinchCommandProperty =
            System.Windows.DependencyProperty.Register
            (
                nameof(PinchCommand), 
                typeof(ICommand), 
                typeof(GestureCanvas), 
                new System.Windows.PropertyMetadata(null)
            );

        #endregion

        /// <summary>
        /// Set by Move once the pointer has travelled more than 20 units from _downPoint; Up uses
        /// it to choose swipe over tap.
        /// </summary>
        private bool _isMoved;

        /// <summary>
        /// True between Down and Up; Move ignores input outside this window.
        /// </summary>
        private bool _inDrag;

        /// <summary>
        /// Set once a pinch fires; it blocks further pinch deltas and makes Up skip tap and swipe,
        /// and only Up clears it.
        /// </summary>
        private bool _inManipulation;

        /// <summary>
        /// Guards OnMouseWheel against re-entry while PinchCommand runs.
        /// </summary>
        private bool _isWheeling;

        /// <summary>
        /// How far _zoomIncrement may drift from 1 before a pinch fires: above 1.7 or below 0.3.
        /// </summary>
        private double _zoomThreashold = 0.7;

        /// <summary>
        /// Running pinch total that starts at 1; each delta adds 1 minus its scale factor, and it
        /// returns to 1 only when a pinch fires.
        /// </summary>
        private double _zoomIncrement = 1;

        /// <summary>
        /// Press position in canvas coordinates, null outside a press; Up takes the swipe vector
        /// from it.
        /// </summary>
        private Xyz _downPoint;

        /// <summary>
        /// Enabled for 250 ms after a tap, swipe or pinch fires, and no swipe or pinch fires while
        /// it runs; its Tick only stops it.
        /// </summary>
        private DispatcherTimer _gestureDisableTimer = new DispatcherTimer(DispatcherPriority.Background);

        /// <summary>
        /// Executed on a release without significant movement, with the release point as parameter;
        /// CanExecute is asked first with the same point.
        /// </summary>
        public ICommand TapCommand
        {
            get => GetValue(TapCommandProperty) as ICommand;
            set => SetValue(TapCommandProperty, value);
        }

        /// <summary>
        /// Executed on a moved release with the vector from press to release, e.g. press (100,50)
        /// and release (40,60) give (-60,10,0).
        /// </summary>
        public ICommand SwipeCommand
        {
            get => GetValue(SwipeCommandProperty) as ICommand;
            set => SetValue(SwipeCommandProperty, value);
        }

        /// <summary>
        /// Executed with 1 for a spread or forward wheel turn and -1 for a pinch-in or backward
        /// turn.
        /// </summary>
        public ICommand PinchCommand
        {
            get => GetValue(PinchCommandProperty) as ICommand;
            set => SetValue(PinchCommandProperty, value);
        }

        public GestureCanvas()
        {
            // A transparent brush, unlike a null background, makes empty areas of the canvas
            // hit-testable so they receive input.
            Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));

            // Needed for ManipulationStarting and ManipulationDelta to be raised for touch.
            IsManipulationEnabled = true;

            MouseDown += OnMouseDown;
            MouseMove += OnMouseMove;
            MouseUp += OnMouseUp;
            MouseWheel += OnMouseWheel;
            TouchDown += OnTouchDown;
            TouchMove += OnTouchMove;
            TouchUp += OnTouchUp;
            ManipulationStarting += OnManipulationStarting;
            ManipulationDelta += OnManipulationDelta;

            _gestureDisableTimer.Interval = TimeSpan.FromMilliseconds(250);
            _gestureDisableTimer.Tick += (s, e) =>
            {
                _gestureDisableTimer.Stop();
            };
        }

        ~GestureCanvas()
        {
            MouseDown -= OnMouseDown;
            MouseMove -= OnMouseMove;
            MouseUp -= OnMouseUp;
            TouchDown -= OnTouchDown;
            TouchMove -= OnTouchMove;
            TouchUp -= OnTouchUp;
            ManipulationStarting -= OnManipulationStarting;
            ManipulationDelta -= OnManipulationDelta;
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(this);

            Down(new Xyz(p.X, p.Y, 0));

            // Capture keeps move and release events arriving here after the pointer leaves the
            // canvas; the move and up handlers act only while this element holds capture.
            CaptureMouse();
        }

        private void OnTouchDown(object sender, TouchEventArgs e)
        {
            var p = e.GetTouchPoint(this).Position;

            Down(new Xyz(p.X, p.Y, 0));

            CaptureTouch(e.TouchDevice);
        }

        private void Down(Xyz point)
        {
            _downPoint = point;
            _inDrag = true;
            _isMoved = false;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.MouseDevice.Captured == this)
            {
                Point p = e.GetPosition(this);

                Move(new Xyz(p.X, p.Y, 0));
            }
        }

        private void OnTouchMove(object sender, TouchEventArgs e)
        {
            if (e.TouchDevice.Captured == this)
            {
                var p = e.GetTouchPoint(this).Position;

                Move(new Xyz(p.X, p.Y, 0));
            }
        }

        private void Move(Xyz point)
        {
            if (_inDrag)
            {
                if (!_isMoved)
                {
                    // Euclidean distance from the press, e.g. press (0,0) and move (12,16) give
                    // 20, still a tap, while (15,20) gives 25 and marks a move; once set, the flag
                    // stays until Up.
                    var distance = Math.Sqrt(Math.Pow(_downPoint.X - point.X, 2) + Math.Pow(_downPoint.Y - point.Y, 2));
                    if (distance > 20) _isMoved = true;
                }
            }
        }

        private void OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.MouseDevice.Captured == this)
            {
                Point p = e.GetPosition(this);
                Up(new Xyz(p.X, p.Y, 0));
            }

            // Capture is released whether or not Up ran.
            ReleaseMouseCapture();
        }

        private void OnTouchUp(object sender, TouchEventArgs e)
        {
            if (e.TouchDevice.Captured == this)
            {
                var p = e.GetTouchPoint(this).Position;
                Up(new Xyz(p.X, p.Y, 0));
            }

            ReleaseTouchCapture(e.TouchDevice);
        }

        private void Up(Xyz point)
        {
            // A release does nothing here if no press was recorded or a pinch already fired during
            // this touch.
            if (_downPoint != null && !_inManipulation && _inDrag)
            {
                // The else branch runs when the pointer stayed within 20 units, and also when it
                // moved while the timer is running.
                if (_isMoved && !_gestureDisableTimer.IsEnabled)
                {
                    var distanceX = point.X - _downPoint.X;
                    var distanceY = point.Y - _downPoint.Y;

                    Xyz vector = new Xyz(distanceX, distanceY, 0);

                    if (SwipeCommand != null && SwipeCommand.CanExecute(vector))
                    {
                        SwipeCommand.Execute(vector);
                        // The timer starts only when the command actually executes.
                        _gestureDisableTimer.Start();
                    }
                }
                else
                {
                    if (TapCommand != null && TapCommand.CanExecute(point))
                    {
                        TapCommand.Execute(point);
                        _gestureDisableTimer.Start();
                    }
                }
            }

            // Clearing state whether or not a command ran makes each press start fresh.
            _inDrag = false;
            _isMoved = false;
            _inManipulation = false;
            _downPoint = null;
        }

        private void OnManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            // Manipulation positions and deltas are then reported relative to this canvas.
            e.ManipulationContainer = this;
        }

        private void OnManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            if (_inManipulation) return;

            ManipulationDelta m = e.DeltaManipulation;
            // Per-axis scale factor of this delta, 1 meaning no change.
            System.Windows.Vector v = m.Scale;

            // Both axes must have changed; a delta that scales only one axis is ignored.
            if (v.X != 1 && v.Y != 1 && !_gestureDisableTimer.IsEnabled)
            {
                // For a uniform factor (s,s), Length / sqrt(2) equals s, so pinching in raises the
                // total and spreading lowers it: deltas of 0.8 add 0.2 each and the fourth reaches
                // 1.8, firing -1; deltas of 1.25 subtract 0.25 each and the third reaches 0.25,
                // firing 1.
                _zoomIncrement += 1 - e.DeltaManipulation.Scale.Length / Math.Sqrt(2);
                if (_zoomIncrement > 1 + _zoomThreashold)
                {
                    _zoomIncrement = 1;
                    if (PinchCommand != null && PinchCommand.CanExecute(-1))
                    {
                        PinchCommand.Execute(-1);
                        _gestureDisableTimer.Start();
                    }

                    // Set even when the command is null or refuses, so later deltas are ignored
                    // until Up clears it.
                    _inManipulation = true;
                }
                else if (_zoomIncrement < 1 - _zoomThreashold)
                {
                    _zoomIncrement = 1;
                    if (PinchCommand != null && PinchCommand.CanExecute(1))
                    {
                        PinchCommand.Execute(1);
                        _gestureDisableTimer.Start();
                    }

                    _inManipulation = true;
                }
            }
        }

        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!_isWheeling)
            {
                _isWheeling = true;

                // Positive Delta maps to 1, and zero or negative to -1; the wheel neither checks
                // nor starts the timer.
                if (PinchCommand != null && PinchCommand.CanExecute(e.Delta > 0 ? 1 : -1))
                    PinchCommand.Execute(e.Delta > 0 ? 1 : -1);

                _isWheeling = false;
            }
        }
    }
}
