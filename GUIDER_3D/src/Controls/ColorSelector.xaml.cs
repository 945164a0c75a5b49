/*
 * Color picker control that draws its palette, either Colors or the fallback ColorPalettes, as
 * rows of 32-pixel swatches, twelve per row, and stores the clicked swatch's color in
 * SelectedColor. Any color with alpha 0 stands for "none" and is shown with a tiled checkerboard
 * brush. Every SelectedColor change restyles Root, raises SelectedColorChanged and unchecks Root.
 * Replacing Colors rebuilds the swatches and resets the selection to none. DefaultColor is copied
 * into the selection only on its first change, and turning UseNoneColor off forces a real palette
 * color when the selection is transparent black.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace ProjectSally.Controls
{
    public partial class ColorSelector : UserControl
    {
        /// <summary>
        /// While this is null, ColorPalettes supplies the swatches; assigning a new list rebuilds
        /// them.
        /// </summary>
        public static readonly DependencyProperty ColorsProperty =
            DependencyProperty.Register("Colors", typeof(IList<Color>),
                typeof(ColorSelector),
                new PropertyMetadata(null, OnColorsPropertyChangedCallback));

        /// <summary>
        /// Binds two-way by default; the transparent black default is the "none" selection.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color), typeof(ColorSelector),
                new FrameworkPropertyMetadata(
                    Color.FromArgb(0, 0, 0, 0),
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSelectedColorPropertyChangedCallback));

        public static readonly DependencyProperty DefaultColorProperty =
            DependencyProperty.Register("DefaultColor", typeof(Color), typeof(ColorSelector),
                new FrameworkPropertyMetadata(
                    Color.FromArgb(0, 0, 0, 0),
                    OnDefaultColorPropertyChangedCallback));

        /// <summary>
        /// Defaults to true. Because its callback runs only on a change, the none swatch stays
        /// visible until this is set to false.
        /// </summary>
        public static readonly DependencyProperty UseNoneColorProperty =
            DependencyProperty.Register("UseNoneColor", typeof(bool), typeof(ColorSelector),
                new PropertyMetadata(true, OnUseNoneColorPropertyChangedCallback));

        /// <summary>
        /// Fallback palette with 72 entries, which fill exactly six rows of twelve swatches.
        /// </summary>
        public static readonly List<Color> ColorPalettes = new List<Color>
        {
            (Color)ColorConverter.ConvertFromString("#C7000B"),
            (Color)ColorConverter.ConvertFromString("#D28300"),
            (Color)ColorConverter.ConvertFromString("#DFD000"),
            (Color)ColorConverter.ConvertFromString("#7BAA17"),
            (Color)ColorConverter.ConvertFromString("#00873C"),
            (Color)ColorConverter.ConvertFromString("#008A83"),
            (Color)ColorConverter.ConvertFromString("#008DCB"),
            (Color)ColorConverter.ConvertFromString("#005AA0"),
            (Color)ColorConverter.ConvertFromString("#181878"),
            (Color)ColorConverter.ConvertFromString("#800073"),
            (Color)ColorConverter.ConvertFromString("#C6006F"),
            (Color)ColorConverter.ConvertFromString("#C70044"),
            (Color)ColorConverter.ConvertFromString("#D7000F"),
            (Color)ColorConverter.ConvertFromString("#E48E00"),
            (Color)ColorConverter.ConvertFromString("#F3E100"),
            (Color)ColorConverter.ConvertFromString("#86B81B"),
            (Color)ColorConverter.ConvertFromString("#009140"),
            (Color)ColorConverter.ConvertFromString("#00958D"),
            (Color)ColorConverter.ConvertFromString("#0097DB"),
            (Color)ColorConverter.ConvertFromString("#0062AC"),
            (Color)ColorConverter.ConvertFromString("#1B1C80"),
            (Color)ColorConverter.ConvertFromString("#8A017C"),
            (Color)ColorConverter.ConvertFromString("#D60077"),
            (Color)ColorConverter.ConvertFromString("#D7004A"),
            (Color)ColorConverter.ConvertFromString("#E60012"),
            (Color)ColorConverter.ConvertFromString("#F39800"),
            (Color)ColorConverter.ConvertFromString("#FFF100"),
            (Color)ColorConverter.ConvertFromString("#8FC31F"),
            (Color)ColorConverter.ConvertFromString("#009944"),
            (Color)ColorConverter.ConvertFromString("#009E96"),
            (Color)ColorConverter.ConvertFromString("#00A0E9"),
            (Color)ColorConverter.ConvertFromString("#0068B7"),
            (Color)ColorConverter.ConvertFromString("#1D2088"),
            (Color)ColorConverter.ConvertFromString("#920783"),
            (Color)ColorConverter.ConvertFromString("#E4007F"),
            (Color)ColorConverter.ConvertFromString("#E5004F"),
            (Color)ColorConverter.ConvertFromString("#EA5532"),
            (Color)ColorConverter.ConvertFromString("#F6AD3C"),
            (Color)ColorConverter.ConvertFromString("#FFF33F"),
            (Color)ColorConverter.ConvertFromString("#AACF52"),
            (Color)ColorConverter.ConvertFromString("#00A95F"),
            (Color)ColorConverter.ConvertFromString("#00ADA9"),
            (Color)ColorConverter.ConvertFromString("#00AFEC"),
            (Color)ColorConverter.ConvertFromString("#187FC4"),
            (Color)ColorConverter.ConvertFromString("#4D4398"),
            (Color)ColorConverter.ConvertFromString("#A64A97"),
            (Color)ColorConverter.ConvertFromString("#E85298"),
            (Color)ColorConverter.ConvertFromString("#E9546B"),
            (Color)ColorConverter.ConvertFromString("#EF845C"),
            (Color)ColorConverter.ConvertFromString("#F9C270"),
            (Color)ColorConverter.ConvertFromString("#FFF67F"),
            (Color)ColorConverter.ConvertFromString("#C1DB81"),
            (Color)ColorConverter.ConvertFromString("#69BD83"),
            (Color)ColorConverter.ConvertFromString("#61C1BE"),
            (Color)ColorConverter.ConvertFromString("#54C3F1"),
            (Color)ColorConverter.ConvertFromString("#6C9BD2"),
            (Color)ColorConverter.ConvertFromString("#796BAF"),
            (Color)ColorConverter.ConvertFromString("#BA79B1"),
            (Color)ColorConverter.ConvertFromString("#EE87B4"),
            (Color)ColorConverter.ConvertFromString("#EF858C"),
            (Color)ColorConverter.ConvertFromString("#F5B090"),
            (Color)ColorConverter.ConvertFromString("#FCD7A1"),
            (Color)ColorConverter.ConvertFromString("#FFF9B1"),
            (Color)ColorConverter.ConvertFromString("#D7E7AF"),
            (Color)ColorConverter.ConvertFromString("#A5D4AD"),
            (Color)ColorConverter.ConvertFromString("#A2D7D4"),
            (Color)ColorConverter.ConvertFromString("#9FD9F6"),
            (Color)ColorConverter.ConvertFromString("#A3BCE2"),
            (Color)ColorConverter.ConvertFromString("#A59ACA"),
            (Color)ColorConverter.ConvertFromString("#CFA7CD"),
            (Color)ColorConverter.ConvertFromString("#F4B4D0"),
            (Color)ColorConverter.ConvertFromString("#F5B2B2")
        };
        /// <summary>
        /// One checkerboard brush serves both as Root's background for the none state and as the
        /// fill of the none swatch. Rectangle_MouseDown tells that swatch apart by this brush type.
        /// </summary>
        private DrawingBrush _noneBrush;

        public ColorSelector()
        {
            InitializeComponent();
            // The viewport is relative to the target's bounds, so a 0.25 tile repeats four times
            // along each axis.
            _noneBrush = new DrawingBrush()
            {
                TileMode = TileMode.Tile,
                Viewport = new Rect(0, 0, 0.25, 0.25)
            };
            DrawingGroup dg = new DrawingGroup();

            GeometryDrawing gd = new GeometryDrawing
            {
                Brush = new SolidColorBrush(Color.FromArgb(255,197, 197, 197)),
                Geometry = new RectangleGeometry { Rect = new Rect(0, 0, 1, 1) }
            };
            dg.Children.Add(gd);

            // This path fills the top-left and bottom-right quarters of each light tile with dark
            // gray. With four tiles per axis, that gives an 8×8 checkerboard.
            gd = new GeometryDrawing
            {
                Brush = new SolidColorBrush(Color.FromArgb(255, 132, 132, 132)),
                Geometry = Geometry.Parse("M 0,0 L0,0.5 0.5,0.5 0.5,1 1,1 1,0.5 0.5,0.5 0.5,0")
            };
            dg.Children.Add(gd);

            _noneBrush.Drawing = dg;

            Root.Background = _noneBrush;
            NullColor.Fill = _noneBrush;

            // The swatches are built here because Colors defaults to null, and an unchanged
            // default never triggers its callback.
            InternalUpdateColors();
        }

        public event EventHandler SelectedColorChanged;

        public IList<Color> Colors
        {
            get => (IList<Color>)GetValue(ColorsProperty);
            set => SetValue(ColorsProperty, value);
        }

        public Color SelectedColor
        {
            get => (Color)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public Color DefaultColor
        {
            get => (Color)GetValue(DefaultColorProperty);
            set => SetValue(DefaultColorProperty, value);
        }

        public bool UseNoneColor
        {
            get => (bool)GetValue(UseNoneColorProperty);
            set => SetValue(UseNoneColorProperty, value);
        }

        /// <summary>
        /// Cleared by the first DefaultColor change, so only that change can set the selection.
        /// </summary>
        private bool _isFirstSet = true;

        private static void OnColorsPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = d as ColorSelector;
            if (@this != null)
            {
                @this.InternalUpdateColors();
            }
        }

        private static void OnSelectedColorPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = d as ColorSelector;
            if (@this != null)
            {
                @this.InternalUpdateSelectedColor();
            }
        }

        private static void OnDefaultColorPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = d as ColorSelector;
            if (@this != null)
            {
                @this.InternalUpdateDefaultColor();
            }
        }

        private static void OnUseNoneColorPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = d as ColorSelector;
            if (@this != null)
            {
                @this.InternalUpdateUseNoneColor();
            }
        }

        private void InternalUpdateColors()
        {
            // Each color adds a swatch plus a 4-pixel spacer, so a row holds 12 swatches when it
            // reaches 24 children. Its trailing spacer is dropped before the row and a 4-pixel
            // vertical gap are added.
            ColorStack.Children.Clear();

            var colors = Colors ?? ColorPalettes;
            StackPanel ss = null;
            for (int i = 0; i < colors.Count; i++)
            {
                if (ss == null)
                {
                    ss = new StackPanel
                    {
                        Orientation = Orientation.Horizontal
                    };
                }

                var r = new Rectangle
                {
                    Fill = new SolidColorBrush(colors[i]),
                    Width = 32,
                    Height = 32
                };
                r.MouseDown += Rectangle_MouseDown;
                ss.Children.Add(r);
                ss.Children.Add(new Rectangle
                {
                    Width = 4
                });
                if (ss.Children.Count == 24)
                {
                    ss.Children.RemoveAt(23);
                    ColorStack.Children.Add(ss);
                    ColorStack.Children.Add(new Rectangle
                    {
                        Height = 4
                    });
                    ss = null;
                }
            }
            // A partial row loses its last spacer and is added. For example, 30 colors give two
            // full rows and one row of six. With no partial row, the last vertical gap is removed.
            // An empty list leaves ColorStack empty, so nothing is removed.
            if (ss != null)
            {
                ss.Children.RemoveAt(ss.Children.Count - 1);
                ColorStack.Children.Add(ss);
            }
            else if (ColorStack.Children.Count > 0)
            {
                ColorStack.Children.RemoveAt(ColorStack.Children.Count - 1);
            }

            // Rebuilding always clears the selection, so a color chosen from the old list is
            // dropped.
            SelectedColor = Color.FromArgb(0, 0, 0, 0);
        }

        private void InternalUpdateSelectedColor()
        {
            var colors = Colors ?? ColorPalettes;

            // Any alpha-0 color shows the checkerboard. A color not in the current list leaves the
            // background as it was, but the event is still raised and Root unchecked.
            if (SelectedColor.A == 0)
            {
                Root.Background = _noneBrush;
            }
            else if (colors.Contains(SelectedColor))
            {
                Root.Background = new SolidColorBrush(SelectedColor);
            }

            SelectedColorChanged?.Invoke(this, new EventArgs());

            Root.IsChecked = false;
        }

        private void InternalUpdateDefaultColor()
        {
            // Later DefaultColor changes are ignored. The callback runs only on a real change, so
            // setting the default to transparent black never reaches this.
            if (_isFirstSet)
            {
                SelectedColor = DefaultColor;
            }

            _isFirstSet = false;
        }

        private void InternalUpdateUseNoneColor()
        {
            NullColor.Visibility = UseNoneColor ? Visibility.Visible : Visibility.Collapsed;
            NullColorBorder.Visibility = UseNoneColor ? Visibility.Visible : Visibility.Collapsed;

            // Only exact transparent black is replaced, with the first palette color; other
            // alpha-0 colors are left as they are.
            if (!UseNoneColor && SelectedColor == Color.FromArgb(0, 0, 0, 0))
            {
                SelectedColor = Colors == null ? ColorPalettes[0] : Colors[0];
            }
        }

        private void Rectangle_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var r = sender as Rectangle;
            if (r != null)
            {
                // A DrawingBrush fill marks the checkerboard none swatch, so it selects
                // transparent black. Any other swatch carries a SolidColorBrush whose color is
                // taken.
                if (r.Fill is DrawingBrush)
                {
                    SelectedColor = Color.FromArgb(0, 0, 0, 0);
                    return;
                }
                SelectedColor = ((SolidColorBrush)r.Fill).Color;
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Root is kept 2 pixels smaller than the control in each dimension.
            Root.Width = e.NewSize.Width - 2;
            Root.Height = e.NewSize.Height - 2;
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The overlay is shown only while the control is disabled.
            DisabledElement.Visibility = this.IsEnabled ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
