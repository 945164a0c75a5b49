/*
 * Drives the point-survey menu: the open and close commands toggle IsVisibleMenu, and the
 * coordinate-management command shows its popup and then closes the menu.
 */
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class PointSurveyManageViewModel : PointSurveyBaseViewModel
    {
        public SyncCommand OpenMenuCommand { get; }

        public SyncCommand CloseMenuCommand { get; }

        public SyncCommand CoordManageCommand { get; }

        public PointSurveyManageViewModel()
        {
            OpenMenuCommand = new SyncCommand(OpenMenu);
            CloseMenuCommand = new SyncCommand(CloseMenu);
            CoordManageCommand = new SyncCommand(PopupCoordManage);
        }

        private void OpenMenu()
        {
            IsVisibleMenu = true;
        }

        private void CloseMenu()
        {
            IsVisibleMenu = false;
        }

        /// <summary>
        /// The menu is hidden once the popup is requested so it is not left open behind it.
        /// </summary>
        private void PopupCoordManage()
        {
            Popup.Show(PopupType.CoordManage);
            IsVisibleMenu = false;
        }
    }
}
