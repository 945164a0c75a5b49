/*
 * Builds, in code, a full-work-area overlay that hosts one popup view at a time inside a scaled,
 * draggable dialog frame with a title bar, an OK button and a close button. Setting Popup shows
 * the overlay and places the frame at a position remembered for that popup's type name. It then
 * puts the view into the content area, hands Attribute to its BasePopupViewModel and calls
 * OnShown; setting Popup to null collapses the overlay. Dragging the title bar moves the frame
 * through its margin and writes the new position back to the shared RegPopupLocation store. The
 * buttons let the view model veto closing before both popup models are hidden.
 */
using ProjectSally.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;
using System.Windows.Media;
using System.Windows.Media.Effects;
using MessageDefine;
using System.Windows.Input;
using System.Windows.Shapes;
using ProjectSally.ViewModel;
using Point = System.Windows.Point;

namespace ProjectSally.View
{
    // 모든 팝업 Window의 바탕
    public class PopupMasterView : BaseView
    {
        /// <summary>
        /// Every change runs OnPopupPropertyChangedCallback, which is where this class shows or
        /// hides the overlay after construction.
        /// </summary>
        public static readonly DependencyProperty PopupProperty =
            DependencyProperty.Register("Popup", typeof(BaseView), typeof(PopupMasterView), new PropertyMetadata(null, OnPopupPropertyChangedCallback));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(PopupMasterView), new PropertyMetadata(null, OnTitlePropertyChangedCallback));

        /// <summary>
        /// This property has no change callback and is read only when Popup changes, so it must be
        /// set before Popup for the view model to receive it.
        /// </summary>
        public static readonly DependencyProperty AttributeProperty =
            DependencyProperty.Register("Attribute", typeof(object), typeof(PopupMasterView), new PropertyMetadata(null));

        /// <summary>
        /// Scales _root. Its Margin is the popup's on-screen position, and dragging changes it.
        /// </summary>
        Viewbox _viewBox;
        Grid _root;
        /// <summary>
        /// Holds the popup view. The button handlers cast its Content to UserControl to reach the
        /// view model.
        /// </summary>
        ContentControl _content;
        TextBlock _title;
        Button _close;
        Button _ok;

        /// <summary>
        /// Last pointer position in this overlay's coordinates, replaced on each drag step so every
        /// move is measured from the previous one.
        /// </summary>
        Point _mouseDown;
        /// <summary>
        /// True while a drag is in progress. It stops a second StartDragMove from the other title
        /// bar element from resetting the anchor.
        /// </summary>
        bool _isMouseDown;
        /// <summary>
        /// Type name of the current popup, used by DragMove as the key into PopupLocations.
        /// </summary>
        string _baseViewName;

