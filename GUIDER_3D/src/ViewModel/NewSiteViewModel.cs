/*
 * Popup for creating a new site. On show it loads the project list and preselects the current
 * project, which seeds Name with a free numbered variant of that project's name. Accepting
 * validates Name, asks for confirmation, creates the project, reloads the list and opens the new
 * project found by name; it can also reset the registration environment. Each failed check shows a
 * message, adjusts Name where it can, and returns false so the popup stays open.
 */
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Melvovex;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
	/// <summary>
	/// 現場新規作成・現場情報登録画面用ViewModelクラス
	/// </summary>
	public class NewSiteViewModel : BasePopupViewModel
	{
		private string _name;
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				Set(ref _name, value, nameof(Name));
			}
		}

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
			// Choosing a project replaces Name with a free variant of its name; a null selection
			// clears Name.
			set
			{
				Set(ref _selectedProject, value, nameof(SelectedProject));
				string name = (SelectedProject == null) ? "" : SelectedProject.Name;
				UpdateName(name);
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
		/// When set, the registration environment is reset after the new site opens.
		/// </summary>
		private bool _isChecked = false;
		public bool IsChecked
		{
			get
			{
				return _isChecked;
			}
			set
			{
				Set(ref _isChecked, value, nameof(IsChecked));
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NewSiteViewModel() : base(PopupType.NewSite)
		{
		}

		/// <summary>
		/// 「OK」(決定)押下処理
		/// </summary>
		public override async Task<bool> OnAcceptAsync()
		{
			if (string.IsNullOrEmpty(Name))
			{
				await App.Information(Resources.InputError, Resources.AlertInputSiteName, IconType.Information, true);
				return false;
			}

			// A duplicate name is replaced by the next free numbered variant, e.g. "Site" becomes
			// "Site (1)".
			if (SerachProject(Name))
			{
				await App.Information(Resources.InputError, Resources.AlertExistSameSiteName, IconType.Information, true);
				UpdateName(Name);
				return false;
			}

			// Leading periods are stripped, and the user must accept again.
			if (Name.StartsWith("."))
			{
				await App.Information(Resources.InputError, Resources.AlertStartWithPeriodSiteName, IconType.Information, true);
				Name = Name.TrimStart('.');
				return false;
			}

			string tmpName = Name;
			if (!NameMaker.CheckInvalidChar(tmpName))
			{
				await App.Information(Resources.InputError, Resources.AlertSiteNameContainProhibitChar, IconType.Information, true);
				// Invalid characters are replaced by underscores for the user to review.
				Name = NameMaker.ReplaceInvalidChar(tmpName, '_');
				return false;
			}

			if (await App.Confirm(Resources.SiteCreate, Resources.ConfirmCreateSite, IconType.Confirm, true))
			{
				Progress.Show(Resources.SiteCreating);

				ProjectManager.CreateProject(Name);

				ProjectManager.ProjectListInit();

				// The new project is found by name in the reloaded list. If none matches, nothing
				// is opened, but the accept still goes ahead.
				foreach (ProjectDataModel prj in ProjectManager.ProjectList)
				{
					if (prj.Name == Name)
					{
						await ProjectManager.OpenProject(prj);
						break;
					}
				}

				if (IsChecked)
				{
					ContainerUtility.ResetRegEnv();
				}

				Progress.Hide();
				return await base.OnAcceptAsync();
			}

			return false;
		}

		/// <summary>
		/// 表示時処理
		/// </summary>
		public override void OnShown()
		{
			// Refreshes the list each time the popup opens and stops at the first project whose
			// name equals the current one. If none matches, nothing is selected.
			ProjectManager.ProjectListInit();

			ProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ProjectList);
			for (int i = 0; i < ProjectList.Count; i++)
			{
				if (ProjectList[i].Name == ProjectManager.CurrentProject.Name)
				{
					SelectedProject = ProjectManager.CurrentProject;
					SelectedIndex = i;
					return;
				}
			}
		}

		/// <summary>
		/// 名称自動採番
		/// </summary>
		/// <param name="projName"></param>
		private void UpdateName(string projName)
		{
			Name = RenameProject(projName);
		}

		/// <summary>
		/// 同名Project検索
		/// </summary>
		/// <param name="projName"></param>
		private bool SerachProject(string projName)
		{
			// Uses an exact, case-sensitive comparison against the loaded list; a missing list or
			// an empty name counts as not found.
			if (ProjectList == null || string.IsNullOrEmpty(projName))
			{
				return false;
			}

			foreach (ProjectDataModel prj in ProjectList)
			{
				if (projName.Equals(prj.Name))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Project名自動採番
		/// s xxx → s xxx (1)
		/// s xxx (1) → s xxx (2)
		/// </summary>
		/// <param name="defName"></param>
		/// <returns></returns>
		private string RenameProject(string defName)
		{
			if (string.IsNullOrEmpty(defName))
			{
				return string.Empty;
			}

			// Matches a name ending in a parenthesised number, e.g. "Site (3)" with count 3.
			Regex reg = new Regex(@"^.+\((?<count>\d+?)\)$");
			var count = reg.Match(defName);
			string newName = defName;
			bool isCount = false;

			if (count.Success)
			{
				string countStr = count.Groups["count"].Value;
				// Digits too large for int fail the parse, so the name is treated as having no
				// count.
				if (int.TryParse(countStr, out int num))
				{
					isCount = true;
				}
			}

			// 元の名称にカウントがついている
			if (isCount)
			{
				string countStr = count.Groups["count"].Value;
				int num = int.Parse(countStr);

				// Strips the count, its parentheses and any spaces before them, then restarts
				// numbering at the old count. The first pass rebuilds the same name, so with "Site
				// (3)" taken the result is "Site (4)" if that is free.
				defName = newName.Substring(0, newName.Length - (countStr.Length + 2)).TrimEnd();
				while (SerachProject(newName))
				{
					newName = string.Format("{0} ({1})", defName, num++);
				}
			}
			else // 元の名称にカウント無し
			{
				// Names without a count get " (1)", " (2)" and so on until one is free; a name not
				// in the list is returned unchanged.
				int num = 1;
				while (SerachProject(newName))
				{
					newName = string.Format("{0} ({1})", defName, num++);
				}
			}

			return newName;
		}
	}
}
