/*
 * Code-behind for the screen that confirms coordinates to send; after loading the XAML it binds a
 * SendRecvCoordViewModel created in Send mode.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 送信する座標の確認
    /// </summary>
    public partial class SendCoordView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SendCoordView()
        {
            InitializeComponent();
            this.DataContext = new SendRecvCoordViewModel(SendRecvMode.Send);
        }
    }
}
