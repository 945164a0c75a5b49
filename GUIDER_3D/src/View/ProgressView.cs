namespace ProjectSally.View
{
    using ProjectSally.Model;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;

    public class ProgressView : BaseView, System.Windows.Markup.IComponentConnector
    {
        private System.Windows.Point _mouseDown;
        private bool _isMouseDown;
        internal System.Windows.Controls.Viewbox Dialog;
        internal System.Windows.Controls.StackPanel root;
        internal System.Windows.Controls.TextBlock MessageBlock;
        internal System.Windows.Controls.TextBlock CancelBlock;
        internal System.Windows.Controls.Grid statusGrid;
        internal ProjectSally.Controls.ProgressBarEx Progress;
        internal System.Windows.Controls.Button ViewerButton;
        internal System.Windows.Controls.Button CoordManageButton;
        internal System.Windows.Controls.Button CancelButton;
        private bool _contentLoaded;
        private readonly ProjectSally.Model.ProgressMasterModel _innerModel = ProjectSally.Model.ProgressMasterModel.Instance();
        public ProgressView()
        {
            InitializeComponent();
            this.DataContext = _innerModel;
            _innerModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "ProgressStatusItems")
                {
                    ProgressStatusCreate();
                }
            };
            _innerModel.GetDpi += () => VisualTreeHelper.GetDpi(this).PixelsPerDip;
        }
        private void BaseView_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                MessageBlock.Visibility = Visibility.Visible;
                CancelBlock.Visibility = Visibility.Collapsed;
                CancelButton.IsEnabled = true;
                Dialog.Width = root.Width * 1.76;
                Dialog.Height = root.Height * 1.76;
                if (Dialog.Width > App.WorkAreaWidth)
                {
                    Dialog.Width = App.WorkAreaWidth - 10;
                }
                if (Dialog.Height > App.WorkAreaHeight)
                {
                    Dialog.Height = App.WorkAreaHeight - 10;
                }
                Dialog.Margin = new System.Windows.Thickness(0.0, 0.0, 0.0, 0.0);
            }
            this.Opacity = (Boolean)e.NewValue ? 1 : 0;
        }
        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBlock.Visibility = Visibility.Collapsed;
            CancelBlock.Visibility = Visibility.Visible;
            CancelButton.IsEnabled = false;
            await Task.Delay(1000);
            _innerModel.InvokeCancel();
        }
        private void ProgressStatusCreate()
        {
            if (!System.Windows.Application.Current.Dispatcher.CheckAccess())
            {
                System.Windows.Application.Current.Dispatcher.Invoke(() => ProgressStatusCreate());
                return;
            }
            if (_innerModel.ProgressStatusItems is null)
            {
                statusGrid.Visibility = Visibility.Hidden;
                statusGrid.RowDefinitions.Clear();
                statusGrid.Children.Clear();
                return;
            }
            statusGrid.Visibility = Visibility.Visible;
            if (statusGrid.Children.Count == 0)
            {
                int r = 0;
                foreach (var item in _innerModel.ProgressStatusItems)
                {
                    var rd = new System.Windows.Controls.RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) };
                    var rdSplit = new System.Windows.Controls.RowDefinition() { Height = new GridLength(2) };
                    statusGrid.RowDefinitions.Add(rd);
                    statusGrid.RowDefinitions.Add(rdSplit);
                    var titleBlock = new System.Windows.Controls.TextBlock { Style = System.Windows.Application.Current.Resources["DefaultTextBlockStyle"] as Style, HorizontalAlignment = HorizontalAlignment.Right, Text = item.Title };
                    Grid.SetRow(titleBlock, r);
                    Grid.SetColumn(titleBlock, 0);
                    var splitBlock = new System.Windows.Controls.TextBlock { Style = System.Windows.Application.Current.Resources["DefaultTextBlockStyle"] as Style, Text = ":" };
                    Grid.SetRow(splitBlock, r);
                    Grid.SetColumn(splitBlock, 1);
                    var valueBlock = new System.Windows.Controls.TextBlock { Style = System.Windows.Application.Current.Resources["DefaultTextBlockStyle"] as Style, HorizontalAlignment = HorizontalAlignment.Right, Text = item.Value };
                    Grid.SetRow(valueBlock, r);
                    Grid.SetColumn(valueBlock, 2);
                    statusGrid.Children.Add(titleBlock);
                    statusGrid.Children.Add(splitBlock);
                    statusGrid.Children.Add(valueBlock);
                    r += 2;
                }
            }
            else
            {
                foreach (var item in _innerModel.ProgressStatusItems)
                {
                    for (int i = 0; i < statusGrid.Children.Count; ++i)
                    {
                        if (((System.Windows.Controls.TextBlock)statusGrid.Children[i]).Text == item.Title)
                        {
                            ((System.Windows.Controls.TextBlock)statusGrid.Children[i + 2]).Text = item.Value;
                            break;
                        }
                    }
                }
            }
        }
        private void StartDragMove(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is UIElement))
            {
                return;
            }
            if (_isMouseDown)
            {
                return;
            }
            _isMouseDown = true;
            this._mouseDown = e.GetPosition(this);
            ((UIElement)sender).CaptureMouse();
        }
        private void DragMove(object sender, MouseEventArgs e)
        {
            if (!(sender is UIElement))
            {
                return;
            }
            if (!_isMouseDown)
            {
                return;
            }
            System.Windows.Point mouseUp = e.GetPosition(this);
            System.Windows.Thickness margin = Dialog.Margin;
            double left = margin.Left + (mouseUp.X - this._mouseDown.X) * 2;
            double top = margin.Top + (mouseUp.Y - this._mouseDown.Y) * 2;
            if (Math.Abs(left) + Dialog.ActualWidth > this.ActualWidth)
            {
                left = margin.Left;
            }
            if (Math.Abs(top) + Dialog.ActualHeight > this.ActualHeight)
            {
                top = margin.Top;
            }
            Dialog.Margin = new System.Windows.Thickness(left, top, 0.0, 0.0);
            this._mouseDown = mouseUp;
        }
        private void EndDragMove(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is UIElement))
            {
                return;
            }
            if (!_isMouseDown)
            {
                return;
            }
            _isMouseDown = false;
            ((UIElement)sender).ReleaseMouseCapture();
        }
        // ビューワー表示
        private void ViewerButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectSally.Model.VisibilityModel.Instance().ViewerVisible = true;
        }
        private void CoordManageButton_Click(object sender, RoutedEventArgs e)
        {
            ProjectSally.Model.PopupMasterModel2.Instance().Popup(PopupType2.ReadonlyCoordManage, null);
        }
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Uri resourceLocater = new Uri("/GUIDER_3D;component/src/view/progressview.xaml", UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        internal Delegate _CreateDelegate(Type delegateType, string handler)
        {
            return Delegate.CreateDelegate(delegateType, this, handler);
        }
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    Dialog = ((System.Windows.Controls.Viewbox)(target));
                    return;
                case 2:
                    root = ((System.Windows.Controls.StackPanel)(target));
                    return;
                case 3:
                    ((System.Windows.Controls.Grid)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(StartDragMove);
                    ((System.Windows.Controls.Grid)(target)).MouseMove += new System.Windows.Input.MouseEventHandler(DragMove);
                    ((System.Windows.Controls.Grid)(target)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(EndDragMove);
                    return;
                case 4:
                    ((System.Windows.Controls.TextBlock)(target)).MouseDown += new System.Windows.Input.MouseButtonEventHandler(StartDragMove);
                    ((System.Windows.Controls.TextBlock)(target)).MouseMove += new System.Windows.Input.MouseEventHandler(DragMove);
                    ((System.Windows.Controls.TextBlock)(target)).MouseUp += new System.Windows.Input.MouseButtonEventHandler(EndDragMove);
                    return;
                case 5:
                    MessageBlock = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 6:
                    CancelBlock = ((System.Windows.Controls.TextBlock)(target));
                    return;
                case 7:
                    statusGrid = ((System.Windows.Controls.Grid)(target));
                    return;
                case 8:
                    Progress = ((ProjectSally.Controls.ProgressBarEx)(target));
                    return;
                case 9:
                    ViewerButton = ((System.Windows.Controls.Button)(target));
                    ViewerButton.Click += new System.Windows.RoutedEventHandler(ViewerButton_Click);
                    return;
                case 10:
                    CoordManageButton = ((System.Windows.Controls.Button)(target));
                    CoordManageButton.Click += new System.Windows.RoutedEventHandler(CoordManageButton_Click);
                    return;
                case 11:
                    CancelButton = ((System.Windows.Controls.Button)(target));
                    CancelButton.Click += new System.Windows.RoutedEventHandler(CancelButton_Click);
                    return;
                default:
                    this._contentLoaded = true;
                    break;
            }
        }
    }
}
