/*
 * Backs a utility screen with a two-level menu: five static top-level entries, each mapped by its
 * position to a static submenu list. Changing SelectedUtilityMenuItem swaps UtilitySubMenuItems
 * through ConstructMenu. SubMenuSelectCommand either opens the chosen item's popup or, when the
 * item has PopupType.None, matches its title against four confirm-then-act operations. Each
 * operation asks for confirmation first and reports its outcome in an information dialog. The
 * screen starts on the first top-level entry with the site submenu.
 */
#region

using System.Collections.Generic;
using System.Threading.Tasks;
using Melvovex;
using ProjectSally.Model;

#endregion

namespace ProjectSally.ViewModel
{
	public class UtilityViewModel : BaseViewModel
	{
		/// <summary>
		/// The static lists are initialized before any instance exists, so the first entry is
		/// available here.
		/// </summary>
		private UtilityMenuItem _selectedUtilityMenuItem = UtilityMenuItem[0];
		public List<UtilityMenuItem> UtilityMenuItems => UtilityMenuItem;
		public UtilityMenuItem SelectedUtilityMenuItem
		{
			get => _selectedUtilityMenuItem;
			set
			{
				// Setting a top-level entry always rebuilds the submenu, even when the same entry
				// is selected again.
				Set(ref _selectedUtilityMenuItem, value, nameof(SelectedUtilityMenuItem));
				ConstructMenu();
			}
		}

		/// <summary>
		/// Starts with the site submenu to match the initial top-level selection.
		/// </summary>
		private List<UtilitySubMenuItem> _utilitySubMenuItems = SiteMenuItems;
		public List<UtilitySubMenuItem> UtilitySubMenuItems
		{
			get => _utilitySubMenuItems;
			set => Set(ref _utilitySubMenuItems, value, nameof(UtilitySubMenuItems));
		}

		public SyncCommand<UtilitySubMenuItem> SubMenuSelectCommand { get; }

		public UtilityViewModel()
		{
			SubMenuSelectCommand = new(SubMenuSelect);
		}

		/// <summary>
		/// Clearing to null first makes the following assignment differ from the current value,
		/// even if the same list is chosen again. Matching uses reference equality against the
		/// static list by index. An entry not among the five leaves the submenu null.
		/// </summary>
		private void ConstructMenu()
		{
			UtilitySubMenuItems = null;

			if (SelectedUtilityMenuItem == UtilityMenuItem[0])
			{   // 現場管理
				UtilitySubMenuItems = SiteMenuItems;
			}
			else if (SelectedUtilityMenuItem == UtilityMenuItem[1])
			{   // 座標管理
				UtilitySubMenuItems = CoordMenuItems;
			}
			else if (SelectedUtilityMenuItem == UtilityMenuItem[2])
			{   // 野帳管理
				UtilitySubMenuItems = FieldBookMenuItems;
			}
			else if (SelectedUtilityMenuItem == UtilityMenuItem[3])
			{   // 環境設定
				UtilitySubMenuItems = EnvMenuItems;
			}
			else if (SelectedUtilityMenuItem == UtilityMenuItem[4])
			{   // 機械設定
				UtilitySubMenuItems = InsMenuItems;
			}
		}

		/// <summary>
		/// A null item is ignored. Items with a popup open it and discard the result. Otherwise the
		/// item's title is compared with localized resource strings, so it must equal one exactly;
		/// an unmatched title does nothing.
		/// </summary>
		private async void SubMenuSelect(UtilitySubMenuItem item)
		{
			if (item != null)
			{
				if (item.Popup != PopupType.None)
				{   // ポップアップの起動
					await Popup.ShowAsync<bool?>(item.Popup);
				}
				else
				{   // 機能の起動
					if (item.Title == Properties.Resources.SiteCear)
						SiteClear();
					else if (item.Title == Properties.Resources.CoordInit)
						InitCoordArea();
					else if (item.Title == Properties.Resources.ResetCondition)
						EnviromentParameterReset();
					else if (item.Title == Properties.Resources.FieldBookInit)
						InitFieldBook();
				}
			}
		}

		/// <summary>
		/// After confirmation, shows progress and deletes the current coordinates on a background
		/// task. The success or failure notice is shown and the progress hidden from inside that
		/// task.
		/// </summary>
		private async void InitCoordArea()
		{
			if (await App.Confirm(Properties.Resources.CoordInit, Properties.Resources.ConfirmInitAllCoord))
			{
				Progress.Show(Properties.Resources.Initializing);

				await Task.Run(async () =>
				{
					var ret = CoordDataModel.DeleteCoord(CoordDataModel.CurrentCoordinates);
					await App.Information(Properties.Resources.CoordInit, ret ? Properties.Resources.AlertEndInitialize : Properties.Resources.AlertFailedToInitialize);
					Progress.Hide();
				});
			}
		}

		/// <summary>
		/// The completion notice appears only when ResetRegEnv returns true; otherwise nothing is
		/// shown.
		/// </summary>
		private async void EnviromentParameterReset()
		{
			if (await App.Confirm(Properties.Resources.ResetCondition, Properties.Resources.ConfirmResetCondition))
			{
				if (ContainerUtility.ResetRegEnv())
				{
					await App.Information(Properties.Resources.ResetCondition, Properties.Resources.ConfirmResetComplete);
				}
			}
		}

		/// <summary>
		/// Clears the project on the calling thread, without a progress display, then reports
		/// completion.
		/// </summary>
		private async void SiteClear()
		{
			if (await App.Confirm(Properties.Resources.SiteCear, Properties.Resources.AlertClearSite))
			{
				ProjectManager.ClearProject();
				await App.Information(Properties.Resources.SiteCear, Properties.Resources.AlertClearSiteComplete);
			}
		}