        public BaseView Popup
        {
            get { return (BaseView)GetValue(PopupProperty); }
            set { SetValue(PopupProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public object Attribute
        {
            get { return GetValue(AttributeProperty); }
            set { SetValue(AttributeProperty, value); }
        }

        public PopupMasterView() : base()
        {
            // The overlay covers the whole work area, so it dims everything behind the dialog and
            // blocks clicks to it.
            Height = App.WorkAreaHeight;
            Width = App.WorkAreaWidth;

            Background = Application.Current.Resources["ViewOverlayColorBrush"] as Brush;
            Visibility = Visibility.Collapsed;

            var overlayGrid = new Grid();
            AddChild(overlayGrid);

            var topRow = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            var centerRow = new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) };
            var bottomRow = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };

            _viewBox = new Viewbox();
            Grid.SetRow(_viewBox, 1);
            overlayGrid.Children.Add(_viewBox);

            _root = new Grid()
            {
                Background = Application.Current.Resources["BackgroundColorBrush"] as Brush,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            // Sizes the frame to 1.46 times the dialog's natural size and clamps each dimension
            // separately to the work area minus 10. For example, a 600x400 dialog gives 876x584,
            // and on an 800-wide work area the width becomes 790.
            _root.SizeChanged += (s, e) =>
            {
                _viewBox.Width = e.NewSize.Width * 1.46;
                _viewBox.Height = e.NewSize.Height * 1.46;
                if (_viewBox.Width > App.WorkAreaWidth)
                {
                    _viewBox.Width = App.WorkAreaWidth - 10;
                }
                if (_viewBox.Height > App.WorkAreaHeight)
                {
                    _viewBox.Height = App.WorkAreaHeight - 10;
                }
            };
            _viewBox.Child = _root;

            // Row 0 holds the title bar and row 1 holds the content, both sized to fit.
            var topBarRow = new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) };
            var centerToBarRow = new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) };
            _root.RowDefinitions.Add(topBarRow);
            _root.RowDefinitions.Add(centerToBarRow);

            // A Grid with no background is not hit-testable in its empty areas, so this rectangle
            // catches presses on the bare bar. Presses on the title bubble to topBar, which is why
            // both elements get the same drag handlers.
            var topBarRect = new Rectangle()
            {
                Fill = Application.Current.Resources["DialogTitleBarBrush"] as Brush
            };
            Grid.SetRow(topBarRect, 0);
            _root.Children.Add(topBarRect);

            var topBar = new Grid();
            topBar.MouseDown += StartDragMove;
            topBarRect.MouseDown += StartDragMove;
            topBar.MouseMove += DragMove;
            topBarRect.MouseMove += DragMove;
            topBar.MouseUp += EndDragMove;
            topBarRect.MouseUp += EndDragMove;

            // Title stretches in column 0, OK sits in column 1, column 2 is a 2-pixel gap and
            // close sits in column 3.
            var topBarCol1 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
            var topBarCol2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) };
            var topBarCol3 = new ColumnDefinition() { Width = new GridLength(2) };
            var topBarCol4 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) };
            topBar.ColumnDefinitions.Add(topBarCol1);
            topBar.ColumnDefinitions.Add(topBarCol2);
            topBar.ColumnDefinitions.Add(topBarCol3);
            topBar.ColumnDefinitions.Add(topBarCol4);
            Grid.SetRow(topBar, 0);
            _root.Children.Add(topBar);
            topBar.Margin = new Thickness(1.6, 1.6, 1.6, 1.6);


            // The "12pt" string converts to 16 device-independent pixels.
            _title = new TextBlock
            {
                Style = Application.Current.Resources["DefaultTextBlockStyle"] as Style,
                FontSize= (double)new FontSizeConverter().ConvertFromString("12pt"),
                Foreground = Brushes.White,
                FontWeight = FontWeights.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center
            };
            var effect = new DropShadowEffect
            {
                BlurRadius = 2,
                Direction = 330,
                Opacity = 1,
                ShadowDepth = 2,
                Color = Color.FromRgb(0, 0, 0)
            };
            _title.Effect = effect;
            Grid.SetColumn(_title, 0);
            topBar.Children.Add(_title);

            _close = new Button()
            {
                Style = Application.Current.Resources["DialogCloseButtonStyle"] as Style,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };

            // The synchronous OnClose check runs first, then OnCloseAsync. Either returning false
            // keeps the popup open. Without a BasePopupViewModel the popup closes at once.
            _close.Click += async (s, e) =>
            {
                var vm = ((UserControl)_content.Content).DataContext as BasePopupViewModel;

                //특별한 처리 필요하면 ModelView 에서 핸들한다.
                if (vm != null && !vm.OnClose())
                    return;

                if (vm != null && !await vm.OnCloseAsync())
                    return;

                // Both popup models are hidden, whichever one is showing this view.
                PopupMasterModel.Instance().Hide();
                PopupMasterModel2.Instance().Hide();
            };
            Grid.SetColumn(_close, 3);
            topBar.Children.Add(_close);

            _ok = new Button()
            {
                Style = Application.Current.Resources["DialogOkButtonStyle"] as Style,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };

            // Mirrors the close handler but calls OnAccept and then OnAcceptAsync.
            _ok.Click += async (s, e) =>
            {
                var vm = ((UserControl)_content.Content).DataContext as BasePopupViewModel;

                //특별한 처리 필요하면 ModelView 에서 핸들한다.
                if (vm != null && !vm.OnAccept())
                    return;

                if (vm != null && !await vm.OnAcceptAsync())
                    return;

                PopupMasterModel.Instance().Hide();
                PopupMasterModel2.Instance().Hide();
            };
            Grid.SetColumn(_ok, 1);
            topBar.Children.Add(_ok);

            // The top edge is left out so the content joins the title bar without a line between
            // them.
            var contentBorder = new Border()
            {
                BorderBrush = Application.Current.Resources["BlackColorBrush"] as Brush,
                BorderThickness = new Thickness(1, 0, 1, 1)
            };
            Grid.SetRow(contentBorder, 1);
            _content = new ContentControl();
            contentBorder.Child = _content;
            _root.Children.Add(contentBorder);
        }

        static void OnPopupPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs on every change, including null, so no control in the previous popup keeps
            // keyboard focus.
            Keyboard.ClearFocus();
            var view = d as PopupMasterView;
            if (view != null)
            {
                var popup = e.NewValue as BaseView;
                view.Visibility = popup != null ? Visibility.Visible : Visibility.Collapsed;

                if (popup != null)
                {
                    var name = popup.GetType().Name;
                    view._baseViewName = name;
                    // Positions are stored per popup type as "x,y" text. For example, "120,-40"
                    // gives a margin of left 120 and top -40.
                    var popupLoc = ProjectManager.GetContainer<RegPopupLocation>();
                    if (popupLoc.PopupLocations.ContainsKey(name))
                    {
                        string location = popupLoc.PopupLocations[name];
                        string[] sp = location.Split(',');
                        if (sp.Length == 2)
                        {
                            int x = int.Parse(sp[0]);
                            int y = int.Parse(sp[1]);

                            view._viewBox.Margin = new Thickness(x, y, 0, 0);
                        }
                        else
                        {
                            // An entry without exactly two parts is reset to "0,0", which puts the
                            // frame back at the centre.
                            view._viewBox.Margin = new Thickness(0, 0, 0, 0);
                            popupLoc.PopupLocations[name] = "0,0";
                        }
                    }
                    else
                    {
                        view._viewBox.Margin = new Thickness(0, 0, 0, 0);
                        // The first showing of a popup type registers it at the centre position.
                        popupLoc.PopupLocations.Add(name, "0,0");
                    }

                    popup.Background = Application.Current.Resources["BackgroundColorBrush"] as Brush;
                    view._content.Content = popup;
                    var vm = popup.DataContext as BasePopupViewModel;
                    if (vm != null)
                    {
                        // Without a BasePopupViewModel, these buttons keep whatever visibility the
                        // previous popup left.
                        view._close.Visibility = vm.IsCancelable ? Visibility.Visible : Visibility.Collapsed;
                        view._ok.Visibility = vm.UseOk ? Visibility.Visible : Visibility.Collapsed;
                        // Attributes receives the current Attribute value before OnShown, so the
                        // view model can read it during OnShown.
                        vm.Attributes(view.Attribute);
                        vm.OnShown();
                    }
                }
            }
        }

        static void OnTitlePropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as PopupMasterView;
            if (view != null)
            {
                view._title.Text = e.NewValue?.ToString();
            }
        }

        /// <summary>
        /// Records the anchor in overlay coordinates and captures the mouse, so moves and the
        /// release still arrive when the pointer leaves the bar.
        /// </summary>
        void StartDragMove(object sender, MouseButtonEventArgs e)
        {
            var element = sender as UIElement;
            if (element == null) return;

            if (_isMouseDown)
                return;

            _isMouseDown = true;
            _mouseDown = e.GetPosition(this);
            element.CaptureMouse();
        }

        void DragMove(object sender, MouseEventArgs e)
        {
            var element = sender as UIElement;
            if (element == null) return;

            if (_isMouseDown == false)
                return;

            // 현재 마우스 위치
            Point pt = e.GetPosition(this);

            // 기존 마진값
            Thickness th = _viewBox.Margin;

            // The Viewbox has a fixed size and is centred in its cell, so a left margin of m moves
            // it only m/2. Doubling the pointer delta keeps the frame under the pointer: a
            // 10-pixel move adds 20 to the margin and shifts the frame 10.
            double nextX = th.Left + (pt.X - _mouseDown.X) * 2;
            double nextY = th.Top + (pt.Y - _mouseDown.Y) * 2;

            // If the new offset plus the frame size would exceed the overlay, that axis keeps its
            // old margin while the other axis can still move. For example, with a 1920-wide
            // overlay and a 1000-wide frame, nextX 950 gives 1950, so X is held.
            if (Math.Abs(nextX) + _viewBox.ActualWidth > ActualWidth)
            {
                nextX = th.Left;
            }
            if (Math.Abs(nextY) + _viewBox.ActualHeight > ActualHeight)
            {
                nextY = th.Top;
            }

            _viewBox.Margin = new Thickness(nextX, nextY, 0, 0);

            var regLoc = ProjectManager.GetContainer<RegPopupLocation>();
            // Saved on every step, rounded to whole numbers, so the next showing of the same popup
            // type opens where it was left.
            regLoc.PopupLocations[_baseViewName] = $"{nextX:F0},{nextY:F0}";

            // Moving the anchor makes the next step use only the new movement.
            _mouseDown = pt;
        }

        /// <summary>
        /// Releasing capture from the element that took it ends the drag, so later moves are
        /// ignored until the next press.
        /// </summary>
        void EndDragMove(object sender, MouseButtonEventArgs e)
        {
            var element = sender as UIElement;
            if (element == null) return;

            if (_isMouseDown == false)
                return;

            _isMouseDown = false;
            element.ReleaseMouseCapture();
        }

    }
}
