/*
 * Hosts a point-survey workflow as a fixed set of pages swapped one at a time into ContentRoot,
 * and forwards measure and record events from the shared MeasureDataModel to the view model of the
 * page on screen. SetPage shows a page, wires that view model's Jump and SetTitle callbacks back
 * to this control and then calls OnStart; JumpPage finds a page by its view model type and hands
 * the index to SetPage. _currentPage is the shared state that the measure, record and hide
 * handlers use to reach the active view model. JumpPage, SetTitle, SetPage, OnMeasure and OnRecord
 * re-run themselves through Dispatcher.Invoke when called off the UI thread.
 */
using ProjectSally.Model;
using ProjectSally.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// PointSurveyManageView.xaml の相互作用ロジック
    /// </summary>
    public partial class PointSurveyManageView : UserControl
    {
        public PointSurveyManageView()
        {
            InitializeComponent();
            // Subscribed once for the control's lifetime; the handlers check IsVisible, so events
            // that arrive while this control is hidden are dropped.
            MeasureDataModel.Instance().SubscribeMeasureEvent(OnMeasure);
            MeasureDataModel.Instance().SubscribeRecordEvent(OnRecord);
        }

        /// <summary>
        /// Index into _pages of the page currently shown; 0 is the main page.
        /// </summary>
        private int _currentPage = 0;
        /// <summary>
        /// Pages are created once with this control and reused each time they are shown; the order
        /// fixes the indexes, and index 0 is both the start page and the only one without the menu
        /// button.
        /// </summary>
        UserControl[] _pages = new UserControl[]
        {
            new PointSurveyMainView(), //0
            new PointSurveySetupView(), //1
            new PointSurveyResectionView(), //2
            new PointSurveyScanView(), //3
            new PointSurveyCollectView(), //4
        };

        /// <summary>
        /// Compares the exact runtime type of each page's view model, so a subclass does not match;
        /// the first match wins, and if none matches no page changes. Example: if the fourth page's
        /// view model has the given type, index reaches 3 and SetPage(3) runs.
        /// </summary>
        private void JumpPage(Type type)
        {
            if ( !Application.Current.Dispatcher.CheckAccess() )
            {
                Application.Current.Dispatcher.Invoke(() => JumpPage(type));
            }
            else
            {

                int index = 0;
                foreach ( UserControl p in _pages )
                {
                    PointSurveyBaseViewModel vm = p.DataContext as PointSurveyBaseViewModel;
                    if ( vm.GetType() == type )
                    {
                        SetPage(index);
                        break;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Lets a page's view model set the header text, marshalled to the UI thread.
        /// </summary>
        private void SetTitle(string title)
        {
            if ( !Application.Current.Dispatcher.CheckAccess() )
            {
                Application.Current.Dispatcher.Invoke(() => SetTitle(title));
            }
            else
            {
                this.pageTitle.Text = title;
            }
        }

        /// <summary>
        /// page must be 0 to 4, a valid _pages index.
        /// </summary>
        private void SetPage( int page )
        {
            if ( !Application.Current.Dispatcher.CheckAccess() )
            {
                Application.Current.Dispatcher.Invoke(() => SetPage(page));
            }
            else
            {
                // The title is cleared so the previous page's text does not stay until the new
                // view model sets its own.
                this.menuButton.Visibility = page == 0 ? Visibility.Hidden : Visibility.Visible;
                this.pageTitle.Text = string.Empty;
                // Clearing first keeps exactly one page in ContentRoot at a time.
                this.ContentRoot.Children.Clear();
                this.ContentRoot.Children.Add(_pages[page]);
                PointSurveyBaseViewModel vm = _pages[page].DataContext as PointSurveyBaseViewModel;
                if ( vm != null )
                {
                    // Callbacks are attached before OnStart so the view model can already jump or
                    // set the title while starting.
                    vm.Jump = (Type type) => JumpPage(type);
                    vm.SetTitle = (string title) => SetTitle(title);
                    vm.OnStart();
                }
                // Recorded so OnMeasure, OnRecord and the hide handler reach this page's view
                // model.
                _currentPage = page;
            }
        }


        /// <summary>
        /// Runs on each measure event; while visible it passes the event to the current page's view
        /// model, and does nothing if that page has no PointSurveyBaseViewModel.
        /// </summary>
        private void OnMeasure()
        {
            if ( !Application.Current.Dispatcher.CheckAccess() )
            {
                Application.Current.Dispatcher.Invoke(() => OnMeasure());   
            }
            else if ( this.IsVisible )
            {
                PointSurveyBaseViewModel vm = _pages[_currentPage].DataContext as PointSurveyBaseViewModel;
                if ( vm == null ) return;
                vm.OnMeasure();
            }
        }

        /// <summary>
        /// Same routing as OnMeasure, for record events.
        /// </summary>
        private void OnRecord()
        {
            if ( !Application.Current.Dispatcher.CheckAccess() )
            {
                Application.Current.Dispatcher.Invoke(() => OnRecord());
            }
            else if ( this.IsVisible )
            {
                PointSurveyBaseViewModel vm = _pages[_currentPage].DataContext as PointSurveyBaseViewModel;
                if ( vm == null ) return;
                vm.OnRecord();
            }
        }


        /// <summary>
        /// Showing always restarts at the main page, which calls OnStart on it again. Hiding ends
        /// the current page and then closes the menu, but if the current page has no
        /// PointSurveyBaseViewModel the early return also skips CloseMenuCommand.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ( this.IsVisible )
            {
                SetPage(0);
            }
            else
            {
                PointSurveyBaseViewModel vm = _pages[_currentPage].DataContext as PointSurveyBaseViewModel;
                if ( vm == null ) return;
                vm.OnEnd();

                PointSurveyManageViewModel manageVm = this.DataContext as PointSurveyManageViewModel;
                manageVm?.CloseMenuCommand.Execute(null);
            }
        }
    }
}
