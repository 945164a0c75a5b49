/*
 * Exports the current coordinates to a file, or imports them from one, in one of two formats; the
 * direction is fixed by the SendRecvMode passed to the constructor. The user picks a path with
 * SelectFolder. SendRecv then validates it with CheckFileName, asks for confirmation, runs the
 * SIMA or APA handler on a worker task behind a progress indicator, and reports success, failure
 * or cancellation. A successful import reloads the coordinate list and warns when more than 500
 * points are present. OnShown clears the path each time the popup opens.
 */
using ProjectSally.Common.File;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Threading.Tasks;
using ProjectSally.Command;

namespace ProjectSally.ViewModel
{
    public class SendRecvCoordViewModel : BasePopupViewModel
    {
        /// <summary>
        /// Set once in the constructor, this picks the popup type, the dialog kind, the confirm and
        /// message texts, and whether export or import runs.
        /// </summary>
        private readonly SendRecvMode _mode;
        /// <summary>
        /// In SendRecv, 0 selects SIMA and 1 selects APA; the dialog filter treats every nonzero
        /// value as APA/TXT.
        /// </summary>
        private int _format;
        private RWMode _coordMode = RWMode.XYZ;
        private string _filePath;
        public int Format { get { return _format; } set { Set(ref _format, value); } }
        public RWMode CoordMode { get { return _coordMode; } set { Set(ref _coordMode, value); } }
        public string FilePath { get { return _filePath; } set { Set(ref _filePath, value); } }
        public SyncCommand SelectFolderCommand { get; }
        public SyncCommand SendCommand { get; }
        public SyncCommand RecvCommand { get; }

        public SendRecvCoordViewModel(SendRecvMode mode) : base(mode == SendRecvMode.Send ? PopupType.SendCoord : PopupType.RecvCoord)
        {
            SelectFolderCommand = new SyncCommand(SelectFolder);
            // Both commands run the same method, and the direction comes from _mode, not from
            // which command fired.
            SendCommand = new SyncCommand(SendRecv);
            RecvCommand = new SyncCommand(SendRecv);
            _mode = mode;
            UseOk = false;
        }


        private void SelectFolder()
        {
            // Sending writes a file, so a save dialog is used; receiving reads an existing file
            // through an open dialog. In both dialogs, FilterIndex 2 is one-based and preselects
            // the second filter entry: *.sim when Format is 0, otherwise *.txt.
            if (_mode == SendRecvMode.Send)
            {
                // 座標送信時
                var dialog = new Microsoft.Win32.SaveFileDialog
                {
                    InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                    Filter = Format == 0 ? $"{Resources.FileAll}(*.*)|*.*|{Resources.FileSIMA}(*.sim)|*.sim"
                                         : $"{Resources.FileAll}(*.*)|*.*|{Resources.FileTXT}(*.txt)|*.txt|{Resources.FileAPA}(*.apa)|*.apa",
                    FilterIndex = 2,
                    Title = Resources.SaveFile,
                    RestoreDirectory = true
                };
                // ShowDialog returns a nullable bool, and only true updates FilePath, so a
                // cancelled dialog leaves the earlier path in place.
                if (dialog.ShowDialog() == true)
                {
                    FilePath = dialog.FileName;
                }
            }
            else
            {
                var dialog = new Microsoft.Win32.OpenFileDialog
                {
                    InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                    Filter = Format == 0 ? $"{Resources.FileAll}(*.*)|*.*|{Resources.FileSIMA}(*.sim)|*.sim"
                                         : $"{Resources.FileAll}(*.*)|*.*|{Resources.FileTXT}(*.txt)|*.txt|{Resources.FileAPA}(*.apa)|*.apa",
                    FilterIndex = 2,
                    Title = Resources.OpenFile,
                    RestoreDirectory = true
                };
                if (dialog.ShowDialog() == true)
                {
                    FilePath = dialog.FileName;
                }
            }
        }

