/*
 * Shows the result of a RailsGenerateResult as text: angle difference, X and Y differences,
 * measured distance and running total. It then returns to the rode info input popup, passing back
 * the DbRodeInfo it was given. OnShown expects Attribute to be an object[] holding the result at
 * [0] and the DbRodeInfo at [1]. Any other argument clears all five fields. OK is hidden and
 * cancelling is off, so the user moves on through ConfirmCommand.
 */
using System;

using Melvovex.Shared.Log;
using Melvovex.TotalStation.Calc;
using Melvovex.TotalStation.Calc.Pairwise.Route;

using Brimeto.Ssi.Interfaces.TotalStation.Targets;

using ProjectSally.DatabaseExtensions;
using ProjectSally.Draw;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyAccuracyRodeInfoResultViewModel: BasePopupViewModel
    {
        #region inner members

        /// <summary> Delta Angle </summary>
        private string _deltaA = "";
        /// <summary> Distance X </summary>
        private string _deltaX = "";
        /// <summary> Distance Y </summary>
        private string _deltaY = "";
        /// <summary> 測定距離 </summary>
        private string _deltaS = "";
        /// <summary> 累計距離 </summary>
        private string _sumS = "";
        /// <summary>
        /// Kept from OnShown so Confirm can hand the same record to the input popup.
        /// </summary>
        private DbRodeInfo _rodeInf;

        #endregion inner members

        #region public members

        #region public Property

        /// <summary> Delta Angle </summary>
        public String DeltaA 
        {
            get { return _deltaA; }
            set { Set(ref _deltaA, value); }
        }
        /// <summary> Distance X </summary>
        public String DeltaX
        {
            get { return _deltaX; }
            set { Set(ref _deltaX, value); }
        }
        /// <summary> Distance Y </summary>
        public String DeltaY
        {
            get { return _deltaY; }
            set { Set(ref _deltaY, value); }
        }
        /// <summary> 測定距離 </summary>
        public String DeltaS
        {
            get { return _deltaS; }
            set { Set(ref _deltaS, value); }
        }
        /// <summary> 累計距離 </summary>
        public String SumS
        {
            get { return _sumS; }
            set { Set(ref _sumS, value); }
        }

        #endregion public Property

        /// <summary> 登録ボタンコマンド </summary>
        public SyncCommand ConfirmCommand { get; private set; }
        
        #endregion public members

        #region constract & destract

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PlaneSurveyAccuracyRodeInfoResultViewModel()
            : base(PopupType.PlaneSurveyAccuracyRodeInfoResult)
        {
            this.ConfirmCommand = new SyncCommand(Confirm);
            // With OK hidden and cancel disabled, ConfirmCommand is left as the way to go on.
            this.UseOk = false;
            this.IsCancelable = false;
        }

        #endregion constract & destract

        #region public member funcion

        /// <summary>
        /// 画面を表示する時呼び出されます。M VVM
        /// </summary>
        public override void OnShown()
        {
            if (this.Attribute is object[])
            {
                var argument = this.Attribute as object[];

                // Read before the result check, so the record is kept even when [0] holds no
                // RailsGenerateResult.
                this._rodeInf = argument[1] as DbRodeInfo;
                var result = argument[0] as RailsGenerateResult;

                if (result != null)
                {
                    // A NaN angle is shown as dashes; otherwise radians are converted with
                    // RadToDmsHyphen.
                    this.DeltaA = double.IsNaN(result.DeltaAngle) ? "-------" : Melvovex.Calc.AngUtil.RadToDmsHyphen(result.DeltaAngle);
                    // "F3" keeps three decimals, so 1.23456 becomes "1.235".
                    this.DeltaX = result.DeltaX.ToString("F3");
                    this.DeltaY = result.DeltaY.ToString("F3");
                    this.DeltaS = result.DeltaDistance.ToString("F3");
                    this.SumS = result.TotalDistance.ToString("F3");
                    return;
                }
            }
            // 引数不正の場合は表示をクリア
            this.DeltaA = "";
            // Reached when Attribute is not an object[] or [0] holds no RailsGenerateResult.
            this.DeltaX = "";
            this.DeltaY = "";
            this.DeltaS = "";
            this.SumS = "";
        } 

        #endregion public member funcion

        #region inner member function

        /// <summary>
        /// 保存ボタンが押された
        /// </summary>
        private void Confirm()
        {
            // Swaps this popup for the rode info input popup and passes it the record.
            PopupMaster.Change( PopupType.PlaneSurveyRodeInfoInput, _rodeInf );
        }

        #endregion inner member function
    }
}
