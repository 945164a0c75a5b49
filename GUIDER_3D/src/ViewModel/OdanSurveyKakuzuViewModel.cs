/*
 * Shows the figure data produced by OdanKakuzuSrv together with details of the part the user
 * selects. OnShown has MakeKakuPart(-1, true) build the figure and exposes its VData list as Data;
 * setting SelectedId looks that id up through KakuPartInfo and fills the text properties.
 */
using Melvovex.Database;
using ProjectSally.Common;
using ProjectSally.Controls;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Estimate;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;
using System.Collections.Generic;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 断面測量角図表示 のビューモデル
    /// </summary>
    internal class OdanSurveyKakuzuViewModel : OdanSurveyPopupViewModel
    {
        public string Type
        {
            get => _type;
            set => Set(ref _type, value);
        }

        public string Kyori
        {
            get => _kyori;
            set => Set(ref _kyori, value);
        }
        public string Kbn
        {
            get => _kbn;
            set => Set(ref _kbn, value);
        }
        public string Hyoko
        {
            get => _hyoko;
            set => Set(ref _hyoko, value);
        }
        public string Knm
        {
            get => _knm;
            set => Set(ref _knm, value);
        }
        public string Memo
        {
            get => _memo;
            set => Set(ref _memo, value);
        }
        public List<OdanVisualData> Data
        {
            get => _data;
            set => Set(ref _data, value);
        }

        public int SelectedId
        {
            get => _selectedId;
            set
            {
                // Details are fetched before the id is stored; when KakuPartInfo returns false
                // every text property keeps the values of the previous selection.
                DispKakuInfo(value);
                Set(ref _selectedId, value);
            }
        }

        private string _type;
        private string _kyori;
        private string _kbn;
        private string _hyoko;
        private string _knm;
        private string _memo;
        private List<OdanVisualData> _data;
        private int _selectedId;
        public OdanSurveyKakuzuViewModel() : base(PopupType.OdanSurveyKakuzu)
        {
        }

        /// <summary>
        /// 画面を出す時に通る
        /// /// </summary>
        public override void OnShown()
        {
            // The text properties are not cleared here, so details from an earlier showing remain
            // until a new part is selected.
            OdanKakuzuSrv.MakeKakuPart(-1, true);
            Data = OdanKakuzuSrv.VData;
        }

        private void DispKakuInfo(int id)
        {
            DbOdanKessenJoho ksn = new DbOdanKessenJoho();

            if (OdanKakuzuSrv.KakuPartInfo(id, ref ksn))
            {
                // Syu and Kbn values outside the listed cases leave Type or Kbn unchanged rather
                // than blanking them.
                switch (ksn.Syu)
                {
                    case 0: Type = Resources.MainSection; break;
                    case 1: Type = Resources.AuxiliarySection; break;
                }
                switch (ksn.Kbn)
                {
                    case 0: Kbn = Resources.KnownPoint; break;
                    case 1: Kbn = Resources.ObservationPoint; break;
                    case 2: Kbn = Resources.CalcPoint; break;
                    case 3: Kbn = Resources.OdanMemoExpansionPoint; break;
                }
                Knm = ksn.Knm;
                // Distance and height are rounded by RoundUtility before being turned into text.
                Kyori = RoundUtility.Distance(ksn.Kyori).ToString();
                Hyoko = RoundUtility.Height(ksn.Hyoko).ToString();
                Memo = ksn.Memo;
            }
        }
    }
}
