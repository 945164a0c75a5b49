/*
 * Code-behind for a BaseView with no logic of its own; its constructor only loads the layout
 * defined in its XAML.
 */
using ProjectSally.Controls;
using ProjectSally.ViewModel;
using System.Windows;
using System.Windows.Controls;


namespace ProjectSally.View
{
   /// <summary>
   /// MakeTrvReferenceView.xaml の相互作用ロジック
   /// </summary>
   public partial class MakeTrvReferenceView : BaseView
   {
      //	コンストラクタ
      public MakeTrvReferenceView()
      {
         this.InitializeComponent();
      }
   }

}