        private async void SendRecv()
        {
            if (!await CheckFileName()) return;
            if (!await App.Confirm(_mode == SendRecvMode.Send ? Resources.StartSend : Resources.StartRecv, _mode == SendRecvMode.Send ? Resources.ConfirmSendCoord : Resources.ConfirmRecv, IconType.Confirm, true)) return;
            // Starts as Failed, so a Format other than 0 or 1 runs no handler and is reported as a
            // failure.
            SendRecvResult ret = SendRecvResult.Failed;
            BaseViewModel.Progress.Show(string.Format(Resources.CoordSendRecving, _mode == SendRecvMode.Send ? Resources.Send : Resources.Recv));
            await Task.Run(async () =>
            {
                var filePath = FilePath;
                var enc = Encoding.GetEncoding("shift-jis");
                switch (Format)
                {
                    case 0:
                        ret = _mode == SendRecvMode.Send ? await SimaHandler.Export(filePath, CoordMode) : await SimaHandler.Import(filePath, CoordMode);
                        break;
                    case 1:
                        ret = _mode == SendRecvMode.Send ? await ApaHandler.Export(filePath, CoordMode) : await ApaHandler.Import(filePath, CoordMode);
                        break;
                }
                // The coordinate list is reloaded only after a successful import, before the
                // progress indicator is hidden and the result is shown.
                if(ret == SendRecvResult.Success && _mode == SendRecvMode.Recv)
                {
                    CoordDataModel.InitCoordList();
                }
                BaseViewModel.Progress.Hide();
                // Each of the three outcomes gets its own message under the send or receive title,
                // with the Information icon in all cases.
                switch (ret)
                {
                    case SendRecvResult.Success:
                        await App.Information(_mode == SendRecvMode.Send ? Resources.EndSend : Resources.EndRecv, string.Format(Resources.AlertEndSendRecvCoord, _mode == SendRecvMode.Send ? Resources.Send : Resources.Recv), IconType.Information, true);
                        break;
                    case SendRecvResult.Failed:
                        await App.Information(_mode == SendRecvMode.Send ? Resources.EndSend : Resources.EndRecv, string.Format(Resources.AlertFailedToSendRecvCoord, _mode == SendRecvMode.Send ? Resources.Send : Resources.Recv), IconType.Information, true);
                        break;
                    case SendRecvResult.Canceled:
                        await App.Information(_mode == SendRecvMode.Send ? Resources.EndSend : Resources.EndRecv, string.Format(Resources.AlertCanceledToSendRecvCoord, _mode == SendRecvMode.Send ? Resources.Send : Resources.Recv), IconType.Information, true);
                        break;
                }
                // フロントビューが貼りっきになる対応      受信＆＆座標数が５００pt超
                if(ret == SendRecvResult.Success && _mode == SendRecvMode.Recv && CoordDataModel.CurrentCoordinates.Count > 500)
                {
                    // The count is read after the reload above, so it reflects the imported data.
                    await App.Error(Resources.Warning, "座標点数が500点を超えました。" + Environment.NewLine + "3Dビューワのパフォーマンスが低下する可能性があります。", IconType.Warning);
                }
            });
        }

        private async Task<bool> CheckFileName()
        {
            // An empty path is rejected in either mode before any confirmation is asked.
            if (string.IsNullOrEmpty(FilePath))
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertEmptyFileName, _mode == SendRecvMode.Send ? Resources.Send : Resources.Recv), IconType.Error);
                return false;
            }
            // Only imports require the file to exist; for exports the path may name a new file.
            if (_mode == SendRecvMode.Recv)
            {
                var filePath = FilePath;
                if (!File.Exists(filePath))
                {
                    await App.Error(Resources.InputError, Resources.AlertNotExistFile, IconType.Error);
                    return false;
                }
            }
            return true;
        }

        public override void OnShown()
        {
            FilePath = "";
            base.OnShown();
        }
    }
}