		/// <summary>
		/// Deletes the current field books on a background task and then reloads the list, whatever
		/// the delete returned. The result message reflects the delete.
		/// </summary>
		private async void InitFieldBook()
		{
			if (await App.Confirm(Properties.Resources.FieldBookInit, Properties.Resources.ConfirmInitAllFieldBook))
			{
				Progress.Show(Properties.Resources.Initializing);

				await Task.Run(async () =>
				{
					var ret = Melvovex.Database.Database.Delete(Model.FieldBookDataModel.Instance().CurrentFieldBooks);
					Model.FieldBookDataModel.Instance().InitFieldBookList();
					await App.Information(Properties.Resources.FieldBookInit, ret ? Properties.Resources.AlertEndInitialize : Properties.Resources.AlertFailedToInitialize);
					Progress.Hide();
				});
			}
		}

		#region リスト

		/// <summary>
		/// ConstructMenu matches these by index, 0 to 4, so reordering entries changes which
		/// submenu each one opens.
		/// </summary>
		public static readonly List<UtilityMenuItem> UtilityMenuItem = new List<UtilityMenuItem>
		{
			new UtilityMenuItem { Title = Properties.Resources.SiteManage },
			new UtilityMenuItem { Title = Properties.Resources.CoordManage },
			new UtilityMenuItem { Title = Properties.Resources.FieldBookManage },
			new UtilityMenuItem { Title = Properties.Resources.EnvironmentSetting },
			new UtilityMenuItem { Title = Properties.Resources.InstrumentSetting }
		};

		/// <summary>
		/// The entry without a Popup is run by title in SubMenuSelect when its Popup equals
		/// PopupType.None.
		/// </summary>
		public static readonly List<UtilitySubMenuItem> SiteMenuItems = new List<UtilitySubMenuItem>
		{
			new UtilitySubMenuItem { Title = Properties.Resources.SiteSelect, Popup = PopupType.SelectSite },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteCreate, Popup = PopupType.NewSite },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteDelete, Popup = PopupType.DeleteSite },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteRename, Popup = PopupType.RenameSite },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteCopy, Popup = PopupType.CopySite },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteCear },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteImport, Popup = PopupType.ImportSite },
			new UtilitySubMenuItem { Title = Properties.Resources.SiteBackup, Popup = PopupType.BackupSite }
		};

		public static readonly List<UtilitySubMenuItem> CoordMenuItems = new List<UtilitySubMenuItem>
		{
			new UtilitySubMenuItem { Title = Properties.Resources.CoordInput, Popup = PopupType.InputCoord },
			new UtilitySubMenuItem { Title = Properties.Resources.CoordSend, Popup = PopupType.SendCoord },
			new UtilitySubMenuItem { Title = Properties.Resources.CoordRecv, Popup = PopupType.RecvCoord },
			new UtilitySubMenuItem { Title = Properties.Resources.CoordDelete, Popup = PopupType.DeleteCoord },
			new UtilitySubMenuItem { Title = Properties.Resources.CoordList, Popup = PopupType.ListCoord },
			new UtilitySubMenuItem { Title = Properties.Resources.CoordInit }
		};

		public static readonly List<UtilitySubMenuItem> FieldBookMenuItems = new List<UtilitySubMenuItem>
		{
			new UtilitySubMenuItem { Title = Properties.Resources.FieldBookInput, Popup = PopupType.InputFieldBook },
			new UtilitySubMenuItem { Title = Properties.Resources.FieldBookDelete, Popup = PopupType.DeleteFieldBook },
			new UtilitySubMenuItem { Title = Properties.Resources.FieldBookList, Popup = PopupType.ListFieldBook },
			new UtilitySubMenuItem { Title = Properties.Resources.FieldBookInit }
		};

		public static readonly List<UtilitySubMenuItem> EnvMenuItems = new List<UtilitySubMenuItem>
		{
			new UtilitySubMenuItem { Title = Properties.Resources.CalcCondition, Popup = PopupType.CalcConditions },
			new UtilitySubMenuItem { Title = Properties.Resources.InputCondition, Popup = PopupType.InputConditions },
			new UtilitySubMenuItem { Title = Properties.Resources.ObservationCondition, Popup = PopupType.MeasureConditions },
			new UtilitySubMenuItem { Title = Properties.Resources.ResetCondition }
		};

		public static readonly List<UtilitySubMenuItem> InsMenuItems = new List<UtilitySubMenuItem>
		{
			new UtilitySubMenuItem { Title = Properties.Resources.DistanceCorrectionSetting, Popup = PopupType.DistanceCorrection },
			new UtilitySubMenuItem { Title = Properties.Resources.AngleSetting, Popup = PopupType.AngleSett },
			new UtilitySubMenuItem { Title = Properties.Resources.TargetDetailSetting, Popup = PopupType.TargetsDetail },
			new UtilitySubMenuItem { Title = Properties.Resources.NonPrismSetting, Popup = PopupType.NonPrismSett },
			new UtilitySubMenuItem { Title = Properties.Resources.AutoLockSetting, Popup = PopupType.AutoTrackingSett },
			new UtilitySubMenuItem { Title = Properties.Resources.SearchSetting, Popup = PopupType.SearchSett },
			new UtilitySubMenuItem { Title = Properties.Resources.RecordSetting, Popup = PopupType.RecordSett }
		};
		#endregion
	}

	public class UtilityMenuItem
	{
		public string Title { get; set; }
	}

	/// <summary>
	/// Popup names the popup to open; PopupType.None means SubMenuSelect dispatches by Title
	/// instead.
	/// </summary>
	public class UtilitySubMenuItem
	{
		public string Title { get; set; }
		public PopupType Popup { get; set; }
	}
}
