/*
 * Renames an existing site from a popup. OnShown loads the site list and selects the current site.
 * Selecting a site fills Name with a suggestion that clashes with no listed name. OnAcceptAsync
 * rejects an empty name, a name used by another site, or a name with prohibited characters, then
 * renames through ProjectManager after confirmation and reloads the project list.
 */
using System.Collections.ObjectModel;
using ProjectSally.Model;
using ProjectSally.View;
using System.Threading.Tasks;
using ProjectSally.Properties;
using System.Text.RegularExpressions;

namespace ProjectSally.ViewModel
{

    /// <summary>
    /// 現場名の変更を行うViewModelクラスです。
    /// </summary>
    public class RenameSiteViewModel : BasePopupViewModel
    {

        #region プロパティ

        /// <summary>
        /// 現場名を取得、設定します。
        /// </summary>
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ObservableCollection<ProjectDataModel> ProjectList
        {
            get => _projectList;
            set => Set(ref _projectList, value);
        }

        /// <summary>
        /// Selecting a site proposes a free name through RenameProject; clearing the selection
        /// empties Name.
        /// </summary>
        public ProjectDataModel SelectedProject
        {
            get => _selectedProject;
            set
            {
                Set(ref _selectedProject, value);
                var project = SelectedProject == null ? "" : SelectedProject.Name;
                UpdateName(project);
            }
        }

        public int SelectedIndex
        {
            get => _selectedIndex;
            set => Set(ref _selectedIndex, value);
        }
        #endregion

        #region フィールド

        /// <summary>
        /// 現場名を保持します。
        /// </summary>
        private string _name;
        private ObservableCollection<ProjectDataModel> _projectList;
        private ProjectDataModel _selectedProject;
        private int _selectedIndex;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public RenameSiteViewModel() : base(PopupType.RenameSite)
        {

        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// A name equal to an existing site is allowed only when it is the selected site's own
        /// name. On a clash, Name is replaced with a free suggestion; when prohibited characters
        /// are found, they are replaced with underscores. Either way the user must accept again.
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            if (string.IsNullOrEmpty(Name))
            {
                await App.Information(Resources.InputError, Resources.AlertInputSiteName, IconType.Information);
                return false;
            }
            if (SerachProject(Name))
            {
                if (Name != SelectedProject.Name)
                {
                    await App.Information(Properties.Resources.InputError, Properties.Resources.AlertExistSameSiteName, IconType.Information);
                    UpdateName(Name);
                    return false;
                }
            }
            string tmpName = Name;
            if(Melvovex.NameMaker.CheckInvalidChar(tmpName) == false)
            {
                await App.Information(Resources.InputError, Resources.AlertSiteNameContainProhibitChar, IconType.Information);
                Name = Melvovex.NameMaker.ReplaceInvalidChar(tmpName, '_');
                return false;             
            }

            if (await App.Confirm(Resources.SiteRename, Resources.ConfirmRenameSite, IconType.Confirm))
            {

                if (!await ProjectManager.RenameProject(SelectedProject, Name))
                {
                    await App.Error(Resources.Error, Resources.AlertRenameSiteFailed, IconType.Error, true);
                    return false;
                }
                ProjectManager.ProjectListInit();
                return await base.OnAcceptAsync();
            }
            return false;
        }
        /// <summary>
        /// Selects the first entry whose name matches the current project and stores its index;
        /// nothing is selected when no entry matches.
        /// </summary>
        public override void OnShown()
        {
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
        #endregion
        private void UpdateName(string projName)
        {
            Name = RenameProject(projName);
        }

        /// <summary>
        /// Exact, case-sensitive name lookup. It returns false for an empty name or when the list
        /// is not loaded.
        /// </summary>
        private bool SerachProject(string projName)
        {
            if (ProjectList == null || string.IsNullOrEmpty(projName))
            {
                return false;
            }
            else
            {
                foreach (var item in ProjectList)
                {
                    if (projName.Equals(item.Name))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Builds a name not in the list by appending or advancing a number in parentheses. Site,
        /// when Site exists, yields Site (1), then Site (2), and so on. Site (2) is cut to Site and
        /// counting starts at 2, so Site (3) comes first if only Site (2) is taken. A name not
        /// already in the list is returned unchanged.
        /// </summary>
        private string RenameProject(string defName)
        {
            if (string.IsNullOrEmpty(defName))
            {
                return string.Empty;
            }
            else
            {
                // The end anchor makes the lazy digits still capture the whole trailing number. No
                // space is needed before the parentheses, so Site(4) also matches.
                var regex = new Regex(@"^.+\((?<count>\d+?)\)$");
                var m = regex.Match(defName);
                var retVal = defName;
                if (m.Success)
                {
                    string countStr = m.Groups["count"].Value;
                    int count = int.Parse(countStr);
                    // Removes the digits, both parentheses and then trailing spaces: Site (12)
                    // becomes Site.
                    defName = retVal.Substring(0, retVal.Length - (countStr.Length + 2)).TrimEnd();
                    while (SerachProject(retVal))
                    {
                        retVal = string.Format("{0} ({1})", defName, count++);
                    }
                }
                else
                {
                    int count = 1;
                    while (SerachProject(retVal))
                    {
                        retVal = string.Format("{0} ({1})", defName, count++);
                    }
                }
                return retVal;
            }

        }

    }
}
