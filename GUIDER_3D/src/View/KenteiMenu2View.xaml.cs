/*
 * Relays MeasureDataModel measure and record events to the KenteiMenuBaseViewModel held in
 * DataContext, and reports visibility changes as OnShown or OnHide. The constructor subscribes
 * once. Each handler hops to the UI dispatcher thread before checking IsVisible, so a hidden view
 * drops the event.
 */
using System.Windows;
using System.Windows.Controls;

using ProjectSally.ViewModel;
using ProjectSally.Model;

namespace ProjectSally.View
{
    public partial class KenteiMenu2View : UserControl
    {
        #region 生成・破棄

        public KenteiMenu2View()
        {
            InitializeComponent();

            MeasureDataModel.Instance().SubscribeMeasureEvent(OnMeasure);
            MeasureDataModel.Instance().SubscribeRecordEvent(OnRecord);
        }

        #endregion

        #region イベント処理

        private void OnMeasure()
        {
            // Off the UI thread, Invoke runs this method again on the dispatcher thread and blocks
            // until it returns; the early return keeps it from running twice.
            if(!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnMeasure());
                return;
            }

            // The view model is called only while visible; the as-cast yields null for a
            // DataContext of another type.
            if (this.IsVisible)
            {
                var viewModel = this.DataContext as KenteiMenuBaseViewModel;
                viewModel?.OnMeasure();
            }
        }

        private void OnRecord()
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => OnRecord());
                return;
            }

            if (this.IsVisible)
            {
                var viewModel = this.DataContext as KenteiMenuBaseViewModel;
                viewModel?.OnRecord();
            }
        }

        /// <summary>
        /// Becoming visible calls OnShown and becoming hidden calls OnHide, skipped when
        /// DataContext is not a KenteiMenuBaseViewModel.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                var viewModel = this.DataContext as KenteiMenuBaseViewModel;
                viewModel?.OnShown();
            }
            else
            {
                var viewModel = this.DataContext as KenteiMenuBaseViewModel;
                viewModel?.OnHide();
            }
        }

        #endregion
    }
}
