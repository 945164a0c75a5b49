/*
 * Edits the plane survey drawing settings held in the RegOverallDesign container: six mark
 * designs, a line-joining flag and a rotation angle. OnShown reloads every value from the
 * container. The MarkSelect combo decides which of the six designs CurrentDesign exposes. OK
 * writes all values back and sets PopupMaster.PopupResult to true; Cancel sets false and writes
 * nothing.
 */
using System.Collections.Generic;
using ProjectSally.Model;
using ProjectSally.Controls;
using ProjectSally.View;
using ProjectSally.DatabaseExtensions;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyOverallSettingViewModel : BasePopupViewModel
    {
        #region インスタンス変数 

        //マーク関連 
        DesignData _rectangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.RectangleDesign;
        /// <summary>
        /// These initializers read the container when the object is built; OnShown reads them again
        /// so each showing starts from the stored values.
        /// </summary>
        DesignData _invertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.InvertedTriangleDesign;
        DesignData _triangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.TriangleDesign;
        DesignData _circleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CircleDesign;
        DesignData _plusDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.PlusDesign;
        DesignData _crossDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CrossDesign;

        /// <summary> 測点Mキー選択中のマーク設定 </summary>
        private DesignData _currentDesign = new DesignData();
        public DesignData CurrentDesign
        {
            get { return _currentDesign; }
            private set { Set(ref _currentDesign, value); }
        }

        /// <summary> コンボボックスで表示するデータ </summary>
        private List<string> _sizeSlectTexts = new List<string>() { "なし", "2", "4", "6", "8", "10", "12", "14", "16", "18", "20" };
        public List<string> SizeSlectTexts
        {
            get { return _sizeSlectTexts; }
        }

        /// <summary> 測点Mキーコンボボックスの選択index </summary>
        private int _markSelect = 0;
        public int MarkSelect
        { 
            get { return _markSelect; }
            set 
            { 
                // Set runs before SetValue so the switch sees the new index.
                Set(ref _markSelect, value);
                // SetValue runs on every set, even when the index is unchanged.
                SetValue();
            }
        }

        /// <summary> 幾何線ををつなげるチェックボックスの状態 </summary>
        private bool _drawLineChecked = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.DrawLine;
        public bool DrawLineChecked
        {
            get { return _drawLineChecked; }
            set { Set(ref _drawLineChecked, value); }
        }

        /// <summary> 系回転スライダーのの状態 </summary>
        private double _rotateAngle = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.Angle;
        public double RotateAngle
        {
            get { return _rotateAngle; }
            set { Set(ref _rotateAngle, value); }
        }
        #endregion 

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public PlaneSurveyOverallSettingViewModel() :
            base(PopupType.PlaneSurveyOverallSetting)
        { }

        /// <summary> 画面を表示する時呼び出されます。M VVM </summary>
        public override void OnShown()
        {
            //チェックボックス・スライダー状態 設定
            DrawLineChecked = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.DrawLine;
            // Reloaded on each showing, so values left from a cancelled edit are replaced.
            RotateAngle = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.Angle;

            //マーク 設定
            _rectangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.RectangleDesign;
            _invertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.InvertedTriangleDesign;
            _triangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.TriangleDesign;
            _circleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CircleDesign;
            _plusDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.PlusDesign;
            _crossDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CrossDesign;
            // Runs after the fields are reloaded. Because the setter always calls SetValue,
            // CurrentDesign is repointed at the fresh circle design even when MarkSelect is
            // already 0.
            MarkSelect = 0;
            base.OnShown();
        }

        /// <summary> OKボタンを押した時に呼び出されます。 </summary>
        public override bool OnAccept()
        {
            // 各種タグのレジストリ設定
            RegOverallDesign reg = ProjectManager.GetContainer<RegOverallDesign>();//レジストリ読み込み
            // Each design field is written back to the container copy that was just read.
            reg.PlaneSurvey.RectangleDesign = _rectangleDesign;//レジストリ設定
            reg.PlaneSurvey.InvertedTriangleDesign = _invertedTriangleDesign;//レジストリ設定
            reg.PlaneSurvey.TriangleDesign = _triangleDesign;//レジストリ設定
            reg.PlaneSurvey.CircleDesign = _circleDesign;//レジストリ設定
            reg.PlaneSurvey.PlusDesign = _plusDesign;//レジストリ設定
            reg.PlaneSurvey.CrossDesign = _crossDesign;//レジストリ設定
            reg.PlaneSurvey.DrawLine = DrawLineChecked;
            // The cast truncates, so 45.7 is stored as 45.
            reg.PlaneSurvey.Angle = (int)RotateAngle;

            // Nothing is stored until this call.
            ProjectManager.SetContainer<RegOverallDesign>(reg, false);//レジストリ書き込み

            // A result of true tells the caller the settings were saved.
            PopupMaster.PopupResult = true;
            return base.OnAccept();
        }

        /// <summary> キャンセルボタンを押した時に呼び出されます </summary>
        public override bool OnClose()
        {
            // Reports that nothing was saved.
            PopupMaster.PopupResult = false;
            return base.OnClose();
        }

        /// <summary>
        /// コンボボックスの値でデサイン設定を選択する処理
        /// </summary>
        private void SetValue()
        {
            // Index order is 0 circle, 1 cross, 2 plus, 3 triangle, 4 rectangle, 5 inverted
            // triangle. Any other index leaves CurrentDesign unchanged.
            switch (MarkSelect)
            {
                case 0:
                    _currentDesign = _circleDesign;//丸
                    break;
                case 1:
                    _currentDesign = _crossDesign;//*
                    break;
                case 2:
                    _currentDesign = _plusDesign;//+
                    break;
                case 3:
                    _currentDesign = _triangleDesign;//▲
                    break;
                case 4:
                    _currentDesign = _rectangleDesign;//■
                    break;
                case 5:
                    _currentDesign = _invertedTriangleDesign;//▼
                    break;
            }
            // The field is assigned directly instead of through Set, so the change is raised by
            // hand.
            RaisePropertyChanged("CurrentDesign");
        }
    }
}
