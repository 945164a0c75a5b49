/*
 * A popup for choosing an attribute code. It reads the candidate list from zoku.dat and shows it
 * as rows. It preselects the row matching the code passed in as Attribute. OnAccept returns the
 * current FCode and OnClose returns the code the popup opened with. The command buttons set a
 * code, return it and close the popup at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
	public class PlaneSurveyFCodeListViewModel : BasePopupViewModel
	{
		private ObservableCollection<PlaneSurveyFCodeDataViewModel> _fCodeList = new ObservableCollection<PlaneSurveyFCodeDataViewModel>();
		private PlaneSurveyFCodeDataViewModel _selectData;
		private double _fCode = Double.NaN;
		/// <summary>
		/// Kept so that closing without accepting hands back the code the popup was opened with.
		/// </summary>
		private double _orignalfCode = Double.NaN;

		public SyncCommand NoneAttributeCommand { get; }
		public SyncCommand InterruptPointCommand { get; }
		public SyncCommand SelectCommand { get; }

		public ObservableCollection<PlaneSurveyFCodeDataViewModel> FCodeList
		{
			get { return _fCodeList; }
			set { Set(ref _fCodeList, value, nameof(FCodeList)); }
		}

		public PlaneSurveyFCodeDataViewModel SelectData
		{
			get { return _selectData; }
			set
			{
				Set(ref _selectData, value, nameof(SelectData));
				SetFCode();
			}
		}

		public double FCode
		{
			get { return _fCode; }
			set { Set(ref _fCode, value, nameof(FCode)); }
		}
		public PlaneSurveyFCodeListViewModel() : base(PopupType.PlaneSurveyFCodeList)
		{
			NoneAttributeCommand = new SyncCommand(NoneAttribute);
			InterruptPointCommand = new SyncCommand(InterruptPoint);
			SelectCommand = new SyncCommand(SelectFCode);
		}

		/// <summary>
		/// A double passed as Attribute sets both the current and the original code. Otherwise
		/// FCode keeps its previous value, which is NaN on the first showing.
		/// </summary>
		public override void OnShown()
		{
			double? det = Attribute as double?;
			if (det.HasValue)
			{
				FCode = det.Value;
				_orignalfCode = det.Value;
			}

			// 属性FCODE情報は属性種類絞込みで指定されたデータの中から選択するため、下記ファイルから表示する
			List<PlaneSurveyFCodeDataViewModel> fcdmlist = new List<PlaneSurveyFCodeDataViewModel>();
			// The file is read relative to the working directory as UTF-8. Lines starting with ';'
			// are skipped. A line is used only if it has exactly three comma-separated fields and
			// the first two parse as integers.
			using (StreamReader sr = new StreamReader("zoku.dat", Encoding.UTF8))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					if (line.StartsWith(";"))
						continue;
					string[] parts = line.Split(',');
					if (parts.Length == 3)
					{
						// 属性番号
						int fcode;
						if (!int.TryParse(parts[0], out fcode))
							continue;
						// 描画分類
						int gdiv;
						if (!int.TryParse(parts[1], out gdiv))
							continue;
						// 備考
						fcdmlist.Add(new PlaneSurveyFCodeDataViewModel
						{
							Attribute = fcode,
							GraphicsDivision = gdiv == 0 ? "線分の作図" : gdiv == 1 ? "マークの作図" : gdiv == 2 ? "注記文字" : "",
							Remarks = parts[2]
						});
					}
				}
			}
			FCodeList = new ObservableCollection<PlaneSurveyFCodeDataViewModel>(fcdmlist);
			// コードからデータを設定
			foreach (var code in FCodeList)
			{
				if (code.Attribute == FCode)
				{
					SelectData = code;
					break;
				}
			}
			base.OnShown();
		}

		public override bool OnAccept()
		{
			Popup.SetPopupResult(FCode);
			return base.OnAccept();
		}

		public override bool OnClose()
		{
			// Cancelling returns the original code instead of any code chosen while the popup was
			// open.
			Popup.SetPopupResult(_orignalfCode);
			return base.OnClose();
		}

		// 属性なし
		private void NoneAttribute()
		{
			SetFCode(9998.0);
		}

		private void InterruptPoint()
		{
			SetFCode(9999.0);
		}

		// 属性選択
		private void SelectFCode()
		{
			if (_selectData == null)
				return;
			SetFCode(_selectData.Attribute);
		}
		// データからコードを設定
		private void SetFCode()
		{
			if (_selectData == null)
				return;

			FCode = _selectData.Attribute;
		}
		// 画面を閉じる
		private void SetFCode(double val)
		{
			FCode = val;
			Popup.SetPopupResult(val);
			Popup.Hide();
		}
	}

	/// <summary>
	/// One row of the list, with the attribute code, its drawing-class label and the remarks field
	/// taken from the file.
	/// </summary>
	public class PlaneSurveyFCodeDataViewModel : BaseViewModel
	{
		public double Attribute { get; set; }
		public string Remarks { get; set; }
		public string GraphicsDivision { get; set; }
	}
}
