/*
 * Backs a popup that copies an existing site under a new name. Every assignment to SelectedProject
 * regenerates Name as a suggestion that matches no entry of ProjectList, which keeps Name tied to
 * the selection. OnShown fills ProjectList from ProjectManager and preselects the current project.
 * OnAcceptAsync checks the typed name, asks for confirmation, copies the selected project through
 * ProjectManager, then reloads the list and reselects the source project.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
  public class CopySiteViewModel : BasePopupViewModel
  {
    #region Propaty

    /// <summary>
    /// 現場名を設定/取得
    /// </summary>
    private string _name;
    public string Name
    {
      get => _name;
      set => Set(ref _name, value);
    }

    /// <summary>
    /// プロジェクトリストを設定/取得
    /// </summary>
    private ObservableCollection<ProjectDataModel> _projectList;
    public ObservableCollection<ProjectDataModel> ProjectList
    {
      get => _projectList;
      set => Set(ref _projectList, value);
    }

    /// <summary>
    /// 選択したプロジェクトを設定/取得
    /// </summary>
    private ProjectDataModel _selectedProject;
    public ProjectDataModel SelectedProject
    {
      get => _selectedProject;
      set
      {
        // Runs on every assignment, after the field is set, so the suggested Name is recomputed
        // from the new selection; a null selection gives an empty Name.
        Set(ref _selectedProject, value);
        var projName = SelectedProject == null ? "" : SelectedProject.Name;
        UpdateName(projName);
      }
    }

    /// <summary>
    /// インデックスを設定/取得
    /// </summary>
    private int _selectedIndex;

    public int SelectedIndex
    {
      get => _selectedIndex;
      set => Set(ref _selectedIndex, value);
    }

    #endregion


    /// <summary>
    /// [コンストラクタ]
    /// </summary>
    public CopySiteViewModel()
      : base(PopupType.CopySite)
    {
    }

    /// <summary>
    /// 読取りボタンクリック時処理
    /// </summary>
    public override async Task<bool> OnAcceptAsync()
    {
      if (string.IsNullOrEmpty(Name))
      {
        await App.Information(Resources.InputError, Resources.AlertInputSiteName, IconType.Information);
        return false;
      }
      // A taken name is replaced by the next free suffixed form, e.g. typed "A" with "A" and "A
      // (1)" already listed becomes "A (2)".
      if (SerachProject(Name))
      {
        await App.Information(Resources.InputError, Resources.AlertExistSameSiteName, IconType.Information);
        UpdateName(Name);
        return false;
      }
      var tmpName = Name;
      // A name with prohibited characters is rewritten by ReplaceInvalidChar and the method
      // returns, so the user sees the rewritten name before accepting again.
      if (!Melvovex.NameMaker.CheckInvalidChar(tmpName))
      {
        await App.Information(Resources.InputError, Resources.AlertSiteNameContainProhibitChar, IconType.Information);
        Name = Melvovex.NameMaker.ReplaceInvalidChar(tmpName);
        return false;
      }
      else
      {
        if (await App.Confirm(Resources.SiteCopy, Resources.ConfirmCopySite, IconType.Confirm))
        {
          var select = SelectedProject;
          ProjectManager.CopyProject(select, Name);
          ProjectManager.ProjectListInit();
          // The list is rebuilt from the refreshed ProjectManager.ProjectList, so it now contains
          // the new copy and later duplicate checks see it.
          ProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ProjectList);
          for (var i = 0; i < ProjectList.Count; i++)
          {
            if (ProjectList[i].Name == select.Name)
            {
              // Reselecting the source regenerates Name against the new list, e.g. after copying
              // "A" as "A (1)", "A (2)" is proposed next.
              SelectedProject = select;
              SelectedIndex = i;
              break;
            }
          }
          // Every path returns false, including a completed copy.
          return false;
        }
      }
      return false;
    }

    /// <summary>
    /// 画面が開いた時の処理
    /// </summary>
    public override void OnShown()
    {
      ProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ProjectList);
      for (var i = 0; i < ProjectList.Count; i++)
      {
        // Matches by name and stops at the first hit; if the current project is not in the list,
        // the previous selection is kept.
        if (ProjectList[i].Name == ProjectManager.CurrentProject.Name)
        {
          SelectedProject = ProjectManager.CurrentProject;
          SelectedIndex = i;
          return;
        }
      }
    }

    /// <summary>
    /// 現場名の変更後処理
    /// </summary>
    /// <param name="projName">変更後現場名</param>
    private void UpdateName(string projName)
    {
      Name = RenameProject(projName);
    }
    /// <summary>
    /// プロジェクトリストから同名の現場を検索
    /// </summary>
    /// <param name="projName">検索するプロジェクト名</param>
    /// <returns>同名のプロジェクトあり=true,同名のプロジェクトなし=false</returns>
    private bool SerachProject(string projName)
    {
      // The comparison below is ordinal and case-sensitive; a null list or an empty name counts as
      // no match.
      if (ProjectList == null || string.IsNullOrEmpty(projName))
      {
        return false;
      }
      else
      {
        foreach (var proj in ProjectList)
        {
          if (projName.Equals(proj.Name))
          {
            return true;
          }
        }
        return false;
      }
    }
    /// <summary>
    /// プロジェクト名の再生成
    /// </summary>
    /// <param name="defName">基本プロジェクト名</param>
    /// <returns>再生成後のプロジェクト名</returns>
    private string RenameProject(string defName)
    {
      if (string.IsNullOrEmpty(defName))
      {
        return string.Empty;
      }
      else
      {
        var newName = defName;
        var i = 1;
        // Each candidate is built from defName, not from the previous candidate, so suffixes run
        // "X (1)", "X (2)" and never nest.
        while (SerachProject(newName))
        {
          newName = string.Format("{0} ({1})", defName, i++);
        }
        return newName;
      }
    }
  }
}
