/*
 * Connects the view to a TSModeMainViewModel DataContext. On Loaded it hands the view model
 * GetVisible, and each time the view becomes visible it calls OnShown. A DataContext of another
 * type gets neither.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// TSModeMainView.xaml の相互作用ロジック
    /// </summary>
    public partial class TSModeMainView : BaseView
    {
        public TSModeMainView()
        {
            InitializeComponent();

            this.Loaded += (s, e) =>
            {
                var vm = this.DataContext as TSModeMainViewModel;
                if (vm != null)
                {
                    vm.GetVisible = this.GetVisible;
                }
            };
            this.IsVisibleChanged += (s, e) =>
            {
                if (this.IsVisible)
                {
                    var vm = this.DataContext as TSModeMainViewModel;
                    if (vm != null)
                    {
                        vm.OnShown();
                    }
                }
            };
        }

        private async Task<bool> GetVisible()
        {
            bool isVisible = false;
            // IsVisible is read on the UI thread through the Dispatcher, so the view model can
            // await this delegate from any thread.
            await this.Dispatcher.InvokeAsync(() => {
                isVisible = this.IsVisible;
            });
            return await Task.Run(() => isVisible);
        }
    }
}
