/*
 * Fills a popup list with one row per backsight measurement held by the shared
 * CalcInstrumentCoordModel, pairing each measurement with the coordinate at the same position in
 * SelectCoordList. OnShown rebuilds the rows and then announces MeasureList. A row reaches the
 * popup's caller in one of two ways: the select command returns the tapped row and hides the popup
 * at once, or accepting returns SelectData.
 */
using Melvovex.TotalStation.Calc.Resection;
using ProjectSally.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 後視点測定データリスト画面用ViewModelクラス
	/// </summary>
	public class CalcInstrumentCoordListViewModel : BasePopupViewModel
	{
		#region フィールド
		/// <summary>
		/// On the first show this field is assigned without Set, so the RaisePropertyChanged call
		/// in OnShown is what lets the view pick up the new collection; on later shows it is
		/// cleared and refilled.
		/// </summary>
		private ObservableCollection<MeasureInstdata> _measureList;

		private MeasureInstdata _selectData;
		#endregion

		#region プロパティ
		/// <summary>
		/// 後視点測定情報
		/// </summary>
		public ObservableCollection<MeasureInstdata> MeasureList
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

		public MeasureInstdata SelectData
		{
			get
			{
				return _selectData;
			}
			set
			{
				Set(ref _selectData, value, nameof(SelectData));
			}
		}
		#endregion

		#region コマンド

		/// <summary>
		/// 選択押下時Command
		/// </summary>
		public SyncCommand<MeasureInstdata> SelectCommand { get; }
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalcInstrumentCoordListViewModel() : base(PopupType.InstMeasureList)
		{
			SelectCommand = new SyncCommand<MeasureInstdata>(SelectMeasureData);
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
			Popup.SetPopupResult(SelectData);
			return base.OnAccept();
		}

		/// <summary>
		/// 選択押下時
		/// </summary>
		/// <param name="data"></param>
		private void SelectMeasureData(MeasureInstdata data)
		{
			Popup.SetPopupResult(data);
			Popup.Hide();
		}

		/// <summary>
		/// VM設定
		/// </summary>
		private void SetData()
		{
			if (_measureList == null)
			{
				_measureList = new ObservableCollection<MeasureInstdata>();
			}
			else
			{
				_measureList.Clear();
			}

			// SelectCoordList must hold at least as many entries as PointInfoList, since row n
			// reads entry n-1.
			List<ResectionMeasurement> measureList = CalcInstrumentCoordModel.Instance().PointInfoList;

			if (measureList != null)
			{
				// Row numbers start at 1 for display; e.g. the third measurement gets index 3 and
				// reads SelectCoordList[2].
				int index = 1;
				foreach (var measure in measureList)
				{
					var md = new MeasureInstdata(index, measure, CalcInstrumentCoordModel.Instance().SelectCoordList[index - 1]);
					index++;
					MeasureList.Add(md);
				}
			}
		}
	}
}
