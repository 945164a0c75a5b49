/*
 * Drives the instrument-station screen of the plane survey, editing the shared
 * PlaneSurveyInstPointModel. Users search, delete or insert stations; Next stores the station
 * either as an insertion or as a record in an existing or new part, copies weather values into
 * correction settings when enabled, and advances. IsInset holds insert mode, which changes F3 and
 * the enabled keys in SetButton.
 */
using Melvovex.Database;
using ProjectSally.Model;
using ProjectSally.View;
using System;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// PlaneSurveyInstPointViewModelクラス
	/// </summary>
	public class PlaneSurveyInstPointViewModel : BaseProgramViewModel
	{
		#region プロパティ

		/// <summary>
		/// 平面測量設置や点モデル
		/// </summary>
		public PlaneSurveyInstPointModel Model { get { return _model; } }

		/// <summary>
		/// Reads pressure from the instrument only when connected; otherwise Pressure keeps its
		/// value.
		/// </summary>
		public SyncCommand GetPressure { get; }
		#endregion

		#region メンバ変数
		private PlaneSurveyInstPointModel _model = PlaneSurveyInstPointModel.Instance();
		/// <summary>
		/// Insert mode: entered after F4 confirmation, left by F3 or a successful Next.
		/// </summary>
		private bool IsInset = false;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PlaneSurveyInstPointViewModel()
			: base(ProgramType.PlaneSurvey)
		{
			GetPressure = new SyncCommand(() =>
			{
				if (Ssi.ConnectionManager.IsConnected)
				{
					Model.Pressure = Ssi.StatusManager.GetPressure();
				}
			});
		}

		/// <summary>
		/// F1キー メインメニューに戻る
		/// </summary>
		public async override void OnButton0()
		{
			// Part data is cleared before leaving the program.
			_model.PartDataClear();
			await ProgramEnd();
		}

		/// <summary>
		/// F2キー 設置点検索
		/// </summary>
		public async override void OnButton1()
		{
			await Popup.ShowAsync<bool>(PopupType.PlaneSurveyInstPointList);
			// After the search popup, keys are redrawn and station data reloaded.
			SetButton();
			_model.SetStationData();
			RaisePropertyChanged(nameof(Model));
		}

		/// <summary>
		/// F3キー 設置点削除
		/// </summary>
		public async override void OnButton2()
		{
			// In insert mode F3 cancels insertion instead of deleting.
			if (IsInset)
			{
				IsInset = !IsInset;
				SetButton();
			}
			else
			{
				if (await App.Confirm("", Properties.Resources.AlertPlaneInstDeleteData))
				{
                    _model.DeleteData();
					RaisePropertyChanged(nameof(Model));
				}
			}
		}

		/// <summary>
		/// F4キー 設置点挿入
		/// </summary>
		public async override void OnButton3()
		{
			if (await App.Confirm("", Properties.Resources.AlertPlaneInstInsertData))
			{
				IsInset = !IsInset;
				SetButton();
			}
		}

		/// <summary>
		/// 挿入キー 前ページ遷移
		/// </summary>
		public async override void OnButton4()
		{
			await PrevPage();
        }

        /// <summary>
        /// 削除キー 次ページ遷移
        /// </summary>
        public async override void OnButton5()
		{
			// A station coordinate is required in both modes.
			if (_model.SelectCoord == null)
			{
				await App.Error(Properties.Resources.InputError, Properties.Resources.AlertSelectInstCoord);
				return;
			}

			if (IsInset)
			{
				if (!_model.InsertData())
				{
					await App.Error(Properties.Resources.InputError, Properties.Resources.AlertFailedToRegistDatabase);
					return;
				}
			}
			else
			{
				int partID = 0;

				// Part reuse order: the Tsuikai info's part first, then the road info's part, else
				// a new PlaneSurvey part.
				if (_model.CurrentTsuikaiInfo != null)
				{
					partID = _model.CurrentTsuikaiInfo.PartId;
					ExistPart();
				}
				else if (_model.CurrentRoadInfo != null)
				{
					partID = _model.CurrentRoadInfo.PartId;
					ExistPart();
				}
				else
				{
					partID = NewPart(ProgramType.PlaneSurvey);
				}

				if (!_model.RecodeData(partID))
				{
					await App.Error(Properties.Resources.InputError, Properties.Resources.AlertFailedToRegistDatabase);
					return;
				}
			}

			var reg = ProjectManager.GetContainer<RegCorr>();
			// With weather correction on, the entered temperature and pressure are saved and
			// pushed to CorrectionCalc.
			if (reg.Weather)
			{
				reg.Temperature = Model.Temperature;
				reg.Pressure = Model.Pressure;
				ProjectManager.SetContainer(reg, false);
				Melvovex.TotalStation.Calc.CorrectionCalc.Temperature = reg.Temperature;
                Melvovex.TotalStation.Calc.CorrectionCalc.Pressure = reg.Pressure;
			}

			IsInset = false;
			await NextPage();
		}

		/// <summary>
		/// 画面表示時
		/// </summary>
		public override void OnShown()
		{
			SetButton();
            _model.Init();

			RaisePropertyChanged(nameof(Model));
		}

		private void SetButton()
		{
			SetButtonText(0, Properties.Resources.End);
			SetButtonText(1, Properties.Resources.Search);
			SetButtonText(3, Properties.Resources.Insert);
			SetButtonText(4, Properties.Resources.Prev);
			SetButtonText(5, Properties.Resources.Next);

			// Insert mode disables End, Search, Insert and Prev, and F3 becomes Release.
			if (IsInset)
			{
				SetButtonText(2, Properties.Resources.Release);

				SetButtonEnabled(0, false);
				SetButtonEnabled(1, false);
				SetButtonEnabled(3, false);
				SetButtonEnabled(4, false);
			}
			else
			{
				SetButtonText(2, Properties.Resources.Delete);

				SetButtonEnabled(0, true);
				SetButtonEnabled(1, true);
				SetButtonEnabled(4, true);

				// Delete and Insert need a current station.
				if (_model.CurrentStation == null)
				{
					SetButtonEnabled(2, false);
					SetButtonEnabled(3, false);
				}
				else
				{
					SetButtonEnabled(2, true);
					SetButtonEnabled(3, true);
				}
			}
		}
	}
}
