/*
 * Draws a plan view of a surveying stakeout setup on two canvases and keeps them in sync with four
 * bindable points. Canvas0 holds the overview: an instrument marker, a backsight marker and a
 * stakeout marker placed relative to the instrument, with lines from the instrument to the other
 * two, and an optional current-position marker. Canvas1 is a close-up that puts one reference
 * point at its centre and plots the other by their offset, switching label scale by distance.
 * Changing any of the three fixed points rebuilds the overview and then updates the position.
 * Changing only Position updates just the position marker and the close-up. All markers are found
 * by name or created on demand. Moves and zooms act on their Canvas wrappers, and the connecting
 * lines are recomputed after every refit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Melvovex.Calc;

namespace ProjectSally.Controls
{
    /// <summary>
    /// StakeoutControl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class StakeoutControl : UserControl
    {
        /// <summary>
        /// The three fixed points share one callback that clears and rebuilds the whole overview.
        /// Each defaults to null, and nothing is drawn until all three are set.
        /// </summary>
        public static DependencyProperty InstrumentProperty = DependencyProperty.Register("Instrument", typeof( Xyz ), typeof( StakeoutControl ), new PropertyMetadata( null, new PropertyChangedCallback( OnPointPropertyChangedCallback ) ) );
        public static DependencyProperty BacksightProperty = DependencyProperty.Register("Backsight", typeof( Xyz ), typeof( StakeoutControl ), new PropertyMetadata( null, new PropertyChangedCallback( OnPointPropertyChangedCallback ) ) );
        public static DependencyProperty StakeoutProperty = DependencyProperty.Register("Stakeout", typeof( Xyz ), typeof(StakeoutControl), new PropertyMetadata(null, new PropertyChangedCallback( OnPointPropertyChangedCallback ) ) );
        /// <summary>
        /// Position has its own callback, so a moving position refits and redraws without clearing
        /// and rebuilding the fixed markers.
        /// </summary>
        public static DependencyProperty PositionProperty = DependencyProperty.Register("Position", typeof( Xyz ), typeof( StakeoutControl ), new PropertyMetadata( null, new PropertyChangedCallback( OnPositionPropertyChangedCallback ) ) );

        public Xyz Instrument
        {
            get { return (Xyz)GetValue(InstrumentProperty); }
            set { SetValue(InstrumentProperty, value); }
        }

        public Xyz Backsight
        {
            get { return (Xyz)GetValue(BacksightProperty); }
            set { SetValue(BacksightProperty, value); }
        }

        public Xyz Stakeout
        {
            get { return (Xyz)GetValue(StakeoutProperty); }
            set { SetValue(StakeoutProperty, value); }
        }

        public Xyz Position
        {
            get { return (Xyz)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        /// <summary>
        /// Runs from the dependency property system on the owning instance. The cast guard just
        /// skips a DependencyObject that is not this control.
        /// </summary>
        private static void OnPointPropertyChangedCallback ( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            StakeoutControl control = d as StakeoutControl;
            if (null != control)
            {
                control.InternalUpdatePoint();
            }
        }

        private static void OnPositionPropertyChangedCallback ( DependencyObject d, DependencyPropertyChangedEventArgs e )
        {
            StakeoutControl control = d as StakeoutControl;
            if (null != control)
            {
                control.InternalUpdatePosition();
            }
        }

        /// <summary>
        /// Raised after the close-up reference is swapped, once the redraw for the new mode has
        /// run.
        /// </summary>
        public event EventHandler Switched;

        /// <summary>
        /// Each zoom step scales distances from the canvas centre by 10%. ZoomExtent first zooms in
        /// from 0 to MAX_ZOOM, which is 100 steps, or about 1.1^100 ≈ 13780 times. It then zooms
        /// out, stopping at MIN_ZOOM at the latest.
        /// </summary>
        private const int MAX_ZOOM = 100;
        private const int MIN_ZOOM = -100;
        /// <summary>
        /// Set to false when an update is attempted while the control has zero size.
        /// UserControl_SizeChanged uses this to redo the skipped drawing once a real size exists.
        /// </summary>
        private bool _isInitialize = true;
        /// <summary>
        /// Net count of Zoom calls, +1 in and −1 out. ZoomExtent loops until it equals MAX_ZOOM, so
        /// it must be at or below 100 on entry; both callers reset it to 0 first.
        /// </summary>
        private int _zoomlevel = 0;
        /// <summary>
        /// True: the close-up keeps the stakeout at its centre and plots the position around it.
        /// False: the position is centred and the stakeout moves.
        /// </summary>
        private bool _isMode0 = true;
        private enum ZoomMode
        {
            In = 0,
            Out
        }

        public StakeoutControl()
        {
            InitializeComponent();
        }

        private void InternalUpdatePoint()
        {
            // Before layout, ActualWidth and ActualHeight are 0 and every canvas coordinate would
            // collapse. The update is deferred to SizeChanged instead.
            if( this.ActualWidth == 0.0d || this.ActualHeight == 0.0d )
            {
                _isInitialize = false;
            }
            else
            {
                // Clearing removes every marker and line. The Get*Visual finders below then
                // re-create them, so each rebuild starts from unscaled coordinates with the zoom
                // counter at 0.
                Canvas0.Children.Clear();
                _zoomlevel = 0;
                
                if( null != Instrument && null != Backsight && null != Stakeout )
                {
                    UIElement instrumentVisual = GetInstrumentVisual();
                    // Markers are 10 px square, so subtracting 5 centres the instrument marker on
                    // the canvas midpoint.
                    Canvas.SetLeft(instrumentVisual, Canvas0.ActualWidth / 2 - 5);
                    Canvas.SetTop(instrumentVisual, Canvas0.ActualHeight / 2 - 5);

                    // The invisible dummy sits at a world offset of +10 in X and Y from the
                    // instrument. Move and Zoom shift it exactly like the real markers, so
                    // InternalUpdatePosition can later recover the current world-to-screen scale
                    // and offset from the instrument–dummy pair.
                    UIElement dummyVisual = GetDummyVisual();
                    double diffY;
                    double diffX;
                    // For finite coordinates both comparisons are true, giving diffY = +10 and
                    // diffX = −10. Divided by 20, this places the dummy 0.5 px right of and 0.5 px
                    // above the instrument.
                    if ( Instrument.Y + 10 > Instrument.Y )
                        diffY = Math.Abs(Instrument.Y + 10 - Instrument.Y);
                    else
                        diffY = -Math.Abs(Instrument.Y - (Instrument.Y + 10));
                    if ( Instrument.X + 10 > Instrument.X )
                        diffX = -Math.Abs(Instrument.X + 10 - Instrument.X);
                    else
                        diffX = Math.Abs(Instrument.X - (Instrument.X + 10));
                    Canvas.SetLeft(dummyVisual, diffY / 20 + Canvas0.ActualWidth / 2 - 5);
                    Canvas.SetTop(dummyVisual, diffX / 20 + Canvas0.ActualHeight / 2 - 5);

                    UIElement backsightVisual = GetBacksightVisual();
                    // World Y maps to canvas left and world X maps to canvas top with its sign
                    // flipped, both at 1/20 px per unit. For example, a backsight at +40 X and +20
                    // Y from the instrument lands 1 px right and 2 px up from the centre marker.
                    if ( Backsight.Y > Instrument.Y )
                        diffY = Math.Abs(Backsight.Y - Instrument.Y);
                    else
                        diffY = -Math.Abs(Instrument.Y - Backsight.Y);
                    if ( Backsight.X > Instrument.X )
                        diffX = -Math.Abs(Backsight.X - Instrument.X);
                    else
                        diffX = Math.Abs(Instrument.X - Backsight.X);
                    Canvas.SetLeft(backsightVisual, diffY / 20 + Canvas0.ActualWidth / 2 - 5);
                    Canvas.SetTop(backsightVisual, diffX / 20 + Canvas0.ActualHeight / 2 - 5);

                    UIElement stakeoutVisual = GetStakeoutVisual();                    
                    if (Stakeout.Y > Instrument.Y)
                        diffY = Math.Abs(Stakeout.Y - Instrument.Y);
                    else
                        diffY = -Math.Abs(Instrument.Y - Stakeout.Y);
                    if (Stakeout.X > Instrument.X)
                        diffX = -Math.Abs(Stakeout.X - Instrument.X);
                    else
                        diffX = Math.Abs(Instrument.X - Stakeout.X);
                    Canvas.SetLeft(stakeoutVisual, diffY / 20 + Canvas0.ActualWidth / 2 - 5);
                    Canvas.SetTop(stakeoutVisual, diffX / 20 + Canvas0.ActualHeight / 2 - 5);
                    
                    // ZoomExtent scales and centres every Canvas-wrapped marker so they fill
                    // Canvas0. The lines are Line elements and are not touched, so they are
                    // recomputed below.
                    ZoomExtent();

                   // Line ends are set from the refitted top-left corners plus 5, which is the
                   // marker centre. This only gives the right picture when it runs after
                   // ZoomExtent.
                   backsightVisual = GetBacksightVisual();
                    System.Windows.Shapes.Line backsightLnieVisual = GetBacksightLineVisual() as System.Windows.Shapes.Line;
                    backsightLnieVisual.X1 = Canvas.GetLeft(instrumentVisual) + 5;
                    backsightLnieVisual.Y1 = Canvas.GetTop(instrumentVisual) + 5;
                    backsightLnieVisual.X2 = Canvas.GetLeft(backsightVisual) + 5;
                    backsightLnieVisual.Y2 = Canvas.GetTop(backsightVisual) + 5;
                    
                    stakeoutVisual = GetStakeoutVisual();
                    System.Windows.Shapes.Line stakeoutLnieVisual = GetStakeoutLineVisual() as System.Windows.Shapes.Line;
                    stakeoutLnieVisual.X1 = Canvas.GetLeft(instrumentVisual) + 5;
                    stakeoutLnieVisual.Y1 = Canvas.GetTop(instrumentVisual) + 5;
                    stakeoutLnieVisual.X2 = Canvas.GetLeft(stakeoutVisual) + 5;
                    stakeoutLnieVisual.Y2 = Canvas.GetTop(stakeoutVisual) + 5;

                    // The position marker and the close-up depend on the markers just placed, so
                    // they are refreshed last.
                    InternalUpdatePosition();
                }
            }
        }

        private void InternalUpdatePosition()
        {
            // Any exception here is caught and discarded, leaving the canvases as they were drawn
            // up to that point. One case is Position being set while Instrument is still null.
            try
            {
                if( this.ActualWidth == 0.0d || this.ActualHeight == 0.0d )
                {
                    _isInitialize = false;
                }
                else
                {
                    if( null != Position )
                    {
                        UIElement instrumentVisual = GetInstrumentVisual();
                        UIElement dummyVisual = GetDummyVisual();
                        UIElement positionVisual = GetPositionVisual();

                        // Fits top = a2·X + b2 through the instrument (world Ix) and the dummy
                        // (world Ix+10). Before any zoom, topDummy = topInstrument − 0.5, so a2 =
                        // 0.5 / −10 = −0.05, matching the −1/20 used in InternalUpdatePoint. After
                        // zooming the slope scales with the markers. Left is fitted from Y the
                        // same way.
                        double a2 = (Canvas.GetTop(instrumentVisual) - Canvas.GetTop(dummyVisual)) / (Instrument.X - (Instrument.X + 10));
                        double b2 = Canvas.GetTop(instrumentVisual) - a2 * Instrument.X;

                        double a1 = (Canvas.GetLeft(instrumentVisual) - Canvas.GetLeft(dummyVisual)) / (Instrument.Y - (Instrument.Y + 10));
                        double b1 = Canvas.GetLeft(instrumentVisual) - a1 * Instrument.Y;

                        Canvas.SetLeft(positionVisual, a1 * Position.Y + ( b1 ));
                        Canvas.SetTop(positionVisual, a2 * Position.X + (b2));

                        // Resetting the counter lets ZoomExtent zoom in 100 steps from the current
                        // layout and then out until everything fits again. The fit now includes
                        // the position marker.
                        _zoomlevel = 0;
                        ZoomExtent();

                        // Refitting moved the marker canvases but not the lines, so both lines are
                        // re-anchored to the new marker centres.
                        instrumentVisual = GetInstrumentVisual();
                        UIElement backsightVisual = GetBacksightVisual();
                        System.Windows.Shapes.Line backsightLnieVisual = GetBacksightLineVisual() as System.Windows.Shapes.Line;
                        backsightLnieVisual.X1 = Canvas.GetLeft(instrumentVisual) + 5;
                        backsightLnieVisual.Y1 = Canvas.GetTop(instrumentVisual) + 5;
                        backsightLnieVisual.X2 = Canvas.GetLeft(backsightVisual) + 5;
                        backsightLnieVisual.Y2 = Canvas.GetTop(backsightVisual) + 5;

                        UIElement stakeoutVisual = GetStakeoutVisual();
                        System.Windows.Shapes.Line stakeoutLnieVisual = GetStakeoutLineVisual() as System.Windows.Shapes.Line;
                        stakeoutLnieVisual.X1 = Canvas.GetLeft(instrumentVisual) + 5;
                        stakeoutLnieVisual.Y1 = Canvas.GetTop(instrumentVisual) + 5;
                        stakeoutLnieVisual.X2 = Canvas.GetLeft(stakeoutVisual) + 5;
                        stakeoutLnieVisual.Y2 = Canvas.GetTop(stakeoutVisual) + 5;

                        UIElement stakeoutVisual2 = GetStakeoutVisual2();
                        UIElement positionVisual2 = GetPositionVisual2();

                        double py, px;
                        // The vector runs from the centred reference point to the plotted point,
                        // so its sign decides which way the plotted marker sits from the centre.
                        if ( _isMode0 )
                        {
                            //vector of Position to Stakeout
                            px = Position.X - Stakeout.X;
                            py = Position.Y - Stakeout.Y;
                        }
                        else
                        {
                            //vector of Stakeout to Position
                            px = Stakeout.X - Position.X;
                            py = Stakeout.Y - Position.Y;
                        }

                        // Planar distance from X and Y only. The Z of each point is not used.
                        double distance = Math.Sqrt(py * py + px * px);

                        int mode = 0;
                        // Picks the label set and scale band. Exactly 0.3 falls in the 10 cm band
                        // and exactly 0.03 in the 1 cm band; anything above 0.3 keeps mode 0.
                        if ( distance <= 0.3 && distance > 0.03 )
                        {
                            Text1.Text = "10cm";
                            Text2.Text = "20cm";
                            Text3.Text = "30cm";
                            mode = 1;
                        }
                        else if ( distance <= 0.03 )
                        {
                            Text1.Text = "1cm";
                            Text2.Text = "2cm";
                            Text3.Text = "3cm";
                            mode = 2;
                        }
                        else
                        {
                            Text1.Text = "1m  ";
                            Text2.Text = "2m  ";
                            Text3.Text = "3m  ";
                        }

                        if ( mode == 0 )
                        {
                            // In mode 0 one unit is a sixth of the canvas, so 3 units reach the
                            // edge from the centre. With width 300 and px = 1.5, left = 1.5·50 +
                            // 150 − 5 = 220. Modes 1 and 2 use 0.6 and 0.06, so px = 0.15 in mode
                            // 1 also gives 220.
                            px = px * ( Canvas1.ActualWidth / 6 ) + Canvas1.ActualWidth / 2 - 5;
                            py = py * ( Canvas1.ActualHeight / 6 ) + Canvas1.ActualHeight / 2 - 5;
                        }
                        else if ( mode == 1 )
                        {
                            px = px * ( Canvas1.ActualWidth / 0.6 ) + Canvas1.ActualWidth / 2 - 5;
                            py = py * ( Canvas1.ActualHeight / 0.6 ) + Canvas1.ActualHeight / 2 - 5;
                        }
                        else
                        {
                            px = px * ( Canvas1.ActualWidth / 0.06 ) + Canvas1.ActualWidth / 2 - 5;
                            py = py * ( Canvas1.ActualHeight / 0.06 ) + Canvas1.ActualHeight / 2 - 5;
                        }

                        // The reference marker is always re-centred, because the other branch or
                        // the no-position path may have removed it.
                        if ( _isMode0 )
                        {
                            Canvas.SetLeft(stakeoutVisual2, Canvas1.ActualWidth / 2 - 5);
                            Canvas.SetTop(stakeoutVisual2, Canvas1.ActualHeight / 2 - 5);

                            // Beyond 3 units the plotted point would fall past the canvas edge, so
                            // its marker is removed. The next call re-creates it through
                            // GetPositionVisual2 once it is back in range.
                            if ( distance > 3 )
                            {
                                Canvas1.Children.Remove(positionVisual2);
                            }
                            else
                            {
                                Canvas.SetLeft(positionVisual2, px);
                                Canvas.SetTop(positionVisual2, py);
                            }
                        }
                        else
                        {
                            if ( distance > 3 )
                            {
                                Canvas1.Children.Remove(stakeoutVisual2);
                            }
                            else
                            {
                                Canvas.SetLeft(stakeoutVisual2, px);
                                Canvas.SetTop(stakeoutVisual2, py);
                            }

                            Canvas.SetLeft(positionVisual2, Canvas1.ActualWidth / 2 - 5);
                            Canvas.SetTop(positionVisual2, Canvas1.ActualHeight / 2 - 5);
                        }
                    }
                    else
                    {
                        // With no position, its overview marker and both close-up markers are
                        // removed, so a stale point is not left on screen.
                        UIElement positionVisual = GetPositionVisual();
                        Canvas0.Children.Remove(positionVisual);

                        UIElement stakeoutVisual2 = GetStakeoutVisual2();
                        Canvas1.Children.Remove(stakeoutVisual2);

                        UIElement positionVisual2 = GetPositionVisual2();
                        Canvas1.Children.Remove(positionVisual2);

                        // Only the reference marker for the current mode is re-created, at the
                        // close-up centre.
                        if( _isMode0 )
                        {                            
                            stakeoutVisual2 = GetStakeoutVisual2();
                            Canvas.SetLeft(stakeoutVisual2, Canvas1.ActualWidth / 2 - 5);
                            Canvas.SetTop(stakeoutVisual2, Canvas1.ActualHeight / 2 - 5);
                        }
                        else
                        {                            
                            positionVisual2 = GetPositionVisual2();
                            Canvas.SetLeft(positionVisual2, Canvas1.ActualWidth / 2 - 5);
                            Canvas.SetTop(positionVisual2, Canvas1.ActualHeight / 2 - 5);
                        }
                    }
                }
            }
            catch( Exception ) 
            { 

            }
        }

        /// <summary>
        /// Each finder scans a canvas for a child whose exact runtime type and Name match. If none
        /// is found it creates a 10×10 Canvas wrapper holding the shape and appends it, so callers
        /// can always position the result. A new wrapper has no Left or Top set until the caller
        /// assigns one.
        /// </summary>
        private UIElement GetInstrumentVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if (((element as System.Windows.Controls.Canvas).Name == "Instrument")) return element;
                }
            }
            
            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Red, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Red };
            canvas.Children.Add(rect);
            canvas.Name = "Instrument";
            Canvas0.Children.Add(canvas);

            return canvas;
        }

        /// <summary>
        /// Transparent and excluded by name from the ZoomExtent bounds, so it never stretches the
        /// view. Move and Zoom still transform it so it keeps tracking the scale.
        /// </summary>
        private UIElement GetDummyVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if (((element as System.Windows.Controls.Canvas).Name == "Dummy")) return element;
                }
            }
            
            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Transparent, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Transparent };
            canvas.Children.Add(rect);
            canvas.Name = "Dummy";
            Canvas0.Children.Add(canvas);

            return canvas;
        }

        private UIElement GetBacksightVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if (((element as System.Windows.Controls.Canvas).Name == "Backsight")) return element;
                }
            }
            
            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Polygon polygon = new System.Windows.Shapes.Polygon() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Red, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Red, Points = new PointCollection() { new Point(0.0d, 0.0d), new Point(10.0d, 0.0d), new Point(5.0d, 10.0d) } };
            canvas.Children.Add(polygon);
            canvas.Name = "Backsight";
            Canvas0.Children.Add(canvas);

            return canvas;
        }

        /// <summary>
        /// Lines are inserted at index 0, which draws them beneath the markers. As Line rather than
        /// Canvas, they are skipped by Move, Zoom and the extent bounds.
        /// </summary>
        private UIElement GetBacksightLineVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Shapes.Line))
                {
                    if (((element as System.Windows.Shapes.Line).Name == "BacksightLine")) return element;
                }
            }

            System.Windows.Shapes.Line line = new System.Windows.Shapes.Line() { StrokeThickness = 0.5, Stroke = System.Windows.Media.Brushes.Black, Name = "BacksightLine" };
            Canvas0.Children.Insert(0, line);

            return line;
        }

        /// <summary>
        /// Same insert-at-bottom rule as the backsight line, for the instrument-to-stakeout line.
        /// </summary>
        private UIElement GetStakeoutLineVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Shapes.Line))
                {
                    if (((element as System.Windows.Shapes.Line).Name == "StakeoutLine")) return element;
                }
            }

            System.Windows.Shapes.Line line = new System.Windows.Shapes.Line() { StrokeThickness = 0.5, Stroke = System.Windows.Media.Brushes.Black, Name = "StakeoutLine" };
            Canvas0.Children.Insert(0, line);

            return line;
        }

        private UIElement GetStakeoutVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if (((element as System.Windows.Controls.Canvas).Name == "Stakeout")) return element;
                }
            }

            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Ellipse ellipse = new System.Windows.Shapes.Ellipse() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Red, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Red };
            canvas.Children.Add(ellipse);
            canvas.Name = "Stakeout";
            Canvas0.Children.Add(canvas);

            return canvas;
        }

        /// <summary>
        /// This finder and GetPositionVisual2 search Canvas1, the close-up, so their markers are
        /// separate from the overview markers with similar names.
        /// </summary>
        private UIElement GetStakeoutVisual2()
        {
            foreach( UIElement element in Canvas1.Children )
            {
                if ( element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if ( ( element as System.Windows.Controls.Canvas).Name == "Stakeout2" ) return element;
                }
            }

            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Ellipse ellipse = new System.Windows.Shapes.Ellipse() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Red, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Red };
            canvas.Children.Add(ellipse);
            canvas.Name = "Stakeout2";
            Canvas1.Children.Add(canvas);

            return canvas;
        }

        private UIElement GetPositionVisual()
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if (((element as System.Windows.Controls.Canvas).Name == "Position")) return element;
                }
            }
            
            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Ellipse ellipse = new System.Windows.Shapes.Ellipse() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Blue, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Blue };
            canvas.Children.Add(ellipse);
            canvas.Name = "Position";
            Canvas0.Children.Add(canvas);

            return canvas;
        }

        private UIElement GetPositionVisual2()
        {
            foreach( UIElement element in Canvas1.Children )
            {
                if (element.GetType() == typeof(System.Windows.Controls.Canvas))
                {
                    if (((element as System.Windows.Controls.Canvas).Name == "Position2")) return element;
                }
            }
            
            System.Windows.Controls.Canvas canvas = new System.Windows.Controls.Canvas() { Width = 10, Height = 10 };
            System.Windows.Shapes.Ellipse ellipse = new System.Windows.Shapes.Ellipse() { Width = 10, Height = 10, Stroke = System.Windows.Media.Brushes.Blue, StrokeThickness = 1, Fill = System.Windows.Media.Brushes.Blue };
            canvas.Children.Add(ellipse);
            canvas.Name = "Position2";
            Canvas1.Children.Add(canvas);

            return canvas;
        }

        /// <summary>
        /// Translates every Canvas child of Canvas0, including the dummy and hidden ones, so
        /// relative positions and the dummy calibration stay intact.
        /// </summary>
        private void Move( double l, double t )
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element as System.Windows.Controls.Canvas == null) continue;

                Canvas.SetLeft(element, Canvas.GetLeft(element) + l);
                Canvas.SetTop(element, Canvas.GetTop(element) + t);
            }
        }

        /// <summary>
        /// Moves each Canvas child's top-left corner away from (In) or toward (Out) the centre by
        /// scale times its horizontal and vertical offsets. For example, an element at (200,100)
        /// with centre (150,150) and scale 0.1 zooms in to (205,95). In with 0.1 is a ×1.1 step and
        /// Out with 0.1 a ×0.9 step, so one of each does not cancel exactly.
        /// </summary>
        private void Zoom( ZoomMode mode, Point center, double scale = 0 )
        {
            foreach( UIElement element in Canvas0.Children )
            {
                if (element as System.Windows.Controls.Canvas == null) continue;
                
                // 아크탄젠트
                double l0 = Canvas.GetLeft(element);
                double l1 = center.X;
                double t0 = Canvas.GetTop(element);
                double t1 = center.Y;
                double at = Math.Atan((l1 - l0) / (t1 - t0));

                // An element exactly at the centre gives 0/0. Setting the angle to 0 is harmless
                // because h is then 0 and nothing moves.
                if ( double.IsNaN(at) ) at = 0;

                // 라디안-각도 변환
                double degree = 90 - (at * 180 / Math.PI);

                // 피타고라스 정리
                double h = Math.Sqrt(Math.Pow(l1 - l0, 2) + Math.Pow(t1 - t0, 2));

                // scale is the parameter itself, so once it is defaulted on the first element the
                // same value applies to all later elements.
                if( scale == 0 )
                {
                    // 두 점 사이의 거리의 1/2만큼 b의 y값이 증가하는 직각삼각형의 밑변
                    // 기본은 확대에 0.5, 축소에 0.3 사용
                    scale = mode == ZoomMode.In ? 0.5 : 0.3;
                }
                
                // y값의 거리
                double y = Math.Abs(h * scale * Math.Cos(degree * Math.PI / 180));

                // x값의 거리
                double x = Math.Abs(h * scale * Math.Sin(degree * Math.PI / 180));

                // The trigonometry reduces to y = scale·|Δleft| and x = scale·|Δtop|. Only the
                // comparisons below pick the sign.
                double xx = 0;
                double yy = 0;
                
                // 축소
                if( mode == ZoomMode.Out )
                {
                    if( l0 > l1 ) xx = l0 - y;
                    else xx = l0 + y;

                    if( t0 > t1 ) yy = t0 - x;
                    else yy = t0 + x;
                }
                // 확대
                else
                {
                    if( l0 > l1 ) xx = l0 + y;
                    else xx = l0 - y;

                    if( t0 > t1 ) yy = t0 + x;
                    else yy = t0 - x;
                }

                Canvas.SetLeft(element, xx);
                Canvas.SetTop(element, yy);
            }

            // Counted once per call, not per element, so the counter measures steps and not the
            // number of markers moved.
            _zoomlevel += mode == ZoomMode.In ? 1 : -1;
        }

        /// <summary>
        /// Zooms in to MAX_ZOOM around the canvas centre, then repeats: measure the bounding box of
        /// the visible, non-dummy markers, move the box centre to the canvas centre, and zoom out
        /// 10% until the box fits or MIN_ZOOM is reached. A last zoom-out step then leaves a
        /// margin, unless already at MIN_ZOOM.
        /// </summary>
        private void ZoomExtent()
        {
            // 최대로 확대
            while( _zoomlevel != MAX_ZOOM )
                Zoom(ZoomMode.In, new Point(Canvas0.ActualWidth / 2, Canvas0.ActualHeight / 2), 0.1);

            while( true )
            {
                double minX = double.NaN;
                double maxX = double.NaN;
                double minY = double.NaN;
                double maxY = double.NaN;

                foreach( UIElement element in Canvas0.Children )
                {
                    // Only visible Canvas wrappers count. Lines and the dummy are ignored, so the
                    // view fits just the visible markers.
                    if( element.Visibility != Visibility.Visible ) continue;
                    if( element as System.Windows.Controls.Canvas == null ) continue;
                    if( ( element as System.Windows.Controls.Canvas ).Name == "Dummy" ) continue;

                    double l = Canvas.GetLeft(element);
                    double t = Canvas.GetTop(element);
                    double r = l + ( element as System.Windows.Controls.Canvas ).Width;
                    double b = t + ( element as System.Windows.Controls.Canvas ).Height;

                    // The first counted element seeds all four extents, and later ones widen them.
                    if( double.IsNaN(minX) || double.IsNaN(maxX) || double.IsNaN(minY) || double.IsNaN(maxY) )
                    {
                        minX = l;
                        maxX = r;
                        minY = t;
                        maxY = b;
                    }
                    else
                    {
                        if( l < minX ) minX = l;
                        if( r > maxX ) maxX = r;
                        if( t < minY ) minY = t;
                        if( b > maxY ) maxY = b;
                    }
                }

                // c1 is the centre of the marker bounding box and c2 the centre of Canvas0. The
                // move below brings c1 onto c2.
                double c1x = maxX - ( ( maxX - minX ) / 2 );
                double c2x = Canvas0.ActualWidth / 2;

                double c1y = maxY - ( ( maxY - minY ) / 2 );
                double c2y = Canvas0.ActualHeight / 2;

                // 아크탄젠트
                double at = Math.Atan(( c2x - c1x ) / ( c2y - c1y));

                if( double.IsNaN(at) ) at = 0;

                // 라디안-각도 변환
                double degree = 90 - ( at * 180 / Math.PI );

                // 피타고라스 정리
                double h = Math.Sqrt(Math.Pow(c2x - c1x, 2) + Math.Pow(c2y - c1y, 2));

                // y값의 거리
                double y = Math.Abs(h * Math.Cos(degree * Math.PI / 180));

                // x값의 거리
                double x = Math.Abs(h * Math.Sin(degree * Math.PI / 180));

                // Moves by the full offset between the two centres. For example, a box centre at
                // (220,130) on a canvas centred at (150,150) shifts everything by (−70, +20).
                Move(c1x > c2x ? -y : y, c1y > c2y ? -x : x);

                // The check uses extents measured before this move. A box that fits anywhere on
                // the canvas still fits once centred, so breaking here never leaves markers
                // outside.
                if( minX >= 0 && maxX <= Canvas0.ActualWidth && minY >= 0 && maxY <= Canvas0.ActualHeight )
                {
                    break;
                }
                else
                {
                    // At MIN_ZOOM the loop stops even if the markers still do not fit, which
                    // bounds the number of passes.
                    if( _zoomlevel == MIN_ZOOM )
                    {
                        break;
                    }

                    // 축소
                    Zoom(ZoomMode.Out, new Point(Canvas0.ActualWidth / 2, Canvas0.ActualHeight / 2), 0.1);
                }
            }

            // 축소
            if( _zoomlevel != MIN_ZOOM ) Zoom(ZoomMode.Out, new Point(Canvas0.ActualWidth / 2, Canvas0.ActualHeight / 2), 0.1);
        }

        /// <summary>
        /// Does nothing unless an earlier update was skipped at zero size. It then redraws the
        /// fixed points and the position and clears the flag, so later resizes do not refit.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if( !_isInitialize )
            {
                InternalUpdatePoint();
                InternalUpdatePosition();
                _isInitialize = true;
            }
        }

        /// <summary>
        /// Flips which point the close-up centres on, redraws the position part for the new mode,
        /// and then notifies listeners.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            _isMode0 = !_isMode0;
            InternalUpdatePosition();
            Switched?.Invoke(this, EventArgs.Empty);
        }
    }
}
