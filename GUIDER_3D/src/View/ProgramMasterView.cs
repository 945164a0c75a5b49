/*
 * Hosts an ordered set of program pages and shows one at a time, with a title row, an optional
 * part-name editor and a column of six side buttons. When a page's DataContext is a
 * BaseProgramViewModel, that view model drives the screen. ChangePage hands it delegates for
 * paging, button refresh, part handling and jumping by type, then lays the page out from its
 * Fullscreen, Halfscreen, IsUsePart, SubTitle and SubContent values. Button clicks, and the
 * measure, record and set-constant events from MeasureDataModel, go to the current page's view
 * model. Part state is kept in the text box, _currentPart and Attribute, and entry points that may
 * run off the UI thread re-invoke themselves on the application dispatcher.
 */
using Melvovex.Database;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace ProjectSally.View
{
    /// <summary>
    /// The whole visual tree is built in code in the constructor and added with AddChild; no
    /// template supplies it.
    /// </summary>
    public class ProgramMasterView : BaseView
    {
        /// <summary>
        /// Button N sits in buttonGrid row 2N, because the rows between the buttons are 2-pixel
        /// spacers. Its label and enabled state come from the current view model in ButtonUpdate.
        /// </summary>
        private Button _button0;
        private Button _button1;
        private Button _button2;
        private Button _button3;
        private Button _button4;
        private Button _button5;

        /// <summary>
        /// Holds the part-name label and text box. It is collapsed unless the current view model
        /// sets IsUsePart and the page is not in fullscreen or halfscreen mode.
        /// </summary>
        private Border _partBorder;
        /// <summary>
        /// The text in this box is the name used when InsertPart gets no name and when either
        /// UpdatePart overload writes a part.
        /// </summary>
        private StringBox _partTextBox;

        /// <summary>
        /// The title takes its text from the ProgramMasterModel binding. The subtitle and
        /// _subContent share column 2 of the title grid, and ChangePage shows at most one of them.
        /// </summary>
        private Label _programTitle;
        private Label _programSubTitle;
        private Grid _subContent;

        /// <summary>
        /// Set by InsertPart and both UpdatePart overloads from a fresh database read. GetPart
        /// returns it when Attribute holds no DbPart, and it is reset to null when the view is
        /// hidden.
        /// </summary>
        private DbPart _currentPart;

        /// <summary>
        /// The enumeration order of this sequence defines the page indices used by GetPage,
        /// ChangePage and DirectJump. Assigning a new sequence runs InternalSetupPages through the
        /// property-changed callback.
        /// </summary>
        public IEnumerable<BaseView> Pages
        {
            get { return (IEnumerable<BaseView>)GetValue(PagesProperty); }
            set { SetValue(PagesProperty, value); }
        }
        /// <summary>
        /// 用來紀錄傳遞進來的 attribute 參數(從選單進來)
        /// </summary>
        public object Attribute
        {
            // When this holds a DbPart, it takes priority over _currentPart in GetPart and in
            // UpdatePart(). Its Name is also copied into the text box when the view is shown.
            get { return GetValue(AttributeProperty); }
            set { SetValue(AttributeProperty, value); }
        }

        /// <summary>
        /// Shows the current page. Its grid cell, span and margin change with the page's screen
        /// mode in ChangePage.
        /// </summary>
        private ContentControl _content = new ContentControl();
        /// <summary>
        /// ChangePage clamps this value into the range of Pages before storing it. The paging
        /// delegates read it when they run, not when they are created.
        /// </summary>
        private int _currentPageIndex = 0;

        /// <summary>
        /// Each element is added after its button in the same cell, so when it is Visible it is
        /// drawn over the button. ButtonUpdate makes it Visible only when the view model supplies a
        /// non-null element.
        /// </summary>
        private ContentControl _customButtonElement0 = new ContentControl();
        private ContentControl _customButtonElement1 = new ContentControl();
        private ContentControl _customButtonElement2 = new ContentControl();
        private ContentControl _customButtonElement3 = new ContentControl();
        private ContentControl _customButtonElement4 = new ContentControl();
        private ContentControl _customButtonElement5 = new ContentControl();

        public ProgramMasterView()
        {
            // A NaN width and height leave the size to the layout, so the view fills whatever its
            // parent gives it.
            Width = double.NaN;
            Height = double.NaN;

            Background = Application.Current.Resources["BackgroundColorBrush"] as Brush;

            // The outer grid has a star column for the title and page and an auto column for the
            // button strip. Its auto row holds the header and its star row holds the page.
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star), });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Auto), });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Auto), });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), });
            AddChild(grid);

            var inner = new Grid();
            inner.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Auto), });
            inner.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Auto), });
            inner.Margin = new Thickness(2, 2, 2, 0);

            // The title grid has three columns: star, 1 pixel and star. The title spans all three
            // until a subtitle or sub-content needs column 2, and then its span drops to 1.
            var pageTitle = new Grid();
            pageTitle.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star), });
            pageTitle.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0) });
            pageTitle.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star), });

            _programSubTitle = new Label()
            {
                Style = Application.Current.Resources["Label3DStyle"] as Style,
                Margin = new Thickness(0, 0, 0, 0),
            };
            Grid.SetColumn(_programSubTitle, 2);
            pageTitle.Children.Add(_programSubTitle);
            _subContent = new Grid()
            {
                Margin = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Center,
                Background = Application.Current.Resources["BackgroundColorBrush"] as Brush,
                Visibility = Visibility.Hidden,               
            };
           
            Grid.SetColumn(_subContent, 2);
            pageTitle.Children.Add(_subContent);

            _programTitle = new Label()
            {
                Style = Application.Current.Resources["Label3DStyle"] as Style,
                Margin = new Thickness(0, 0, 0, 0),
            };
            // The title follows the shared ProgramMasterModel instance, not the current page, so
            // it does not change when ChangePage switches pages.
            var programTitleBinding = new Binding("ProgramTitle")
            {
                Source = Model.ProgramMasterModel.Instance()
            };
            _programTitle.SetBinding(ContentProperty, programTitleBinding);
            Grid.SetColumn(_programTitle, 0);
            Grid.SetColumnSpan(_programTitle, 3);
            pageTitle.Children.Add(_programTitle);

            // Placed in row 1 of the inner grid, under the title grid. It starts collapsed, so the
            // header shows only the title until a page asks for a part.
            _partBorder = new Border()
            {
                BorderThickness = new Thickness(1),
                BorderBrush = Brushes.Black,
                Visibility = Visibility.Collapsed,
            };
            Grid.SetRow(_partBorder, 1);

            var partGrid = new Grid()
            {                
                Margin = new Thickness(2),
            };
            partGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Auto) });
            partGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(4) });
            partGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.0, GridUnitType.Star) });

            var partText = new TextBlock()
            {
                Style = Application.Current.Resources["DefaultTextBlockStyle"] as Style,
                Text = Properties.Resources.PartName
            };
            Grid.SetColumn(partText, 0);
            _partTextBox = new StringBox();
            // Pressing Return takes keyboard focus away from the part-name box; other keys are
            // left alone.
            _partTextBox.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Return)
                {
                    Keyboard.ClearFocus();
                }
            };
            _partTextBox.MaxLength = 12; //part name 的最大值
            Grid.SetColumn(_partTextBox, 2);
            partGrid.Children.Add(partText);
            partGrid.Children.Add(_partTextBox);
            _partBorder.Child = partGrid;

            inner.Children.Add(pageTitle);
            inner.Children.Add(_partBorder);
            // The inner header goes in outer row 0 and the page content in row 1. ChangePage later
            // moves and spans _content for the fullscreen and halfscreen modes.
            Grid.SetRow(inner, 0);
            Grid.SetRow(_content, 1);

            var innerBorder = new Border()
            {
                BorderThickness = new Thickness(1),
                BorderBrush = Brushes.Black,
                Background = Application.Current.Resources["BackgroundColorBrush"] as Brush,
                Margin = new Thickness(0, 2, 0, 2),
            };
            // The button border sits in column 1 and spans both rows, so the button strip runs the
            // full height beside the header and the page.
            Grid.SetColumn(innerBorder, 1);
            Grid.SetRowSpan(innerBorder, 2);

            grid.Children.Add(inner);
            grid.Children.Add(innerBorder);
            grid.Children.Add(_content);

            // Six equal star rows separated by five 2-pixel rows, so the buttons land in rows 0,
            // 2, 4, 6, 8 and 10.
            var buttonGrid = new Grid()
            {
                Margin = new Thickness(2),
            };
            var row0 = new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), };
            buttonGrid.RowDefinitions.Add(row0);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2.0) });
            var row1 = new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), };
            buttonGrid.RowDefinitions.Add(row1);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2.0) });
            var row2 = new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), };
            buttonGrid.RowDefinitions.Add(row2);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2.0) });
            var row3 = new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), };
            buttonGrid.RowDefinitions.Add(row3);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2.0) });
            var row4 = new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), };
            buttonGrid.RowDefinitions.Add(row4);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2.0) });
            var row5 = new RowDefinition() { Height = new GridLength(1.0, GridUnitType.Star), };
            buttonGrid.RowDefinitions.Add(row5);

            // Switch Button
            _button0 =new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("9pt"),
                Padding = new Thickness(1, 0, 1, 0),
                Width = 64,
            };
            // The page is looked up at click time, so the click always goes to the page on screen.
            // Nothing happens if that view model's text for this slot is null or empty, so a
            // button without a label does nothing even when it is enabled.
            _button0.Click += (s, e) =>
            {
                var viewModel = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
                if (viewModel != null && !string.IsNullOrEmpty(viewModel.ButtonTexts[0]))
                {
                    viewModel.OnButton0();
                }
            };
            Grid.SetRow(_button0, 0);
            buttonGrid.Children.Add(_button0);
            _customButtonElement0.Width = 64;
            _customButtonElement0.Visibility = Visibility.Hidden; //要讓他不存在後面的grid被遮住
            Grid.SetRow(_customButtonElement0, 0);
            buttonGrid.Children.Add(_customButtonElement0);

            _button1 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("9pt"),
                Padding = new Thickness(1, 0, 1, 0),
                Width = 64
            };
            // Same dispatch as button 0, checking slot 1 and calling OnButton1; the same pattern
            // repeats down to button 5.
            _button1.Click += (s, e) =>
            {
                var viewModel = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
                if (viewModel != null && !string.IsNullOrEmpty(viewModel.ButtonTexts[1]))
                {
                    viewModel.OnButton1();
                }
            };
            Grid.SetRow(_button1, 2);
            buttonGrid.Children.Add(_button1);
            _customButtonElement1.Width = 64;
            _customButtonElement1.Visibility = Visibility.Hidden;
            Grid.SetRow(_customButtonElement1, 2);
            buttonGrid.Children.Add(_customButtonElement1);
      

            _button2 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("9pt"),
                Padding = new Thickness(1, 0, 1, 0),
                Width = 64
            };
            _button2.Click += (s, e) =>
            {
                var viewModel = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
                if (viewModel != null && !string.IsNullOrEmpty(viewModel.ButtonTexts[2]))
                {
                    viewModel.OnButton2();
                }
            };
            Grid.SetRow(_button2, 4);
            buttonGrid.Children.Add(_button2);
            _customButtonElement2.Width = 64;
            _customButtonElement2.Visibility = Visibility.Hidden;
            Grid.SetRow(_customButtonElement2, 4);
            buttonGrid.Children.Add(_customButtonElement2);



            _button3 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("9pt"),
                Padding = new Thickness(1, 0, 1, 0),
                Width = 64
            };
            _button3.Click += (s, e) =>
            {
                var viewModel = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
                if (viewModel != null && !string.IsNullOrEmpty(viewModel.ButtonTexts[3]))
                {
                    viewModel.OnButton3();
                }
            };
            Grid.SetRow(_button3, 6);
            buttonGrid.Children.Add(_button3);
            _customButtonElement3.Width = 64;
            _customButtonElement3.Visibility = Visibility.Hidden;
            Grid.SetRow(_customButtonElement3, 6);
            buttonGrid.Children.Add(_customButtonElement3);
         

            _button4 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("9pt"),
                Padding = new Thickness(1, 0, 1, 0),
                Width = 64
            };
            _button4.Click += (s, e) =>
            {
                var viewModel = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
                if (viewModel != null && !string.IsNullOrEmpty(viewModel.ButtonTexts[4]))
                {
                    viewModel.OnButton4();
                }
            };
            Grid.SetRow(_button4, 8);
            buttonGrid.Children.Add(_button4);
            _customButtonElement4.Width = 64;
            _customButtonElement4.Visibility = Visibility.Hidden;
            Grid.SetRow(_customButtonElement4, 8);
            buttonGrid.Children.Add(_customButtonElement4);


            _button5 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("9pt"),
                Padding = new Thickness(1, 0, 1, 0),
                Width = 64
            };
            _button5.Click += (s, e) =>
            {
                var viewModel = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
                if (viewModel != null && !string.IsNullOrEmpty(viewModel.ButtonTexts[5]))
                {
                    viewModel.OnButton5();
                }
            };
            Grid.SetRow(_button5, 10);
            buttonGrid.Children.Add(_button5);
            _customButtonElement5.Width = 64;
            _customButtonElement5.Visibility = Visibility.Hidden;
            Grid.SetRow(_customButtonElement5, 10);
            buttonGrid.Children.Add(_customButtonElement5);
          

            innerBorder.Child = buttonGrid;

            // On hide, the view returns to page 0 before OnEnd is sent, so the next show starts on
            // the first page. Because IsVisible is already false, that ChangePage does not call
            // OnShown.
            IsVisibleChanged += (s, e) =>
            {
                if (!IsVisible)
                {
                    ChangePage(0);
                    foreach (var page in Pages)
                    {
                        // OnEnd goes to every page whose view model is a BaseProgramViewModel, not
                        // only to the current page.
                        var viewModel = page.DataContext as BaseProgramViewModel;
                        if (viewModel != null)
                        {
                            viewModel.OnEnd();
                        }
                    }
                    // Clearing both the text and _currentPart means a later show starts with no
                    // part unless Attribute provides one.
                    _partTextBox.Value = "";
                    _currentPart = null;
                }
                else
                {
                    // On show only page 0 gets OnShown, which matches the reset to page 0 on hide.
                    // The part name is copied from Attribute only when page 0 has a
                    // BaseProgramViewModel.
                    var page = GetPage(0);

                    var viewModel = page.DataContext as BaseProgramViewModel;
                    if (viewModel != null)
                    {
                        if (Attribute != null && (Attribute as DbPart) != null)
                            _partTextBox.Value = (Attribute as DbPart).Name;
                        viewModel.OnShown();
                    }
                }
            };
            
            //訂閱 set constant事件
            Model.MeasureDataModel.Instance().SubscribeSetConstantEvent(OnSetConstant);
            //訂閱 record 事件
            Model.MeasureDataModel.Instance().SubscribeRecordEvent(OnRecord);

            Model.MeasureDataModel.Instance().SubscribeMeasureEvent(OnMeasure);
        }

        /// <summary>
        /// The default value is an empty List, so Pages can be enumerated before anything is
        /// assigned. The callback runs only when the property value changes.
        /// </summary>
        public static readonly DependencyProperty PagesProperty =
            DependencyProperty.Register("Pages", typeof(IEnumerable<BaseView>), typeof(ProgramMasterView),
                new PropertyMetadata(new List<BaseView>(), OnPagesPropertyChangedCallback));

        public static readonly DependencyProperty AttributeProperty =
            DependencyProperty.Register("Attribute", typeof(object), typeof(ProgramMasterView), new PropertyMetadata(null));

        /// <summary>
        /// Static callback for Pages changes: when the object is a ProgramMasterView, it rebuilds
        /// the page setup for the new sequence.
        /// </summary>
        private static void OnPagesPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var master = d as ProgramMasterView;
            if (master != null)
            {
                master.InternalSetupPages();
            }
        }

        /// <summary>
        /// Shows page 0 and gives every page's view model an IsCurrent delegate, so a view model
        /// can ask whether a given view model type is the one on screen.
        /// </summary>
        private void InternalSetupPages()
        {
            ChangePage(0);
            foreach (BaseView page in Pages)
            {
                var viewModel = page.DataContext as BaseProgramViewModel;
                if (viewModel != null)
                {
                    viewModel.DoIsCurrent = (type) => IsCurrent(type);
                }
            }
        }

        /// <summary>
        /// Clamps the index into range and then walks the sequence. With three pages, 5 becomes 2
        /// and -1 becomes 0. It returns null only when Pages is empty.
        /// </summary>
        private UserControl GetPage(int index)
        {
            if (index < 0)
            {
                index = 0;
            }
            else if (index >= Pages.Count())
            {
                index = Pages.Count() - 1;
            }
            var count = 0;
            foreach (var page in Pages)
            {
                if (count == index)
                {
                    return page;
                }
                ++count;
            }
            return null;            
        }

        /// <summary>
        /// Runs itself again synchronously on the dispatcher when called from another thread. It
        /// clamps like GetPage, so DoNextPage on the last of three pages asks for index 3,
        /// reselects index 2 and repeats the whole setup, including OnShown.
        /// </summary>
        private void ChangePage(int index)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => ChangePage(index));
                return;
            }
            if (index < 0)
            {
                index = 0;
            }
            else if (index >= Pages.Count())
            {
                index = Pages.Count() - 1;
            }
            var count = 0;
            foreach (BaseView page in Pages)
            {
                if (count == index)
                {
                    // The shared background brush is applied to each page as it is shown, so every
                    // page matches the host.
                    page.Background = Application.Current.Resources["BackgroundColorBrush"] as Brush;
                    _content.Content = page;
                    _currentPageIndex = index;
                    break;
                }
                ++count;
            }

            // The delegates are set again every time a page becomes current, and they call back
            // into this view. DoPrevPage and DoNextPage compute their target from
            // _currentPageIndex when they run.
            var vm = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
            if (vm != null)
            {
                vm.DoPrevPage = () => ChangePage(_currentPageIndex - 1);
                vm.DoNextPage = () => ChangePage(_currentPageIndex + 1);
                vm.DoButtonUpdate = () => ButtonUpdate();
                vm.DoNewPart = (type, partName) => InsertPart(type, partName);
                vm.DoExistPart = () => UpdatePart();
                vm.DoRefreshPart = (partId) => UpdatePart(partId);
                vm.DoGetPart = () => GetPart();
                vm.DoUpdatePartName = (part, partName) => UpdatePartName(part, partName);
                vm.DoDirectJump = (type) => DirectJump(type);
                // Lets the view model change its subtitle after the page is shown. A non-null
                // subtitle shrinks the title to column 0. Null only hides the subtitle and leaves
                // the title span as it was.
                vm.DoUpdateSubTitle = () =>
                {
                    //append at program title

                    if (vm.SubTitle != null)
                    {
                        Grid.SetColumnSpan(_programTitle, 1);
                        _programSubTitle.Content = vm.SubTitle;
                        _programSubTitle.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        _programSubTitle.Visibility = Visibility.Hidden;
                    }
                };
                // The part border's visibility is set first, because the title margins below
                // depend on it.
                _partBorder.Visibility = vm.IsUsePart ? Visibility.Visible : Visibility.Collapsed;

                // Everything is reset to defaults (full-width title, nothing in column 2, cleared
                // sub-content) before the page's own settings are applied, so nothing carries over
                // from the previous page.
                _programTitle.Visibility = Visibility.Visible;
                if (_partBorder.Visibility == Visibility.Visible)
                {
                    _programTitle.Margin = new Thickness(0, 0, 0, 4);
                    _programSubTitle.Margin = new Thickness(0, 0, 0, 4);
                }
                else
                {
                    _programTitle.Margin = new Thickness(0, 0, 0, 0);
                    _programSubTitle.Margin = new Thickness(0, 0, 0, 0);
                }
                Grid.SetColumnSpan(_programTitle, 3);
                _programSubTitle.Visibility = Visibility.Hidden;
                _subContent.Visibility = Visibility.Hidden;
                _subContent.Children.Clear();

                if (vm.SubTitle != null)
                {
                    Grid.SetColumnSpan(_programTitle, 1);
                    _programSubTitle.Content = vm.SubTitle;
                    _programSubTitle.Visibility = Visibility.Visible;
                }
                // SubContent wins over SubTitle. If both are set, the sub-content is shown and the
                // subtitle is hidden.
                if (vm.SubContent != null)
                {
                    Grid.SetColumnSpan(_programTitle, 1);
                    _subContent.Children.Add(vm.SubContent);
                    _subContent.Visibility = Visibility.Visible;
                    _programSubTitle.Visibility = Visibility.Hidden;
                }
                // In fullscreen the page covers both rows and both columns, so it hides the header
                // and the button strip, and the page is sized 425 by 243.
                if (vm.Fullscreen)
                {
                    _partBorder.Visibility = Visibility.Collapsed;
                    _programTitle.Visibility = Visibility.Collapsed;
                    _programSubTitle.Visibility = Visibility.Collapsed;
                    _subContent.Visibility = Visibility.Collapsed;
                    // staus bar 改為隱藏的話符合 425x243 的 content margine為-1 , 縮回去變成 425x244

                    _content.Margin = new Thickness(0, -1, 0, 0);
                    GetPage(_currentPageIndex).Width = 425;
                    GetPage(_currentPageIndex).Height = 243;
                    Grid.SetColumn(_content, 0);
                    Grid.SetRow(_content, 0);
                    Grid.SetColumnSpan(_content, 2);
                    Grid.SetRowSpan(_content, 2);
                }
                else if (vm.Halfscreen)
                {
                    _partBorder.Visibility = Visibility.Collapsed;
                    _programTitle.Visibility = Visibility.Collapsed;
                    _programSubTitle.Visibility = Visibility.Collapsed;
                    _subContent.Visibility = Visibility.Collapsed;
                    // staus bar 改為隱藏的話符合 425x243 的 content margine為-1 , 縮回去變成 425x244


                    _content.Margin = new Thickness(0, -1, 0, 0);
                    //extreme量測的時候!! 
                    GetPage(_currentPageIndex).Width = 352;
                    GetPage(_currentPageIndex).Height = 243;
                    Grid.SetColumn(_content, 0);
                    Grid.SetRow(_content, 0);
                    Grid.SetColumnSpan(_content, 1);
                    Grid.SetRowSpan(_content, 2);
                }
                else
                {
                    // In normal mode the page sits in row 1, column 0, at 352 by 204. When the
                    // part border is shown, the border's Height is taken off the page height.
                    _content.Margin = new Thickness(0, 0, 0, 0);
                    GetPage(_currentPageIndex).Width = 352;
                    GetPage(_currentPageIndex).Height = 204;
                    if (_partBorder.Visibility == Visibility.Visible)
                        GetPage(_currentPageIndex).Height = 204 - _partBorder.Height;
                    Grid.SetColumn(_content, 0);
                    Grid.SetRow(_content, 1);
                    Grid.SetColumnSpan(_content, 1);
                    Grid.SetRowSpan(_content, 1);
                }
                // OnShown is sent only while the view is visible, so the page reset during a hide
                // does not start a page.
                if (IsVisible)
                {
                    vm.OnShown();
                }
                // Button labels and states are refreshed after the page settings, so the strip
                // always reflects the page that was just selected.
                ButtonUpdate();
            }
        }

        /// <summary>
        /// Copies six texts, enabled flags and custom elements from the current view model. The
        /// view model's arrays must have at least six entries.
        /// </summary>
        private void ButtonUpdate()
        {
            var vm = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
            if (vm != null)
            {
                _button0.Content = vm.ButtonTexts[0];
                _button1.Content = vm.ButtonTexts[1];
                _button2.Content = vm.ButtonTexts[2];
                _button3.Content = vm.ButtonTexts[3];
                _button4.Content = vm.ButtonTexts[4];
                _button5.Content = vm.ButtonTexts[5];

                _button0.IsEnabled = vm.ButtonEnables[0];
                _button1.IsEnabled = vm.ButtonEnables[1];
                _button2.IsEnabled = vm.ButtonEnables[2];
                _button3.IsEnabled = vm.ButtonEnables[3];
                _button4.IsEnabled = vm.ButtonEnables[4];
                _button5.IsEnabled = vm.ButtonEnables[5];

                _customButtonElement0.Content = vm.CustomButtonElements[0];
                _customButtonElement1.Content = vm.CustomButtonElements[1];
                _customButtonElement2.Content = vm.CustomButtonElements[2];
                _customButtonElement3.Content = vm.CustomButtonElements[3];
                _customButtonElement4.Content = vm.CustomButtonElements[4];
                _customButtonElement5.Content = vm.CustomButtonElements[5];

                _customButtonElement0.Visibility = vm.CustomButtonElements[0] != null ? Visibility.Visible : Visibility.Hidden;
                _customButtonElement1.Visibility = vm.CustomButtonElements[1] != null ? Visibility.Visible : Visibility.Hidden;
                _customButtonElement2.Visibility = vm.CustomButtonElements[2] != null ? Visibility.Visible : Visibility.Hidden;
                _customButtonElement3.Visibility = vm.CustomButtonElements[3] != null ? Visibility.Visible : Visibility.Hidden;
                _customButtonElement4.Visibility = vm.CustomButtonElements[4] != null ? Visibility.Visible : Visibility.Hidden;
                _customButtonElement5.Visibility = vm.CustomButtonElements[5] != null ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Compares exact runtime types, so a derived view model type does not count as the given
        /// base type. It returns false when the current page has no BaseProgramViewModel.
        /// </summary>
        private bool IsCurrent(Type type)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => IsCurrent(type));
            }
            var vm = GetPage(_currentPageIndex).DataContext as BaseProgramViewModel;
            if (vm != null)
            {
                return vm.GetType() == type;
            }
            return false;
        }

        /// <summary>
        /// Switches to the first page whose DataContext runtime type equals the given type. Any
        /// DataContext type is compared, not only BaseProgramViewModel. It returns false, and
        /// leaves the page unchanged, when no page matches.
        /// </summary>
        private bool DirectJump(Type type)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => DirectJump(type));
            }
            var count = 0;
            foreach (BaseView page in Pages)
            {
                var vm = page.DataContext;
                if (vm != null)
                {
                    if (vm.GetType() == type)
                    {
                        ChangePage(count);
                        return true;
                    }
                }
                ++count;
            }
            return false;
        }

        /// <summary>
        /// 新增part
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        private int InsertPart(ProgramType type, string partName)
        {
            // Inserts through PartManager using partName, or the text box value when partName is
            // null or empty. It then reads the new row back by the returned id into _currentPart
            // and returns that id.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => InsertPart(type, partName));
            }
            var id = PartManager.InsertPart(string.IsNullOrEmpty(partName) ? _partTextBox.Value : partName, type);
            _currentPart = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", id));

            return id;
        }

        /// <summary>
        /// 更新part
        /// </summary>
        /// <returns></returns>
        private int UpdatePart()
        {
            // Without a DbPart in Attribute, nothing is written: it returns the Id of
            // _currentPart, or -1 when there is none. Otherwise it updates the Attribute part with
            // the text box value and reloads _currentPart by the id that comes back.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => UpdatePart());
            }
            if (Attribute == null || Attribute as DbPart == null)
            {
                return _currentPart == null ? -1 : _currentPart.Id;
            }
            var partId = PartManager.UpdatePart(Attribute as DbPart, _partTextBox.Value);
            _currentPart = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", partId));
            return partId;
        }

        /// <summary>
        /// 更新part(refresh 某個id)
        /// </summary>
        /// <param name="partId"></param>
        /// <returns></returns>
        private int UpdatePart(int partId)
        {
            // Applies the text box value to the part with the given id. It then reloads
            // _currentPart by the id PartManager returns, so the view tracks whichever part was
            // last refreshed.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => UpdatePart(partId));
            }
            var id = PartManager.UpdatePart(partId, _partTextBox.Value);
            _currentPart = Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", id));
            return id;
        }

        private bool UpdatePartName(DbPart part, string partName)
        {
            // Renames the given part without touching _currentPart or the text box. Success means
            // PartManager returned an id of 0 or more.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => UpdatePartName(part, partName));
            }
            var id = PartManager.UpdatePart(part, partName);
            return id >= 0;
        }

        private DbPart GetPart()
        {
            // A part passed in through Attribute is read again from the database by its Id, so
            // callers get the saved state rather than the object that was passed in. Otherwise
            // _currentPart is returned, which may be null.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => GetPart());
            }
            if (Attribute != null && (Attribute as DbPart) != null)
            {
                return Database.SelectFirst<DbPart>(WhereSelector.Gen("Id", (Attribute as DbPart).Id));
            }
            return _currentPart;
        }

        private void OnSetConstant()
        {
            // MeasureDataModel may raise this from another thread, so it is re-dispatched
            // synchronously. The event is dropped while the view is hidden, and when the content
            // is not a BaseView with a BaseProgramViewModel.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnSetConstant());
            }
            else
            {
                if (!this.IsVisible)
                    return;

                BaseView baseView = _content.Content as BaseView;
                if (baseView == null) return;
                var vm = baseView.DataContext as BaseProgramViewModel;
                if (vm == null) return;

                vm.OnSetConstant();

            }
        }

        private void OnMeasure()
        {
            // Same forwarding as OnSetConstant, but for measure events: only the visible current
            // page's view model receives OnMeasure.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnMeasure());
            }
            else
            {
                if (!this.IsVisible)
                    return;

                BaseView baseView = _content.Content as BaseView;
                if (baseView == null) return;
                var vm = baseView.DataContext as BaseProgramViewModel;
                if (vm == null) return;

                vm.OnMeasure();
            }
        }

        private void OnRecord()
        {
            // Same forwarding as OnSetConstant, but for record events: only the visible current
            // page's view model receives OnRecord.
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnRecord());
            }
            else
            {
                if (!this.IsVisible)
                    return;

                BaseView baseView = _content.Content as BaseView;
                if (baseView == null) return;
                var vm = baseView.DataContext as BaseProgramViewModel;
                if (vm == null) return;

                vm.OnRecord();

            }
        }

       
    }
}
