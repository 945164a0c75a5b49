/*
 * Popup for switching to another site. On show it reloads the project list and selects the current
 * project. The user then opens a project either by double-clicking or by accepting, each after a
 * confirmation and behind a progress display.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
	public class SelectSiteViewModel : BasePopupViewModel
	{
		private ObservableCollection<ProjectDataModel> _projectList = null;

		/// <summary>
		/// 現場リスト情報
		/// </summary>
		public ObservableCollection<ProjectDataModel> ProjectList
		{
			get
			{
				return _projectList;
			}
			set
			{
				Set(ref _projectList, value, nameof(ProjectList));
			}
		}

		private ProjectDataModel _selectedProject = null;

		public ProjectDataModel SelectedProject
		{
			get
			{
				return _selectedProject;
			}
			set
			{
				Set(ref _selectedProject, value, nameof(SelectedProject));
			}
		}

		private int _selectedIndex = -1;

		public int SelectedIndex
		{
			get
			{
				return _selectedIndex;
			}
			set
			{
				Set(ref _selectedIndex, value, nameof(SelectedIndex));
			}
		}

		/// <summary>
		/// Opens the double-clicked project and hides the popup directly, without going through
		/// OnAcceptAsync.
		/// </summary>
		public SyncCommand<ProjectDataModel> DoubleClickCommand { get; }

		public SelectSiteViewModel() : base(PopupType.SelectSite)
		{
			DoubleClickCommand = new SyncCommand<ProjectDataModel>(DoubleClick);
		}

		private async void DoubleClick(ProjectDataModel provider)
		{
			if (!await App.Confirm(Resources.SiteSelect, Resources.ConfirmSiteSelect, IconType.Confirm, true))
				return;

			Progress.Show(Resources.SiteSelecting);
			await ProjectManager.OpenProject(provider);
			Progress.Hide();
			Popup.Hide();
		}

		/// <summary>
		/// 「OK」(決定)押下処理
		/// </summary>
		public override async Task<bool> OnAcceptAsync()
		{
			// With no selection, the accept is refused without a message.
			if (SelectedProject == null)
			{
				return false;
			}

			if (!await App.Confirm(Resources.SiteSelect, Resources.ConfirmSiteSelect, IconType.Confirm, true))
			{
				return false;
			}
			Progress.Show(Resources.SiteSelecting);

			// The progress display stays until OpenProject finishes; only then does the base
			// accept run.
			await ProjectManager.OpenProject(SelectedProject);

			Progress.Hide();
			return await base.OnAcceptAsync();
		}

		/// <summary>
		/// 表示時処理
		/// </summary>
		public override void OnShown()
		{
			ProjectManager.ProjectListInit();

			ProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ProjectList);
			// The extra change notice for SelectedIndex is sent even when the index already held
			// this value.
			for (int i = 0; i < ProjectList.Count; i++)
			{
				if (ProjectList[i].Name == ProjectManager.CurrentProject.Name)
				{
					SelectedProject = ProjectManager.CurrentProject;
					SelectedIndex = i;
					RaisePropertyChanged(nameof(SelectedIndex));
					return;
				}
			}
		}
	}
}
