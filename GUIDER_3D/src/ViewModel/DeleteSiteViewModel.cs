/*
 * Lets the user tick sites in a popup and delete them. OnShown reloads the project list from
 * ProjectManager and removes the currently open project, so that project can never be ticked.
 * Double-click toggles a row's IsChecked. Delete collects the ticked rows, asks for confirmation
 * showing their count, deletes each one, then reloads through OnShown.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ProjectSally.ViewModel
{
    public class DeleteSiteViewModel : BasePopupViewModel
    {
        private ObservableCollection<ProjectDataModel> _projectList;

        public ObservableCollection<ProjectDataModel> ProjectList
        {
            get { return _projectList; }
            set { Set(ref _projectList, value); }
        }

        public SyncCommand DeleteCommand { get; }

        public SyncCommand<ProjectDataModel> DoubleClickCommand { get; }

        public DeleteSiteViewModel()
            : base(PopupType.DeleteSite)
        {
            DeleteCommand = new SyncCommand(Delete);
            DoubleClickCommand = new SyncCommand<ProjectDataModel>(DoubleClick);
            // OKボタンはクリック前には不要
            UseOk = false;
        }

        /// <summary>
        /// An empty list and a list with nothing ticked both show the same error. Nothing is
        /// deleted unless App.Warning returns true. After deleting, OnShown rebuilds ProjectList so
        /// the removed sites disappear, and the progress display is hidden only after that.
        /// </summary>
        private async void Delete()
        {
            if (ProjectList.Count == 0)
            {
                await App.Error(Resources.SelectError, Resources.AlertDeleteSite);
                return;
            }

            int count = 0;
            // The ticked rows are gathered before anything is deleted, so the confirmation message
            // can report the count first.
            List<ProjectDataModel> deleteList = new List<ProjectDataModel>();
            foreach (var prj in ProjectList)
            {
                if (prj.IsChecked)
                {
                    count++;
                    deleteList.Add(prj);
                }
            }

            if (count == 0)
            {
                await App.Error(Resources.SelectError, Resources.AlertDeleteSite);
                return;
            }

            if (await App.Warning(Resources.SiteDelete, string.Format(Resources.ConfirmDeleteSite, count.ToString())))
            {
                Progress.Show(Resources.SiteDeleting);
                foreach (var prj in deleteList)
                {
                    ProjectManager.DeleteProject(prj);
                }
                ProjectManager.ProjectListInit();
                OnShown();
                Progress.Hide();
            }
                
        }

        private void DoubleClick(ProjectDataModel provider)
        {
            provider.IsChecked = !provider.IsChecked;
        }

        public override void OnShown()
        { 
            ProjectManager.ProjectListInit();
            ProjectList = new ObservableCollection<ProjectDataModel>(ProjectManager.ProjectList);

            // Only the first project whose Name equals the current project's name is removed. The
            // break is needed because removing from the collection inside its own foreach would
            // make the enumerator throw on the next step.
            foreach (var p in ProjectList)
            {
                if (p.Name == ProjectManager.CurrentProject.Name)
                {
                    ProjectList.Remove(p);
                    break;
                }
            }
        }
    }
}
