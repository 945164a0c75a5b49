/*
 * Code-behind for the survey line check screen; the constructor does nothing beyond loading the
 * controls declared in its XAML.
 */
using System.Windows.Controls;

namespace ProjectSally.View
{
    /// <summary>
    /// 測線チェック画面に対応するコードビハインドです。
    /// </summary>
    public partial class OdanSurveySokusenChkView : BaseView
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public OdanSurveySokusenChkView() : base()
        {
            InitializeComponent();
        }
    }
}
