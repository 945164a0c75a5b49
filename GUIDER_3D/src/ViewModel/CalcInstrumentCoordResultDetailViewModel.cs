/*
 * Popup that lists per-backsight detail rows for a resection result, rebuilt from the shared
 * CalcInstrumentCoordModel each time it is shown. Each measurement in PointInfoList is paired with
 * the SelectCoordList entry at the same position. Accepting only runs the base accept and sets no
 * popup result.
 */
using Melvovex.TotalStation.Calc.Resection;
using ProjectSally.Model;
using ProjectSally.Properties;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 後視点測定データ詳細リスト画面用ViewModelクラス
	/// </summary>
	public class CalcInstrumentCoordResultDetailViewModel : BasePopupViewModel
	{
		#region フィールド
		/// <summary>
		/// This field is assigned without Set on the first show, so OnShown raises the change
		/// notice itself.
		/// </summary>
		private ObservableCollection<MeasureInstDetaildata> _measureList;
		#endregion

		#region プロパティ

		/// <summary>
		/// 後視点測定情報
		/// </summary>
		public ObservableCollection<MeasureInstDetaildata> MeasureList
		{
			get
			{
				return _measureList;
			}
			set
			{
				Set(ref _measureList, value, nameof(MeasureList));
			}
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalcInstrumentCoordResultDetailViewModel() : base(PopupType.InstMeasureDetailList)
		{
		}

		/// <summary>
		/// 表示時処理
		/// </summary>
		public override void OnShown()
		{
			SetData();
			RaisePropertyChanged(nameof(MeasureList));
			base.OnShown();
		}

		/// <summary>
		/// 決定押下時
		/// </summary>
		/// <returns></returns>
		public override bool OnAccept()
		{
			return base.OnAccept();
		}

		/// <summary>
		/// VM設定
		/// </summary>
		private void SetData()
		{
			if (_measureList == null)
			{
				_measureList = new ObservableCollection<MeasureInstDetaildata>();
			}
			else
			{
				_measureList.Clear();
			}

			List<ResectionMeasurement> measureList = CalcInstrumentCoordModel.Instance().PointInfoList;

			if (measureList != null)
			{
				// The index is zero-based here, unlike in the list popup. SelectCoordList needs at
				// least as many entries as PointInfoList, or the indexer throws.
				int index = 0;
				foreach (var measure in measureList)
				{
					var md = new MeasureInstDetaildata(measure, CalcInstrumentCoordModel.Instance().SelectCoordList[index]);
					MeasureList.Add(md);
					index++;
				}
			}
		}
	}
}
