/*
 * Runs OdanKessenSrv.OsrvKsnCal for the model's current PartId as soon as the popup is shown,
 * stores each record the search returns through the model, then hides itself with a true result.
 * CompIng is a small state machine: state 0 runs the calculation, state 1 walks the main-section
 * results, state 2 walks the auxiliary-section results, and state 99 ends the loop. Closing,
 * cancelling or pressing OK all go through OnClose, which sets _canceled, calls KessenAllDel(0)
 * and hides with a false result.
 */
using System;
using Melvovex.Database;
using ProjectSally.Common;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using Brimeto.Ssi.Interfaces.TotalStation;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 横断測量 測量解析中 のビューモデル
    /// </summary>
    internal class OdanSurveyCompIngViewModel : OdanSurveyPopupViewModel
    {
        public double Tuika
        {
            get => _tuika;
            set => Set(ref _tuika, value);
        }
        public string Snm
        {
            get => _snm;
            set => Set(ref _snm, value);
        }

        private double _tuika;
        private string _snm;
        private bool _canceled;

        public OdanSurveyCompIngViewModel() : base(PopupType.OdanSurveyCompIng)
        {
        }

        public override void OnShown()
        {
            DbOdanHeadJoho hjoho = _model.HeadRead(_model.PartId);
            Tuika = hjoho.Tuika;
            Snm = hjoho.PartName;
            _canceled = false;
            // CompIng is async void and is not awaited: it runs synchronously until its first
            // await that does not finish at once, so base.OnShown may run while records are still
            // being written.
            CompIng();
            base.OnShown();
        }

        public void CalcCancel()
        {
            OnClose();
        }
        /// <summary>
        /// OKキー押し下げ時処理
        /// </summary>
        /// <returns></returns>
        public override bool OnAccept()
        {
            // The OK key does not keep results; it goes through the same cancel path as the close
            // button.
            return OnClose();
        }

        public override bool OnClose()
        {
            // Read by the CompIng loop at the top of its next pass, which then calls
            // KessenAllDel(0) itself and returns before it can set a true result.
            _canceled = true;
            _model.KessenAllDel(0);
            BaseViewModel.Popup.SetPopupResult(false);
            BaseViewModel.Popup.Hide();
            return base.OnClose();
        }


        /// <summary>
        /// 自動測量 測量解析中
        /// </summary>
        private async void CompIng()
        {
            // idx counts the records written so far across both sections and is the write position
            // for the next one; ev is the current state; first marks that the next lookup must use
            // FindFirst rather than FindNext.
            int idx = 0;
            int ev = 0;
            bool first = true;

            while (true)
            {
                if (_canceled)
                {
                    _model.KessenAllDel(0);
                    return;
                }
                switch (ev)
                {
                    case 0:
                        // A count of zero or less skips both searches and goes straight to state
                        // 99, which still ends with a true popup result.
                        int skCnt = OdanKessenSrv.OsrvKsnCal(_model.PartId);
                        if (skCnt > 0)
                        {
                            ev = 1; // メイン
                            first = true;
                        }
                        else
                        {
                            ev = 99;
                        } // 主断面設定不正
                        break;

                    case 1: // メイン
                        DbOdanKessenJoho ksn;
                        if (first)
                        {
                            // A return of 0 means a record was found; any other value ends the
                            // main section and moves to the auxiliary one, resetting first so that
                            // search also starts with FindFirst.
                            if (OdanKessenSrv.OsrvKsnFindFirst(DanmenSearch.Main, out ksn) == 0)
                            {
                                // 結線情報を保存する
                                await _model.KessenWrite(idx, ksn);
                                idx++;
                                first = false;
                            }
                            else
                            {
                                ev = 2;
                                first = true;
                            }
                        }
                        else
                        {
                            if (OdanKessenSrv.OsrvKsnFindNext(out ksn) == 0)
                            {
                                // 結線情報を保存する
                                await _model.KessenWrite(idx, ksn);
                                idx++;
                            }
                            else
                            {
                                ev = 2;
                                first = true;
                            }
                        }
                        ksn = null;
                        break;

                    case 2: // 補助
                        DbOdanKessenJoho ksn2;
                        if (first)
                        {
                            if (OdanKessenSrv.OsrvKsnFindFirst(DanmenSearch.Hojo, out ksn2) == 0)
                            {
                                // 結線情報を保存する
                                await _model.KessenWrite(idx, ksn2);
                                idx++;
                                first = false;
                            }
                            else
                            {
                                // Called with idx, the number of records written in both sections;
                                // for example 3 main and 2 auxiliary records leave idx at 5 here.
                                _model.KessenAllDel(idx);
                                ev = 99;
                            }
                        }
                        else
                        {
                            if (OdanKessenSrv.OsrvKsnFindNext(out ksn2) == 0)
                            {
                                // 結線情報を保存する
                                await _model.KessenWrite(idx, ksn2);
                                idx++;
                            }
                            else
                            {
                                _model.KessenAllDel(idx);
                                ev = 99;
                            }
                        }
                        ksn2 = null;
                        break;
                }
                if (ev == 99)   //終了
                {
                    break;
                }
            }
            // Reached only through state 99; a cancel returns from inside the loop and never gets
            // here.
            BaseViewModel.Popup.SetPopupResult(true);
            BaseViewModel.Popup.Hide();
        }

    }
}
