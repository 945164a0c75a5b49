/*
 * Base for popup view models: marks the model as a popup of the given PopupType and carries an
 * attribute object plus cancel and OK flags. The On* methods are hooks that derived popups
 * override; the defaults accept and close by returning true and do nothing on show or forced
 * close.
 */
namespace ProjectSally.ViewModel
{
	using System.Threading.Tasks;

	/// <summary>
	/// ポップアップ ViewModel 基底クラス
	/// </summary>
	public class BasePopupViewModel : BaseViewModel
	{
		#region プロパティ定義

		/// <summary>
		/// 表示時に渡された属性
		/// </summary>
		protected object Attribute { get; private set; }

		/// <summary>
		/// キャンセル可能フラグ
		/// </summary>
		public bool IsCancelable { get; set; } = true;

		/// <summary>
		/// OKボタン使用フラグ
		/// </summary>
		public bool UseOk { get; set; } = true;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BasePopupViewModel(ProjectSally.Model.PopupType type)
		{
			IsPopup = true;
			PopupType = type;
		}
		#endregion

		#region メソッド

		/// <summary>
		/// 属性を設定します
		/// </summary>
		public void Attributes(object attr)
		{
			Attribute = attr;
		}

		public virtual bool OnAccept()
		{
			return true;
		}

		public virtual async Task<bool> OnAcceptAsync()
		{
			// Task.Run wraps a constant true, so the default async hook completes on a thread-pool
			// thread.
			return await Task.Run(() => true);
		}

		public virtual bool OnClose()
		{
			return true;
		}

		public virtual async Task<bool> OnCloseAsync()
		{
			return await Task.Run(() => true);
		}

		public virtual void OnForceClose()
		{
		}

		public virtual void OnShown()
		{
		}
		#endregion
	}
}
