/*
 * Forwards the coordinate-row control's events to its view model and scrolls the list box to the
 * row the view model names whenever items are added or the list is reset.
 */
using ProjectSally.Controls;
using ProjectSally.ViewModel;
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
	/// <summary>
	/// MensekiZahyomenInpView.xaml の相互作用ロジック
	/// </summary>
	public partial class MensekiZahyomenInpView : BaseView
	{
		//	コンストラクタ
		public MensekiZahyomenInpView()
		{
			this.InitializeComponent();
			// DataContext is read once, right after InitializeComponent, so only a context already
			// set at that point is captured and later changes are not seen.
			_vm = this.DataContext as MensekiZahyomenInpViewModel;
			((INotifyCollectionChanged)this.MensekiZahyoListBox.Items).CollectionChanged += ListBoxCollectionChanged;
		}

		//	変数
		private MensekiZahyomenInpViewModel _vm;

		//		イベントハンドラー

		//	座標入力が確定された
		private void ZahyoInputRowControl_CoordSelected(object sender, Controls.ZahyoInputEventArgs e)
		{
			_vm.ZahyoInputed(e);
		}

		//	座標ウィンドウにフォーカスが当たった
		private void ZahyoInputRowControl_GotForcus(object sender, Controls.ZahyoInputEventArgs e)
		{
			_vm.ZahyoGotForcused(e);
		}

		//	リストボックスのアイテムが変更
		private void ListBoxCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Other actions, such as Remove or Replace, leave the scroll position alone.
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Reset:
					// vmから受け取った通知でリストボックスをスクロール
					if (_vm.ScrollIndex > 0) this.MensekiZahyoListBox.ScrollIntoView(this.MensekiZahyoListBox.Items[_vm.ScrollIndex]);
					break;
			}
		}
	}
}
