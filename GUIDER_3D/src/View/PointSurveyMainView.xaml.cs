/*
 * Checks, each time the view becomes visible, whether the number of scan files recorded in
 * DbScanData rows matches the number of clouds SdeManager holds, and shows a restore button when
 * they differ. The restore handler backs up the scan database file and folder, reloads every
 * listed file that still exists, drops rows whose files are missing or duplicated, and renumbers
 * the remaining file names. On success the backup is deleted. If the reload fails, the backup is
 * moved back. After a successful restore the visibility check runs again, so the button state is
 * recomputed.
 */
using Melvovex.Database;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Sde;
using ProjectSally.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace ProjectSally.View
{
   /// <summary>
   /// PointSurveyMainView.xaml の相互作用ロジック
   /// </summary>
   public partial class PointSurveyMainView : BaseView
   {
      public PointSurveyMainView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Only this.IsVisible is read, so the handler can also be called directly with a null sender
      /// and default arguments.
      /// </summary>
      private void OnIsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
      {
         if (this.IsVisible)
         {
            int scanDataCount = 0;

            foreach (DbScanData scan in Database.Select<DbScanData>())
            {
               // One row can list several semicolon-separated files. For example, "a.rwcx;b.rwcx;"
               // counts as 2, because empty entries are dropped.
               scanDataCount += scan.FileName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }

            // A mismatch moves coordListButton down to row 4, which frees the row where the
            // restore button is shown.
            if (SdeManager.GetClouds().Count() != scanDataCount)
            {
               Grid.SetRow(coordListButton, 4);
               restoreButton.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
               Grid.SetRow(coordListButton, 2);
               restoreButton.Visibility = System.Windows.Visibility.Hidden;
            }
         }
      }

      private async void OnClickScanDataRestore(object sender, System.Windows.RoutedEventArgs e)
      {
         // Cancelling the confirmation returns before anything is moved or shown.
         if (!await App.Confirm("確認", "スキャンデータ復旧を開始します。" + Environment.NewLine + "よろしいですか？", IconType.Confirm, true)) return;
         ProgressMasterModel.Instance().Show("復旧中...", null, false, false);

         // The file and database work runs off the UI thread, while the progress overlay stays
         // visible until just before the result message.
         await Task.Run(async () =>
         {
            // success stays false on the rollback path and when an exception is caught, and either
            // case leads to the failure message.
            bool success = false;
            try
            {
               // The scan database is closed before its files are moved, and it is reopened after
               // either branch, or after a failure anywhere below.
               SdeManager.CloseDatabase();

               // パスの再設定
               var sdb = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", "Sde.sdb");
               var rwi = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", "Sde.rwi");
               var psdb = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", "Sde.sdb.tmp");
               var prwi = Path.Combine(App.RootDir, ProjectManager.CurrentProject.Name, ProjectManager.CurrentProject.Name + " Files", "Sde.rwi.tmp");

               // バックアップ
               File.Move(sdb, psdb);
               // Both originals are renamed to .tmp paths, so the scan files are read from prwi
               // below and sdb and rwi are free to be rebuilt by LoadExistScanData.
               Directory.Move(rwi, prwi);

               var allList = new List<string>();
               var deleteList = new List<DbScanData>();
               // The rows are materialized once, so the duplicate search below sees them in the
               // same order as this loop.
               var records = Database.Select<DbScanData>().ToList();
               foreach (DbScanData scandata in records)
               {
                  var files = scandata.FileName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                  for (int i = 0; i < files.Length; ++i)
                  {
                     var file = files[i];
                     if (File.Exists(Path.Combine(prwi, file)))
                     {
                        // The combined path is compared because allList stores full paths.
                        if (allList.Contains(Path.Combine(prwi, file)))
                        {
                           // 重複している
                           var found = records.Where(x => x.FileName.Split(';').Contains(file)).ToList();
                           // Every record whose file list holds this file is found, in database order.
                           // The one just before the current record, the earlier owner of the file,
                           // is queued for deletion.
                           for(int k=0; k<found.Count; ++k)
                           {
                              // When the current row is found at position k, the row at k-1, the
                              // earlier owner of the shared file, is queued for deletion.
                              if (found[k].Id == scandata.Id)
                                 deleteList.Add(found[k - 1]);
                           }
                        }
                        else
                        {
                           // リストアするファイルが存在しているなら脱出条件に合致しない
                           allList.Add(Path.Combine(prwi, file));
                        }
                     }
                     else
                     {
                        // リストアするファイルが存在していないので登録を削除
                        deleteList.Add(scandata);

                        // forから脱出する
                        break;
                     }
                  }
               }

               // Only files that exist and are not duplicates are passed on. The rows are cleaned
               // up only if this load reports success.
               if (SdeManager.LoadExistScanData(allList.ToArray()))
               {
                  // DbScanData登録データの整理
                  if (deleteList.Count > 0)
                  {
                     Database.Delete<DbScanData>(deleteList);
                  }
                  var scandatalist = Database.Select<DbScanData>().ToList();
                  // no keeps counting across rows. For example, a row with two files followed by a
                  // row with one becomes "Sde_Station1_Scan1.rwcx;Sde_Station2_Scan2.rwcx" and
                  // "Sde_Station3_Scan3.rwcx".
                  int no = 1;
                  foreach (var dbscandata in scandatalist)
                  {
                     StringBuilder sb = new StringBuilder();
                     foreach (var file in dbscandata.FileName.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                     {
                        sb.Append(string.Format("Sde_Station{0}_Scan{1}.rwcx;", no, no));
                        no++;
                     }
                     // Each file entry is replaced by a new name in order. The trailing semicolon
                     // is trimmed, so the stored string has separators only between names.
                     dbscandata.FileName = sb.ToString().TrimEnd(';');
                  }
                  Database.Update<DbScanData>(scandatalist);

                  // The backups are removed only after the rows are updated.
                  File.Delete(psdb);
                  Directory.Delete(prwi, true);

                  success = true;
               }
               else
               {
                  // ロールバック
                  File.Delete(sdb);
                  // The partly rebuilt sdb and rwi are deleted first, so the .tmp originals can be
                  // moved back to their own names.
                  Directory.Delete(rwi, true);
                  File.Move(psdb, sdb);
                  Directory.Move(prwi, rwi);
               }
            }
            catch (Exception ex)
            {
               // The error is only logged. The database is still reopened below and the failure
               // message is shown.
               Melvovex.Logger.Error(ex);
            }

            SdeManager.OpenDatabase();

            ProgressMasterModel.Instance().Hide();

            if (success)
            {
               // Listeners registered on ResetScanData, if any, are told that the scan data
               // changed before the success message appears.
               ProjectManager.ResetScanData?.Invoke();
               await App.Information("スキャンデータ復旧", "復旧に成功しました。", IconType.Information, true);

               // The visibility check is marshalled to the UI thread because it sets Grid rows and
               // Visibility from inside Task.Run.
               System.Windows.Application.Current.Dispatcher.Invoke(() => OnIsVisibleChanged(null, new System.Windows.DependencyPropertyChangedEventArgs()));
            }
            else
            {
               await App.Warning("スキャンデータ復旧", "復旧に失敗しました。", IconType.Warning, true);
            }
         });
      }
   }
}
