using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ProjectSally.Model
{
	/// <summary>
	/// このアプリケーション用の基底クラス
	/// </summary>
	public class BaseModel : INotifyPropertyChanged
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected BaseModel()
		{
		}

		/// <summary>
		/// プロパティ変更通知のイベント
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// プロパティ値を変更するメソッド
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="property"></param>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		protected bool Set<T>(ref T property, T value, [CallerMemberName] string name = null)
		{
			// Uses object.Equals, so value types are boxed and setting an equal value raises no
			// notification.
			if (!Equals(property, value)) {
				property = value;
				this.RaisePropertyChanged(name);
				return true;
			}
			return false;
		}

		/// <summary>
		/// プロパティ変更通知を実行するメソッド
		/// </summary>
		/// <param name="name"></param>
		protected virtual void RaisePropertyChanged([CallerMemberName] string name = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
	}
}
