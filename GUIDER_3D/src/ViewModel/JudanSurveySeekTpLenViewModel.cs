/*
 * Converts the user's input into a target added distance, then finds the nearest observation point
 * and writes that point's name and added distance into the JudanSurveyModel singleton. The
 * distance is taken from Tui directly, or built from station and plus through the model's
 * StaToTui. The observation points come from the model for the route given by GetTpOuro. OnShown
 * must run before accepting: it picks the input mode from the model and resets all three inputs to
 * NaN, which OnAcceptAsync relies on to detect missing entries. On a validation or search failure
 * an error is shown, false is returned and the popup stays open.
 */
using ProjectSally.Model;
using System;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Finds the recorded point whose added distance is closest to an entered added distance or
    /// station.
    /// </summary>
    public class JudanSurveySeekTpLenViewModel : JudanSurveyPopupViewModel
    {
        /// <summary>
        /// Setting the mode also recomputes both enable flags, so the flags always follow the mode
        /// rather than being set on their own.
        /// </summary>
        public Model.JudanSeekType SeekType
        {
            get
            {
                return _seekType;
            }
            set
            {
                Set(ref _seekType, value, nameof(SeekType));
                // Exactly one of the two input groups is enabled at any time.
                IsTuiEnabled = (_seekType == Model.JudanSeekType.TUI);
                IsStnEnabled = !IsTuiEnabled;
            }
        }
        private Model.JudanSeekType _seekType;

        public bool IsTuiEnabled
        {
            get
            {
                return _isTuiEnabled;
            }
            set
            {
                Set(ref _isTuiEnabled, value, nameof(IsTuiEnabled));
            }
        }
        private bool _isTuiEnabled;

        public bool IsStnEnabled
        {
            get
            {
                return _isStnEnabled;
            }
            set
            {
                Set(ref _isStnEnabled, value, nameof(IsStnEnabled));
            }
        }
        private bool _isStnEnabled;

        public double Tui
        {
            get
            {
                return _tui;
            }
            set
            {
                Set(ref _tui, value, nameof(Tui));
            }
        }
        private double _tui;

        public double Stn
        {
            get
            {
                return _stn;
            }
            set
            {
                Set(ref _stn, value, nameof(Stn));
            }
        }
        private double _stn;

        public double Pls
        {
            get
            {
                return _pls;
            }
            set
            {
                Set(ref _pls, value, nameof(Pls));
            }
        }
        private double _pls;


        public JudanSurveySeekTpLenViewModel() : base(PopupType.JudanSurveySeekTpLen)
        {

        }

        public override void OnShown()
        {
            // The mode is read from the model on every show, so any SeekType left on this instance
            // from an earlier showing is overwritten.
            bool isStn = _model.GetStnInp();
            if (isStn) SeekType = Model.JudanSeekType.STN;
            else SeekType = Model.JudanSeekType.TUI;

            // NaN marks a field as not entered; OnAcceptAsync checks for it.
            Tui = double.NaN;
            Stn = double.NaN;
            Pls = double.NaN;

            base.OnShown();
        }

        public override async Task<bool> OnAcceptAsync()
        {
            // Holds the target added distance: in TUI mode it is copied from Tui, and in STN mode
            // StaToTui fills it.
            double tuika = 0.0;
            if(SeekType == Model.JudanSeekType.TUI)
            {
                if(double.IsNaN(Tui) == true)
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputAddingDistance, View.IconType.Error);
                    return false;
                }
                tuika = Tui;
            }
            else
            {
                if(double.IsNaN(Stn))
                {
                    await App.Error(Properties.Resources.InputError, Properties.Resources.AlertInputStation, View.IconType.Error);
                    return false;
                }

                // The station is truncated to an integer, and an empty plus counts as 0. Example:
                // Stn 12.7 with Pls 5 is treated as station 12 plus 5.
                int no = (int)Stn;
                double plus;
                if (double.IsNaN(Pls)) plus = 0.0;
                else plus = Pls;

                // StaToTui writes the converted distance into tuika through the ref parameter; its
                // return value is not used.
                _model.StaToTui(no, plus, ref tuika);
            }

            // The points are reloaded on each accept, so the count and reads below see the set for
            // the current GetTpOuro value.
            _model.KansokuSjnLoad(_model.GetTpOuro());
            int cnt = _model.KansokuSjnCnt();
            // An empty point set gets its own message, separate from a set that holds no named SOK
            // or DS point (handled at the end).
            if(cnt == 0)
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertNotExistObservationPoint, View.IconType.Error);
                return false;
            }

            // -1 means no candidate yet, and the first eligible point seeds min_len, so no
            // sentinel distance is needed. Example: target 100 with eligible points at 95 and 103
            // gives min_len 3 at the point with 103.
            int min_idx = -1;
            double min_len = 0.0;
            // The scan runs from the end and replaces only on a strictly smaller distance, so on a
            // tie the highest index wins.
            for(int i = cnt - 1; i >= 0; i--)
            {
                var joho = _model.KansokuSjnRead(i);
                // Only SOK and DS points that have a name can match.
                if(joho.Sok_Knd == (int)J_SKND.SOK || joho.Sok_Knd == (int)J_SKND.DS)
                {
                    if(!string.IsNullOrEmpty(joho.Sok_Name))
                    {
                        if (min_idx == -1)
                        {
                            min_idx = i;
                            min_len = Math.Abs(joho.Tuika - tuika);
                        }
                        else
                        {
                            var tmp_len = Math.Abs(joho.Tuika - tuika);
                            if(tmp_len < min_len)
                            {
                                min_idx = i;
                                min_len = tmp_len;
                            }
                        }
                    }
                }
            }

            if(min_idx != -1)
            {
                // The chosen point is read again by its index, and the result goes to the
                // singleton returned by JudanSurveyModel.Instance().
                var joho = _model.KansokuSjnRead(min_idx);
                var model = JudanSurveyModel.Instance();
                model.SeekTp_Sok_Name = joho.Sok_Name;
                model.SeekTp_Tuika = joho.Tuika;
                // The result is set before hiding, so whoever shows the popup sees true once it
                // closes.
                Popup.SetPopupResult(true);
                Popup.Hide();
                return true;
            }
            else
            {
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailSearch, View.IconType.Error);
                return false;
            }
        }

        public override bool OnClose()
        {
            // Closing without accepting reports false, so callers can tell a cancel from a
            // successful search.
            Popup.SetPopupResult(false);
            Popup.Hide();
            return base.OnClose();
        }
    }
}
