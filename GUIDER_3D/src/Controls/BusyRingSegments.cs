/*
 * Animates a ring of shapes as a busy indicator: each Shape child on the canvas steps through a
 * shared table of fading opacity levels, and every child is offset by its position so the
 * brightest level appears to travel around the ring. Changing Count calls Init again with the
 * canvas's current width and height. UpdateAnimation then stops any running storyboard and builds
 * a new one that repeats forever. The new storyboard starts only while IsBusy is true.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace ProjectSally.Controls
{
    public abstract class BusyRingSegments : BusyRingBase
    {
        #region Properties
        public int Count
        {
            get { return (int)GetValue(CountProperty); }
            set { SetValue(CountProperty, value); }
        }

        /// <summary>
        /// Runs for every change of Count and hands off to the instance, so the base Init is called
        /// again at the same canvas size.
        /// </summary>
        private static void OnCountPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var busyBar = d as BusyRingSegments;
            if (busyBar != null) busyBar.InternalUpdateCount();
        }
        #endregion

        #region Internal update
        protected void InternalUpdateCount()
        {
            Init(_canvas.Width, _canvas.Height);
        }
        #endregion

        #region Animation
        protected override void UpdateAnimation()
        {
            // The running storyboard is stopped before the field is replaced; otherwise it would
            // keep driving the shapes' opacity.
            if (IsBusy && _animStoryboard != null) _animStoryboard.Stop();

            // Opacity table: with l = 1/(Count - 0.5) and Count = 16, f[0] = 1 and f[15] = 1 -
            // 15/15.5 ≈ 0.03, so no level reaches zero. Raising to the power 1 leaves the value
            // unchanged. A Count of zero leaves f empty, and the modulo below would then throw
            // once any Shape child exists.
            double[] f = new double[Count];
            double l = 1d / (f.Length - 0.5);
            for (int i = 0; i < f.Length; i++)
            {
                f[i] = 1d - Math.Pow(l * i, 1d);
            }

            // Create Animation
            int index = 0;
            _animStoryboard = new Storyboard();
            foreach (object child in _canvas.Children)
            {
                if (!(child is Shape)) continue;
                var ele = (Shape)child;
                ele.Opacity = f[index % f.Length];
                var animation = new DoubleAnimationUsingKeyFrames { Duration = new Duration(TimeSpan.FromSeconds(Duration)) };
                // Shape index gets f[(j + Count - index) % Count] at time j/Count. With Count =
                // 16, shape 0 holds f[0] at step 0, and shape 1 reaches f[0] at step 1, so full
                // opacity moves one shape per step.
                for (int j = 0; j < f.Length; j++)
                {
                    animation.KeyFrames.Add(new DiscreteDoubleKeyFrame(
                        f[(j + (Count - index)) % f.Length],
                        KeyTime.FromPercent(j == 0 ? 0 : j / (double)f.Length)));
                }
                Storyboard.SetTarget(animation, ele);
                Storyboard.SetTargetProperty(animation, new PropertyPath("Opacity"));
                _animStoryboard.Children.Add(animation);
                index++;
            }
            _animStoryboard.AutoReverse = false;
            _animStoryboard.RepeatBehavior = RepeatBehavior.Forever;

            // Begin if needed
            if (IsBusy) _animStoryboard.Begin();
        }
        #endregion

        #region Dependency property registration
        public static readonly DependencyProperty CountProperty =
             DependencyProperty.Register("Count", typeof(int), typeof(BusyRingSegments),
                 new UIPropertyMetadata(16, new PropertyChangedCallback(OnCountPropertyChangedCallback)));
        #endregion
    }
}
