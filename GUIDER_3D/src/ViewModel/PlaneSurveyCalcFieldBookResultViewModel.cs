/*
 * Shows a list of PlaneSurveyCalcFieldBookResult rows in a popup with the OK button turned off.
 * Each time the popup is shown, OnShown reads the list from the Attribute the caller passed and
 * binds it through DataList, whose setter raises the change notification.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using ProjectSally.Pages;
using ProjectSally.Model;
using ProjectSally.Model.Propetry;
using ProjectSally.ViewModel.Common;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 路線精度の結果画面
    /// </summary>
    public class PlaneSurveyCalcFieldBookResultViewModel : BasePopupViewModel
    {
        #region Private members

        private List<PlaneSurveyCalcFieldBookResult> _dataList;

        #endregion

        #region Public members

        public List<PlaneSurveyCalcFieldBookResult> DataList
        {
            get { return _dataList; }
            set { Set(ref _dataList, value); }
        }

        #endregion

        #region Constructor

        public PlaneSurveyCalcFieldBookResultViewModel()
            : base(PopupType.PlaneSurveyCalcFieldBookResult)
        {
            UseOk = false;
        }

        #endregion

        #region Override

        public override void OnShown()
        {
            // Reset first, so a popup that is reused without a list attribute shows nothing
            // instead of the previous list.
            DataList = null;
            if (Attribute is List<PlaneSurveyCalcFieldBookResult>)
            {
                DataList = Attribute as List<PlaneSurveyCalcFieldBookResult>;
            }
        }

        #endregion
    }
}
