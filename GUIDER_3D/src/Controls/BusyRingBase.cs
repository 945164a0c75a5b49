using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Base of the busy indicators: a canvas that fills the control, rebuilt by Init whenever the
    /// control's size changes, and a storyboard that runs while IsBusy is true.
    /// </summary>
    public abstract class BusyRingBase : UserControl
    {
        #region Fields
        protected readonly Canvas _canvas = new Canvas();
        protected Storyboard _animStoryboard;
        #endregion

        #region Properties
        /// <summary>
        /// While true the animation runs; setting it to false stops it.
        /// </summary>
        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        private static void OnIsBusyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var busyRing = d as BusyRingBase;
            if (busyRing == null) return;
            if ((bool)e.NewValue) busyRing.UpdateAnimation();
            else if (busyRing._animStoryboard != null) busyRing._animStoryboard.Stop();
        }

        /// <summary>
        /// Length of one animation cycle in seconds.
        /// </summary>
        public double Duration
        {
            get { return (double)GetValue(DurationProperty); }
            set { SetValue(DurationProperty, value); }
        }

        private static void OnDurationPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var busyRing = d as BusyRingBase;
            if (busyRing != null) busyRing.UpdateAnimation();
        }
        #endregion

        public BusyRingBase()
        {
            Content = _canvas;
            SizeChanged += (s, e) => Init(e.NewSize.Width, e.NewSize.Height);
        }

        #region Init
        /// <summary>
        /// Sizes the canvas, puts the shapes on it again and rebuilds the animation.
        /// </summary>
        protected void Init(double width, double height)
        {
            _canvas.Width = width;
            _canvas.Height = height;
            _canvas.Children.Clear();
            // Before the first layout pass the size is not known yet: the shapes come with the
            // first SizeChanged.
            if (double.IsNaN(width) || double.IsNaN(height)) return;
            CreateShapes(width, height);
            UpdateAnimation();
        }

        /// <summary>
        /// Puts the indicator's shapes on the (cleared) canvas.
        /// </summary>
        protected abstract void CreateShapes(double width, double height);

        /// <summary>
        /// Builds _animStoryboard for the shapes on the canvas and begins it when IsBusy is true.
        /// </summary>
        protected abstract void UpdateAnimation();
        #endregion

        #region Dependency property registration
        public static readonly DependencyProperty IsBusyProperty =
             DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyRingBase),
                 new UIPropertyMetadata(false, new PropertyChangedCallback(OnIsBusyPropertyChangedCallback)));

        public static readonly DependencyProperty DurationProperty =
             DependencyProperty.Register("Duration", typeof(double), typeof(BusyRingBase),
                 new UIPropertyMetadata(1d, new PropertyChangedCallback(OnDurationPropertyChangedCallback)));
        #endregion
    }
}
