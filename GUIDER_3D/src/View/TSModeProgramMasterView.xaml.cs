/*
 * Shows one page at a time from Pages, framed by a bound title bar, four command buttons on the
 * right and four toggle buttons on the left that act as a group. Assigning Pages or hiding the
 * view goes through ChangePage. ChangePage sizes the page, puts it in the content slot and resets
 * the toggles. It also gives the page's BaseTSModeProgramViewModel delegates for paging, button
 * refresh, direct jumps and title changes, then refreshes captions through ButtonUpdate. A click
 * reaches the current page's view model only when that slot has a caption. The view-model
 * delegates and the MeasureDataModel events are moved onto the UI dispatcher before they touch any
 * control.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using Button = System.Windows.Controls.Button;
using System.Windows.Data;                  // Binding
using System.Windows.Media;
using System.Windows.Controls.Primitives;

using ProjectSally.ViewModel;              // BaseTSModeProgramViewModel
using ProjectSally.Model;                  // MeasureDataModel

namespace ProjectSally.View
{
    public class TSModeProgramMasterView : BaseView
    {
        #region Methods

        /// <summary>
        /// Builds the whole control tree in code. The master grid has 4 rows and 3 columns: row 0
        /// is the title, rows 1 and 3 are 8-pixel spacers, and row 2 holds the left toggles, the
        /// page slot and the right buttons. The MeasureDataModel subscriptions are made last, after
        /// every control they reach exists.
        /// </summary>
        public TSModeProgramMasterView()
        {
            // NaN is WPF's auto size, so the view takes the size of its content instead of a fixed
            // width or height.
            this.Width = Double.NaN;
            this.Height = Double.NaN;

            this.Background = Application.Current.Resources["BackgroundColorBrush"] as Brush;

            Grid masterGrid = new Grid() { Margin = new Thickness(4) };

            // Auto columns fit their buttons, and the star column gives every remaining width to
            // the page slot between them.
            ColumnDefinition mgColumnDef0 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto)}; // 토글버튼
            ColumnDefinition mgColumnDef1 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star)}; // 콘텐츠 뷰
            ColumnDefinition mgColumnDef2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto)}; // 버튼
            RowDefinition mgRowDef0 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto)}; // 타이틀
            RowDefinition mgRowDef1 = new RowDefinition() { Height = new GridLength(8) };
            RowDefinition mgRowDef2 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star)}; // 콘텐츠 뷰, 버튼, 토글버튼
            RowDefinition mgRowDef3 = new RowDefinition() { Height = new GridLength(8) };

            masterGrid.ColumnDefinitions.Add(mgColumnDef0);
            masterGrid.ColumnDefinitions.Add(mgColumnDef1);
            masterGrid.ColumnDefinitions.Add(mgColumnDef2);

            masterGrid.RowDefinitions.Add(mgRowDef0);
            masterGrid.RowDefinitions.Add(mgRowDef1);
            masterGrid.RowDefinitions.Add(mgRowDef2);
            masterGrid.RowDefinitions.Add(mgRowDef3);
            this.AddChild(masterGrid);

            Border titleBorder = new Border()
            {
                BorderBrush = Brushes.Black,
                BorderThickness = new Thickness(1),
                Background = new SolidColorBrush(Color.FromArgb(255, 255, 206, 0)),
                Padding = new Thickness(1)
            };
            // Spans all three columns. With no Grid.SetRow call it stays in row 0, above the
            // spacer row.
            Grid.SetColumnSpan(titleBorder, 3);

            // The converter turns points into device-independent pixels at 96/72. So 14pt is about
            // 18.67, the 11pt right buttons are about 14.67, and the 12pt toggles are exactly 16.
            _programTitle = new TextBlock()
            {
                Style = Application.Current.Resources["DefaultTextBlockStyle"] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFromString("14pt"),
                FontWeight = FontWeights.SemiBold,

                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };            

            // The title follows ProgramTitle on the ProgramMasterModel singleton until ChangeTitle
            // assigns text directly. RevertTitle rebuilds this same binding.
            Binding titleProgramTitle = new Binding("ProgramTitle")
            {
                Source = ProgramMasterModel.Instance()
            };
            _programTitle.SetBinding(TextBlock.TextProperty, titleProgramTitle);
            titleBorder.Child = _programTitle;

            masterGrid.Children.Add(titleBorder);

            // Seven rows in total: four equal star rows hold the buttons at rows 0, 2, 4 and 6,
            // and the fixed rows 1, 3 and 5 give 2-pixel gaps.
            Grid buttonGrid = new Grid() { Margin = new Thickness(2) };

            RowDefinition bgRowDef0 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            buttonGrid.RowDefinitions.Add(bgRowDef0);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            RowDefinition bgRowDef1 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            buttonGrid.RowDefinitions.Add(bgRowDef1);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            RowDefinition bgRowDef2 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            buttonGrid.RowDefinitions.Add(bgRowDef2);
            buttonGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            RowDefinition bgRowDef3 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            buttonGrid.RowDefinitions.Add(bgRowDef3);

            button0 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("11pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 62,
            };
            // The page is looked up at click time from _currentPageIndex, so this one handler
            // always targets the page now shown. An empty ButtonTexts[0] marks an unused slot, and
            // the click is dropped even if the button is enabled.
            button0.Click += new RoutedEventHandler((s, e) =>
            {
                var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                if (vm != null)
                {
                    if (!string.IsNullOrEmpty(vm.ButtonTexts[0]))
                        vm.OnButton0();
                }
            });

            Grid.SetRow(button0, 0);
            buttonGrid.Children.Add(button0);

            button1 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("11pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 62,
            };
            // Same rule as button0, using slot 1 of ButtonTexts and OnButton1.
            button1.Click += new RoutedEventHandler((s, e) =>
            {
                var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                if (vm != null)
                {
                    if (!string.IsNullOrEmpty(vm.ButtonTexts[1]))
                        vm.OnButton1();
                }
            });

            Grid.SetRow(button1, 2);
            buttonGrid.Children.Add(button1);

            button2 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("11pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 62,
            };
            // Same rule as button0, using slot 2 of ButtonTexts and OnButton2.
            button2.Click += new RoutedEventHandler((s, e) =>
            {
                var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                if (vm != null)
                {
                    if (!string.IsNullOrEmpty(vm.ButtonTexts[2]))
                        vm.OnButton2();
                }
            });

            Grid.SetRow(button2, 4);
            buttonGrid.Children.Add(button2);

            button3 = new Button()
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("11pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 62,
            };
            // Same rule as button0, using slot 3 of ButtonTexts and OnButton3.
            button3.Click += new RoutedEventHandler((s, e) =>
            {
                var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                if (vm != null)
                {
                    if (!string.IsNullOrEmpty(vm.ButtonTexts[3]))
                        vm.OnButton3();
                }
            });

            Grid.SetRow(button3, 6);
            buttonGrid.Children.Add(button3);

            Grid.SetColumn(buttonGrid, 2);
            Grid.SetRow(buttonGrid, 2);
            masterGrid.Children.Add(buttonGrid);


            #region Adding Left button

            // ChangePage collapses this grid. It becomes visible again only while the view is
            // shown and the current view model's EnableLeftButton is true.
            _leftGrid = new Grid() { Margin = new Thickness(2) };

            RowDefinition lgRowDef0 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            _leftGrid.RowDefinitions.Add(lgRowDef0);
            _leftGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            RowDefinition lgRowDef1 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            _leftGrid.RowDefinitions.Add(lgRowDef1);
            _leftGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            RowDefinition lgRowDef2 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            _leftGrid.RowDefinitions.Add(lgRowDef2);
            _leftGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(2) });
            RowDefinition lgRowDef3 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            _leftGrid.RowDefinitions.Add(lgRowDef3);

            _leftButton0 = new ToggleButton()
            {
                Style = Application.Current.Resources[typeof(ToggleButton)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("12pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 52,
            };
            // ToggleButton flips IsChecked before raising Click, so this handler sees the new
            // state. While the fourth toggle has no caption the group is locked: all flags are
            // cleared and only the one in _toggleState is restored. Example: _toggleState is 1 and
            // toggle 0 is clicked. Toggles 0 and 1 are both checked, the reset leaves only 1
            // checked, and no view-model call is made.
            _leftButton0.Click += new RoutedEventHandler((s, e) =>
            {
                if (string.IsNullOrEmpty((string)_leftButton3.Content))
                {
                    _leftButton0.IsChecked = false;
                    _leftButton1.IsChecked = false;
                    _leftButton2.IsChecked = false;
                    _leftButton3.IsChecked = false;

                    switch (_toggleState)
                    {
                        case 0:
                            _leftButton0.IsChecked = true;
                            break;
                        case 1:
                            _leftButton1.IsChecked = true;
                            break;
                        case 2:
                            _leftButton2.IsChecked = true;
                            break;
                        case 3:
                            _leftButton3.IsChecked = true;
                            break;
                    }

                    return;
                }

                // CheckState keeps exactly one toggle checked. Clicking the toggle that is already
                // selected unchecks it, CheckState checks it again, and OnLeftButton0 runs again.
                this.CheckState((ToggleButton)s);

                if (_leftButton0.IsChecked == true)
                {
                    // Records the selection so the locked branch can restore it. ChangePage resets
                    // it to 0.
                    _toggleState = 0;
                    var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                    if (vm != null)
                    {
                        if (!string.IsNullOrEmpty(vm.LeftButtonTexts[0]))
                            vm.OnLeftButton0();
                    }
                }
            });

            Grid.SetRow(_leftButton0, 0);
            _leftGrid.Children.Add(_leftButton0);

            _leftButton1 = new ToggleButton()
            {
                Style = Application.Current.Resources[typeof(ToggleButton)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("12pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 52,
            };
            // Same lock and radio logic as _leftButton0, but for index 1, setting _toggleState to
            // 1 and calling OnLeftButton1.
            _leftButton1.Click += new RoutedEventHandler((s, e) =>
            {
                if (string.IsNullOrEmpty((string)_leftButton3.Content))
                {
                    _leftButton0.IsChecked = false;
                    _leftButton1.IsChecked = false;
                    _leftButton2.IsChecked = false;
                    _leftButton3.IsChecked = false;

                    switch (_toggleState)
                    {
                        case 0:
                            _leftButton0.IsChecked = true;
                            break;
                        case 1:
                            _leftButton1.IsChecked = true;
                            break;
                        case 2:
                            _leftButton2.IsChecked = true;
                            break;
                        case 3:
                            _leftButton3.IsChecked = true;
                            break;
                    }

                    return;
                }

                this.CheckState((ToggleButton)s);

                if (_leftButton1.IsChecked == true)
                {
                    _toggleState = 1;
                    var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                    if (vm != null)
                    {
                        if (!string.IsNullOrEmpty(vm.LeftButtonTexts[1]))
                            vm.OnLeftButton1();
                    }
                }
            });

            Grid.SetRow(_leftButton1, 2);
            _leftGrid.Children.Add(_leftButton1);

            _leftButton2 = new ToggleButton()
            {
                Style = Application.Current.Resources[typeof(ToggleButton)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("12pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 52,
            };
            // Same lock and radio logic as _leftButton0, but for index 2, setting _toggleState to
            // 2 and calling OnLeftButton2.
            _leftButton2.Click += new RoutedEventHandler((s, e) =>
            {
                if (string.IsNullOrEmpty((string)_leftButton3.Content))
                {
                    _leftButton0.IsChecked = false;
                    _leftButton1.IsChecked = false;
                    _leftButton2.IsChecked = false;
                    _leftButton3.IsChecked = false;

                    switch (_toggleState)
                    {
                        case 0:
                            _leftButton0.IsChecked = true;
                            break;
                        case 1:
                            _leftButton1.IsChecked = true;
                            break;
                        case 2:
                            _leftButton2.IsChecked = true;
                            break;
                        case 3:
                            _leftButton3.IsChecked = true;
                            break;
                    }

                    return;
                }

                this.CheckState((ToggleButton)s);

                if (_leftButton2.IsChecked == true)
                {
                    _toggleState = 2;
                    var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                    if (vm != null)
                    {
                        if (!string.IsNullOrEmpty(vm.LeftButtonTexts[2]))
                            vm.OnLeftButton2();
                    }
                }
            });

            Grid.SetRow(_leftButton2, 4);
            _leftGrid.Children.Add(_leftButton2);

            _leftButton3 = new ToggleButton()
            {
                Style = Application.Current.Resources[typeof(ToggleButton)] as Style,
                Padding = new Thickness(0),
                FontSize = (double)new FontSizeConverter().ConvertFromString("12pt"),
                FontWeight = FontWeights.SemiBold,
                Width = 52,
            };
            // Same lock and radio logic as _leftButton0, but for index 3. The lock test reads this
            // toggle's own caption, so an empty fourth toggle can never become the selection.
            _leftButton3.Click += new RoutedEventHandler((s, e) =>
            {
                if (string.IsNullOrEmpty((string)_leftButton3.Content))
                {
                    _leftButton0.IsChecked = false;
                    _leftButton1.IsChecked = false;
                    _leftButton2.IsChecked = false;
                    _leftButton3.IsChecked = false;

                    switch (_toggleState)
                    {
                        case 0:
                            _leftButton0.IsChecked = true;
                            break;
                        case 1:
                            _leftButton1.IsChecked = true;
                            break;
                        case 2:
                            _leftButton2.IsChecked = true;
                            break;
                        case 3:
                            _leftButton3.IsChecked = true;
                            break;
                    }

                    return;
                }

                this.CheckState((ToggleButton)s);

                if (_leftButton3.IsChecked == true)
                {
                    _toggleState = 3;
                    var vm = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
                    if (vm != null)
                    {
                        if (!string.IsNullOrEmpty(vm.LeftButtonTexts[3]))
                            vm.OnLeftButton3();
                    }
                }
            });

            Grid.SetRow(_leftButton3, 6);
            _leftGrid.Children.Add(_leftButton3);


            Grid.SetColumn(_leftGrid, 0);
            Grid.SetRow(_leftGrid, 2);
            masterGrid.Children.Add(_leftGrid);

            #endregion
            

            // _content is created by its field initializer, which runs before this constructor
            // body, so it already exists here. ChangePage later swaps each page into it.
            Border contentBorder = new Border()
            {
                BorderBrush = Brushes.Black,
                BorderThickness = new Thickness(1),
                Margin = new Thickness(0,2,0,2),
                Child = _content
            };
            Grid.SetColumn(contentBorder, 1);
            Grid.SetRow(contentBorder, 2);
            masterGrid.Children.Add(contentBorder);

            // On hide, ChangePage(0) runs while IsVisible is false, so it resets without calling
            // OnShown. OnEnd is then called on every page's view model, not only the shown one. On
            // show, page 0 is used because hiding has already reset to it.
            this.IsVisibleChanged += new DependencyPropertyChangedEventHandler((s, e) =>
            {
                if (!this.IsVisible)
                {
                    this.ChangePage(0);
                    foreach (var page in this.Pages)
                    {
                        var vm = page.DataContext as BaseTSModeProgramViewModel;
                        if (vm != null)
                            vm.OnEnd();
                    }
                }
                else
                {
                    var vm = this.GetPage(0).DataContext as BaseTSModeProgramViewModel;
                    if (vm != null)
                    {
                        if (vm.EnableLeftButton)
                            _leftGrid.Visibility = Visibility.Visible;
                        vm.OnShown();
                    }
                }
            });

            // OnRecord and OnMeasure move themselves onto the UI dispatcher, so these events may
            // arrive on any thread.
            MeasureDataModel.Instance().SubscribeRecordEvent(this.OnRecord);
            MeasureDataModel.Instance().SubscribeMeasureEvent(this.OnMeasure);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs when a new value is assigned to Pages, not when the existing sequence changes. It
        /// shows the first page.
        /// </summary>
        private static void OnPagesPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = d as TSModeProgramMasterView;
            if (view != null)
            {
                view.InternalSetupPages();
            }
        }

        private void InternalSetupPages()
        {
            ChangePage(0);
        }

        /// <summary>
        /// Clamps the index into 0..Count-1 and then walks the sequence, because an IEnumerable has
        /// no indexer. With 3 pages, 5 becomes 2 and -1 becomes 0. With no pages the clamp yields
        /// -1, nothing matches, and null is returned.
        /// </summary>
        private UserControl GetPage(int index)
        {
            if (index < 0)
                index = 0;
            else if (index >= this.Pages.Count())
                index = this.Pages.Count() - 1;

            int i = 0;
            foreach (var page in this.Pages)
            {
                if (i == index)
                    return page;
                i++;
            }

            return null;
        }

        /// <summary>
        /// Dispatcher.Invoke is synchronous, so a caller on another thread waits until the switch
        /// has finished.
        /// </summary>
        private void ChangePage(int index)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => ChangePage(index));
                return;
            }

            // Because of this clamp, DoPrevPage on the first page or DoNextPage on the last one
            // reloads the same page. That still resets the toggles and calls OnShown again.
            if (index < 0)
                index = 0;
            else if (index >= this.Pages.Count())
                index = this.Pages.Count() - 1;

            int i = 0;

            foreach (var page in this.Pages)
            {
                if (i == index)
                {
                    page.Background = Application.Current.Resources["BackgroundColorBrush"] as Brush;
                    var vm = page.DataContext as BaseTSModeProgramViewModel;
                    if (vm != null)
                    {
                        // 349 − 293 = 56, which is one 52-wide toggle plus the left grid's 2-pixel
                        // margin on each side. The page narrows by exactly the column the toggles
                        // take.
                        page.Width = vm.EnableLeftButton ? 293 : 349;
                    }
                    else
                    {
                        page.Width = 349;
                    }
                    page.Height = 172;
                    // This is the only place that places a page in the slot and updates
                    // _currentPageIndex.
                    _content.Content = page;
                    _currentPageIndex = index;
                    break;
                }
                i++;
            }

            // Read through the index just stored, so this is the view model of the page just
            // shown.
            var tsModeVM = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
            if (tsModeVM != null)
            {
                // Collapsed first. It is shown again below only if the view is visible and the new
                // view model enables it.
                _leftGrid.Visibility = Visibility.Collapsed;

                // Each page change starts with toggle 0 selected.
                _toggleState = 0;
                _leftButton0.IsChecked = true;
                _leftButton1.IsChecked = false;
                _leftButton2.IsChecked = false;
                _leftButton3.IsChecked = false;

                // The lambdas read _currentPageIndex when they run, so paging is relative to
                // whatever page is current at that moment. Each visited view model gets its own
                // set of delegates.
                tsModeVM.DoPrevPage = () => this.ChangePage(_currentPageIndex - 1);
                tsModeVM.DoNextPage = () => this.ChangePage(_currentPageIndex + 1);
                tsModeVM.DoButtonUpdate = () => this.ButtonUpdate();
                tsModeVM.DoDirectJump = type => this.DirectJump(type);
                tsModeVM.DoChangeTitle = title => this.ChangeTitle(title);
                tsModeVM.DoRevertTitle = () => this.RevertTitle();

                _programTitle.Margin = new Thickness(0, 0, 0, 4);

                // While hidden, OnShown is left to the IsVisibleChanged handler, which calls it
                // for page 0 when the view appears.
                if (IsVisible)
                {
                    if (tsModeVM.EnableLeftButton)
                        _leftGrid.Visibility = Visibility.Visible;

                    tsModeVM.OnShown();
                }

                // Runs after OnShown, so captions and enable flags set there are picked up.
                this.ButtonUpdate();
            }
        }

        /// <summary>
        /// Copies four captions and four enable flags for each side, so each view-model array needs
        /// at least four entries. There is no dispatcher check here, so DoButtonUpdate must be
        /// called on the UI thread.
        /// </summary>
        private void ButtonUpdate()
        {
            var tsModeVM = this.GetPage(_currentPageIndex).DataContext as BaseTSModeProgramViewModel;
            if (tsModeVM != null)
            {
                button0.Content = tsModeVM.ButtonTexts[0];
                button1.Content = tsModeVM.ButtonTexts[1];
                button2.Content = tsModeVM.ButtonTexts[2];
                button3.Content = tsModeVM.ButtonTexts[3];

                button0.IsEnabled = tsModeVM.ButtonEnables[0];
                button1.IsEnabled = tsModeVM.ButtonEnables[1];
                button2.IsEnabled = tsModeVM.ButtonEnables[2];
                button3.IsEnabled = tsModeVM.ButtonEnables[3];

                _leftButton0.Content = tsModeVM.LeftButtonTexts[0];
                _leftButton1.Content = tsModeVM.LeftButtonTexts[1];
                _leftButton2.Content = tsModeVM.LeftButtonTexts[2];
                _leftButton3.Content = tsModeVM.LeftButtonTexts[3];

                _leftButton0.IsEnabled = tsModeVM.LeftButtonEnables[0];
                _leftButton1.IsEnabled = tsModeVM.LeftButtonEnables[1];
                _leftButton2.IsEnabled = tsModeVM.LeftButtonEnables[2];
                _leftButton3.IsEnabled = tsModeVM.LeftButtonEnables[3];

                return;
            }
        }

        /// <summary>
        /// Compares the exact runtime type of each DataContext, so a subclass of type does not
        /// match. It jumps to the first match and returns true, or returns false if no page
        /// matches. Invoke returns the bool across threads.
        /// </summary>
        private bool DirectJump(Type type)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                return Application.Current.Dispatcher.Invoke(() => DirectJump(type));
            }

            var acc = 0;
            foreach (var page in Pages)
            {
                var tsModeVM = page.DataContext;
                if (tsModeVM != null && tsModeVM.GetType() == type)
                {
                    ChangePage(acc);
                    return true;
                }
                acc++;
            }

            return false;
        }

        /// <summary>
        /// Assigning Text directly replaces the one-way binding from the constructor. Later
        /// ProgramTitle changes stay hidden until RevertTitle runs.
        /// </summary>
        private void ChangeTitle(string title)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => ChangeTitle(title));
                return;
            }
            _programTitle.Text = title;
        }

        /// <summary>
        /// Rebuilds the ProgramTitle binding, which replaces any text set by ChangeTitle and
        /// restores live updates.
        /// </summary>
        private void RevertTitle()
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => RevertTitle());
                return;
            }
            Binding titleProgramTitle = new Binding("ProgramTitle")
            {
                Source = ProgramMasterModel.Instance()
            };
            _programTitle.SetBinding(TextBlock.TextProperty, titleProgramTitle);
        }

        /// <summary>
        /// Events are dropped while the view is hidden. The target is the page actually held in
        /// _content, not one looked up by index, and it must be a BaseView whose DataContext is a
        /// BaseTSModeProgramViewModel.
        /// </summary>
        private void OnMeasure()
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnMeasure());
                return;
            }

            if (IsVisible)
            {
                if (_content.Content is BaseView currPage)
                {
                    if (currPage.DataContext is BaseTSModeProgramViewModel vm)
                        vm.OnMeasure();
                }
            }
        }

        /// <summary>
        /// Follows the same rules as OnMeasure but forwards record events to OnRecord.
        /// </summary>
        private void OnRecord()
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnRecord());
                return;
            }

            if (IsVisible)
            {
                if (_content.Content is BaseView currPage)
                {
                    if (currPage.DataContext is BaseTSModeProgramViewModel vm)
                        vm.OnRecord();
                }
            }
        }

        /// <summary>
        /// Runs after the click has already flipped baseToggle. If all four are off, the selected
        /// toggle was just unchecked, so it is checked again. Otherwise every other checked toggle
        /// is cleared. Example: toggle 2 is selected and toggle 0 is clicked. Both are checked, so
        /// toggle 2 is cleared and 0 remains.
        /// </summary>
        private void CheckState(ToggleButton baseToggle)
        {
            if (!_leftButton0.IsChecked.Value && !_leftButton1.IsChecked.Value && !_leftButton2.IsChecked.Value && !_leftButton3.IsChecked.Value)
            {
                baseToggle.IsChecked = true;
                return;
            }

            if (_leftButton0.IsChecked.Value && !baseToggle.Equals(_leftButton0))
            {
                _leftButton0.IsChecked = false;
            }
            if (_leftButton1.IsChecked.Value && !baseToggle.Equals(_leftButton1))
            {
                _leftButton1.IsChecked = false;
            }
            if (_leftButton2.IsChecked.Value && !baseToggle.Equals(_leftButton2))
            {
                _leftButton2.IsChecked = false;
            }
            if (_leftButton3.IsChecked.Value && !baseToggle.Equals(_leftButton3))
            {
                _leftButton3.IsChecked = false;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The slot that holds the shown page. It is created once and only its Content changes.
        /// </summary>
        private readonly ContentControl _content     = new ContentControl();
        /// <summary>
        /// Position in Pages of the shown page. Only ChangePage writes it, and the click handlers
        /// and delegates read it.
        /// </summary>
        private int _currentPageIndex = 0;
        /// <summary>
        /// Index 0..3 of the selected left toggle. It is restored by the locked branch and reset to
        /// 0 by ChangePage.
        /// </summary>
        private int _toggleState = 0;

        #endregion

        #region Public Properties
        public IEnumerable<BaseView> Pages
        {
            get { return (IEnumerable<BaseView>)GetValue(PagesProperty); }
            set { SetValue(PagesProperty, value); }
        }

        /// <summary>
        /// The default value is an empty List&lt;BaseView&gt;. The callback means every assignment
        /// to Pages goes through ChangePage(0).
        /// </summary>
        public static readonly DependencyProperty PagesProperty
            = DependencyProperty.Register("Pages", typeof(IEnumerable<BaseView>), typeof(TSModeProgramMasterView),
            new PropertyMetadata(new List<BaseView>(), OnPagesPropertyChangedCallback));

        #endregion


        #region Private Members
        /// <summary>
        /// Right-hand command buttons. ButtonUpdate sets their captions from ButtonTexts and
        /// IsEnabled from ButtonEnables.
        /// </summary>
        private Button button0;
        private Button button1;
        private Button button2;
        private Button button3;

        /// <summary>
        /// Hosts the left toggles. Its Visibility follows EnableLeftButton of the current view
        /// model.
        /// </summary>
        private Grid _leftGrid;
        private ToggleButton _leftButton0;
        private ToggleButton _leftButton1;
        private ToggleButton _leftButton2;
        private ToggleButton _leftButton3;

        /// <summary>
        /// Title text shown in the top bar, either bound to ProgramTitle or set directly by
        /// ChangeTitle.
        /// </summary>
        private TextBlock _programTitle;
        #endregion
    }
}
