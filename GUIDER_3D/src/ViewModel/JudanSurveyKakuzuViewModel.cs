/*
 * Draws the calculated points as visual data and shows the values of a picked point. OnShown reads
 * the flag from _model.GetTpOuro, opens the library and builds JudanKakuzuSrv.VData with that
 * flag. Each pick then looks the point up through Jdn_GetSyubo with the same flag.
 */
using Melvovex.NET.Extension;
using System.Collections.Generic;
using ProjectSally.Controls;
using ProjectSally.Model;
using ProjectSally.Properties;

namespace ProjectSally.ViewModel
{
    public class JudanSurveyKakuzuViewModel : JudanSurveyPopupViewModel
    {
        private string _tui;
        private string _name;
        private string _kh;
        private string _gh;
        private List<JudanVisualData> _data;
        private int _selectedPointId;
        /// <summary>
        /// Set once in OnShown, so the drawing and every later lookup use the same flag.
        /// </summary>
        private bool _ouro;

        public string Tui
        {
            get => _tui;
            set => Set(ref _tui, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Kh
        {
            get => _kh;
            set => Set(ref _kh, value);
        }

        public string Gh
        {
            get => _gh;
            set => Set(ref _gh, value);
        }
        public List<JudanVisualData> Data
        {
            get => _data;
            set => Set(ref _data, value);
        }

        public int SelectedPointId
        {
            get => _selectedPointId;
            // Each pick beeps and refreshes the four text fields for the new id.
            set { SoundManager.Play(SoundType.Beep); _selectedPointId = value; DispKakuInfo(_selectedPointId); }
        }

        public JudanSurveyKakuzuViewModel() : base(PopupType.JudanSurveyKakuzu)
        {
        }

        public override void OnShown()
        {
            _ouro = _model.GetTpOuro();
            var bm = _model.GetBM_Joho();
            JudanServiceModel.Jdn_OpnLib(bm.Hoho, bm.Sbm_Name, bm.Sbm_Hyo, bm.Ebm_Name, bm.Ebm_Hyo);
            Tui = string.Empty;
            Name = string.Empty;
            Kh = string.Empty;
            Gh = string.Empty;
            JudanKakuzuSrv.MakeKakuzuData(_ouro);
            // Copied into a new list, so Data does not change when VData's list changes.
            Data = new List<JudanVisualData>(JudanKakuzuSrv.VData);
        }

        /// <summary>
        /// The fields are cleared first, so an id that Jdn_GetSyubo rejects (non-zero return)
        /// leaves them blank.
        /// </summary>
        private void DispKakuInfo(int id)
        {
            Tui = string.Empty;
            Name = string.Empty;
            Kh = string.Empty;
            Gh = string.Empty;
            var syubo = new JsyuboDat();
            if (JudanSyubo.Jdn_GetSyubo(_ouro, id, ref syubo) == 0)
            {
                // The distance is shown with four decimals and the heights with three; Kh takes
                // Hyoko and Gh takes Jiban.
                Tui = $"{syubo.Tuika + JudanSyubo.ZERO:0.0000}";
                Name = syubo.Sok_Name;
                Kh = $"{syubo.Hyoko + JudanSyubo.ZERO:0.000}";
                Gh = $"{syubo.Jiban + JudanSyubo.ZERO:0.000}";
            }
        }
    }
}
