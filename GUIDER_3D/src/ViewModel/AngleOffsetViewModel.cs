/*
 * Replaces the instrument's current horizontal angle in one of three ways: with a typed DMS value,
 * with the value captured on a first Hold press and applied on the second, or with zero. Each path
 * passes a radian angle and the current MeasureData.HA to AngleManager.SetHorizontalAngle, then
 * resets through ClearValue and hides the popup. OnShown also calls ClearValue, so each showing
 * starts with no hold and an empty entry.
 */
namespace ProjectSally.ViewModel
{
	using System;
	using Melvovex.Calc;
	using ProjectSally.Ssi;

	/// <summary>
	/// 角度オフセット ポップアップ ViewModel
	/// </summary>
	public class AngleOffsetViewModel : BasePopupViewModel
	{
		#region フィールド定義
		private bool _isHold;
		/// <summary>
		/// NaN means "nothing captured" and "nothing entered"; ClearValue puts both fields back to
		/// NaN.
		/// </summary>
		private double _tmpHorizontalAngle = double.NaN;
		private double _horizontalAngle = double.NaN;
		#endregion

		#region プロパティ定義

		/// <summary>
		/// 一時保持フラグ
		/// </summary>
		public bool IsHold
		{
			get { return _isHold; }
			set { this.Set(ref _isHold, value, "IsHold"); }
		}

		/// <summary>
		/// オフセットする水平角
		/// </summary>
		public double HorizontalAngle
		{
			get { return _horizontalAngle; }
			set { this.Set(ref _horizontalAngle, value, "HorizontalAngle"); }
		}

		public SyncCommand DirectSetCommand { get; }

		public SyncCommand HoldCommand { get; }

		public SyncCommand ZeroSetCommand { get; }
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AngleOffsetViewModel() : base(ProjectSally.Model.PopupType.AngleOffset)
		{
			DirectSetCommand = new SyncCommand(DirectSet);
			HoldCommand = new SyncCommand(Hold);
			ZeroSetCommand = new SyncCommand(ZeroSet);
			UseOk = false;
		}
		#endregion

		#region メソッド

		/// <summary>
		/// 入力した水平角を設定します
		/// </summary>
		private void DirectSet()
		{
			// With no value present, nothing is set and the popup stays open.
			if (double.IsNaN(_horizontalAngle))
			{
				return;
			}

			// The entry is held in DMS form, while SetHorizontalAngle is given radians.
			double angle = AngUtil.DmsToRad(_horizontalAngle);
			AngleManager.SetHorizontalAngle(MeasureData.HA, angle, false);
			ClearValue();
			Popup.Hide();
		}

		/// <summary>
		/// 水平角を一時保持、または保持した角度を設定します
		/// </summary>
		private void Hold()
		{
			// The first press captures HA and starts the hold; the second press applies the
			// captured value, even if HA has moved since.
			IsHold = !IsHold;
			if (IsHold)
			{
				MeasureData.HoldStart();
				_tmpHorizontalAngle = MeasureData.HA;
				// Shown in DMS form, the same form that DirectSet reads from the entry field.
				HorizontalAngle = AngUtil.RadToDms(_tmpHorizontalAngle);
			}
			else
			{
				AngleManager.SetHorizontalAngle(MeasureData.HA, _tmpHorizontalAngle, false);
				ClearValue();
				Popup.Hide();
			}
		}

		/// <summary>
		/// 水平角を0に設定します
		/// </summary>
		private void ZeroSet()
		{
			AngleManager.SetHorizontalAngle(MeasureData.HA, 0d, false);
			ClearValue();
			Popup.Hide();
		}

		private void ClearValue()
		{
			// HoldEnd runs on every clear, including when no hold was started, as when OnShown
			// calls this.
			MeasureData.HoldEnd();
			IsHold = false;
			_tmpHorizontalAngle = double.NaN;
			HorizontalAngle = double.NaN;
		}

		public override void OnShown()
		{
			ClearValue();
		}
		#endregion
	}
}
