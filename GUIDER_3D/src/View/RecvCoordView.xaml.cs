/*
 * Code-behind for the screen that confirms received coordinates; after loading the XAML it binds a
 * SendRecvCoordViewModel created in Recv mode.
 */
using System.Windows;
using System.Windows.Controls;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    /// <summary>
    /// 読み込んだ座標の確認
    /// </summary>
    public partial class RecvCoordView : BaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecvCoordView()
        {
            InitializeComponent();
            this.DataContext = new SendRecvCoordViewModel(SendRecvMode.Recv);
        }
    }
}
