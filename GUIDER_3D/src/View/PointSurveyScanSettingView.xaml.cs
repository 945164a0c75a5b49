/*
 * Code-behind for a scan settings screen; it passes a color chosen in a ColorSelector on to the
 * ScanDataItem that the selector is bound to.
 */
using ProjectSally.ViewModel;
using System;

namespace ProjectSally.View
{
    /// <summary>
    /// 点検測量 スキャン設定画面
    /// </summary>
    public partial class PointSurveyScanSettingView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointSurveyScanSettingView()
        {
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// 色選択コントロール内、色変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColorSelector_SelectedColorChanged(object sender, EventArgs e)
        {
            var self = sender as Controls.ColorSelector;
            // The selector's DataContext is its row item; if that is not a ScanDataItem, vm is
            // null and the color change is dropped.
            var vm = self.DataContext as ScanDataItem;
            vm?.SetColor(self.SelectedColor);
        }

        #endregion
    }
}
