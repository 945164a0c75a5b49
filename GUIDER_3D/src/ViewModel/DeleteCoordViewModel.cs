/*
 * Lets the user delete the selected coordinates from the coordinate list popup. It reuses the
 * list, filter and clear behavior of ListCoordViewModel. After a confirmed, successful delete it
 * reloads the stored coordinates, rebuilds the unfiltered list and clears the number range so the
 * view shows the fresh data.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Windows;
using System.Linq;
using System.Threading.Tasks;
using ProjectSally.Command;

namespace ProjectSally.ViewModel
{
    public class DeleteCoordViewModel : ListCoordViewModel
    {
        public SyncCommand DeleteCommand { get; }

        public DeleteCoordViewModel() : base()
        {
            DeleteCommand = new SyncCommand(Delete);
            // The base constructor registers PopupType.ListCoord, so this reassigns it to identify
            // the popup as the delete dialog.
            this.PopupType = PopupType.DeleteCoord;
            UseOk = false;
        }

        private async void Delete()
        {
            // With nothing selected, no confirm dialog is shown and no work is done.
            if (CoordList.Where((x) => x.IsSelected).Count() == 0) return;
            if (await App.Confirm(Resources.Confirm, Resources.ConfirmDeleteCoord, IconType.Warning, true))
            {
                BaseViewModel.Progress.Show(Resources.CoordDeleting);
				await Task.Run(async () =>
                {
                    var ret = CoordDataModel.DeleteCoord(CoordList.Where((x) => x.IsSelected).Select((x) => x.Coord));
                    BaseViewModel.Progress.Hide();
                    await App.Information(Resources.Confirm, ret ? Resources.AlertEndDeleteCoord : Resources.AlertFailedToDeleteCoord, IconType.Information, true);
                    if (ret)
                    {
                        CoordDataModel.InitCoordList();
                        _fullCoordList = new System.Collections.Generic.List<DbCoordinateProvider>(CoordDataModel.CurrentCoordinates.Select((x) => new DbCoordinateProvider(x)));
                        Clear();
                    }
                });
            }
        }
    }
}
