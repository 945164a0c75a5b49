/*
 * Deletes the field books the user has ticked in the inherited, filtered list, after a warning
 * confirmation. The delete, the reload of the shared field-book list and the rebuild of the
 * unfiltered snapshot all run on a background task behind a progress display. Only after a
 * successful delete does it call Clear, which resets every filter and re-runs Filter over the
 * rebuilt snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 野帳削除
    /// </summary>
    public class DeleteFieldBookViewModel : ListFieldBookViewModel
    {
        #region コマンド

        public SyncCommand DeleteCommand { get; }

        #endregion

        public DeleteFieldBookViewModel()
        {
            DeleteCommand = new SyncCommand(Delete);

            PopupType = PopupType.DeleteFieldBook;

            UseOk = false;
        }

        private async void Delete()
        {
            // With nothing selected it returns before asking for confirmation.
            if (FieldBooks.Where(x => x.IsSelected).Count() == 0)
                return;

            if (await App.Confirm(Resources.Confirm, Resources.ConfirmDeleteFieldBook, IconType.Warning, true))
            {
                Progress.Show(Resources.FieldBookDeleting);

                await Task.Run(async () =>
                {
                    var ret = Database.Delete<DbFieldBook>(FieldBooks.Where(x => x.IsSelected).Select(x => x.FieldBook));
                    _model.InitFieldBookList();
                    // The snapshot must be rebuilt before Clear, because Clear ends in Filter,
                    // which starts from _fullFieldBooks.
                    _fullFieldBooks = new List<DbFieldBookProvider>(FieldBookDataModel.Instance().CurrentFieldBooks.Select(x => new DbFieldBookProvider(x)));
                    if (ret)
                    {
                        Clear();
                    }
                    // The progress display is hidden whether the delete succeeded or failed, and
                    // before the result message is awaited.
                    Progress.Hide();
                    await App.Information(Resources.Confirm, ret ? Resources.AlertEndDeleteFieldBook : Resources.AlertFailedDeleteFieldBook);
                });
            }
        }
    }
}
