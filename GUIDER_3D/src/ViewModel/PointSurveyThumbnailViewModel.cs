/*
 * Runs a popup that shows a scan thumbnail and lets the user accept it or ask for a recapture. The
 * caller supplies both delegates: OnShown calls UpdateThumbnail and RecaptureExecute calls
 * GetRecaptureIndex, so each must be assigned before that point.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using System;
using System.IO;

namespace ProjectSally.ViewModel
{
    public class PointSurveyThumbnailViewModel : BasePopupViewModel
    {
        //サムネイルへのパス
        public static readonly string ThumbnailPath = Path.Combine(Path.GetTempPath(), "~thumbs");
        public SyncCommand RecaptureCommand { get; private set; }
        public SyncCommand AcceptCommand { get; private set; }
        public Action UpdateThumbnail;
        public Func<int> GetRecaptureIndex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointSurveyThumbnailViewModel() : base(PopupType.PointSurveyThumbnail)
        {
            IsCancelable = false;
            UseOk = false;

            AcceptCommand = new SyncCommand(AcceptExecute);
            RecaptureCommand = new SyncCommand(RecaptureExecute);
        }

        /// <summary>
        /// 承認実行
        /// </summary>
        private void AcceptExecute()
        {
            // -1 marks acceptance; a recapture stores whatever index the delegate returns instead.
            PopupMaster.PopupResult = -1;
            Popup.Hide();
        }

        /// <summary>
        /// 再スキャン実行
        /// </summary>
        private void RecaptureExecute()
        {
            PopupMaster.PopupResult = GetRecaptureIndex();
            Popup.Hide();
        }

        /// <summary>
        /// 表示
        /// </summary>
        public override void OnShown()
        {
            UpdateThumbnail();
        }

    }
}
