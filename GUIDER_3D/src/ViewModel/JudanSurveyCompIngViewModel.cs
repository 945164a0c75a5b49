/*
 * Runs the observation calculation behind a progress popup as a staged loop on a worker task, so
 * that it can be cancelled between steps. DoCalc resets the stage and the counters in _event,
 * opens the library with the model's BM data and starts CompIngAsync. The worker feeds observation
 * records from the model into JudanServiceModel, calculates with JudanSyubo, and writes each
 * result back into the model. _stage and _event are shared by the worker and OnClose, which
 * cancels the token, waits for the task and clears the JudanSyubo results once the worker has left
 * stage 0. OnShown hides the popup with a true result only when every stage has finished.
 */
using System.Threading;
using System.Threading.Tasks;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using Melvovex.NET.Extension;

namespace ProjectSally.ViewModel
{
    public class JudanSurveyCompIngViewModel : JudanSurveyPopupViewModel
    {
        private string _name;
        private int _stage;
        /// <summary>
        /// Loop counters for the worker: kk counts passes in stage 1 and then indexes results in
        /// stage 4, ii indexes the model's Tp entries, jj indexes the records of the loaded entry,
        /// and kcnt holds the number of results.
        /// </summary>
        private EventIdx _event = new EventIdx();
        /// <summary>
        /// Created for each run and disposed by the worker's continuation, which also sets it to
        /// null.
        /// </summary>
        private CancellationTokenSource _tokenSource;
        /// <summary>
        /// Kept so that OnClose can block until the worker has stopped.
        /// </summary>
        private Task<bool> _calcTask;

        public SyncCommand CancelCommand { get; }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public JudanSurveyCompIngViewModel() : base(PopupType.JudanSurveyCompIng)
        {
            // Cancel goes through OnClose, so it stops the worker, clears any results and hides
            // the popup with a false result.
            CancelCommand = new SyncCommand(CalcCancel);
        }

        /// <summary>
        /// On a false result the popup is not hidden here; after a cancel, OnClose has already
        /// hidden it.
        /// </summary>
        public override async void OnShown()
        {
            Name = JudanSurveyModel.Instance().PartName;
            bool ret = await DoCalc();
            if (ret)
            {
                Popup.SetPopupResult(true);
                Popup.Hide();
            }
        }

        /// <summary>
        /// The stage and counters are reset first, so every run starts at stage 0 with a fresh
        /// first pass, and the library is opened before the worker starts.
        /// </summary>
        public async Task<bool> DoCalc()
        {
            _stage = 0;
            _event.kk = 0;
            _event.ii = 0;
            _event.jj = 0;
            _event.kcnt = 0;

            var bm = _model.GetBM_Joho();
            JudanServiceModel.Jdn_OpnLib(bm.Hoho, bm.Sbm_Name, bm.Sbm_Hyo, bm.Ebm_Name, bm.Ebm_Hyo);

            _tokenSource = new CancellationTokenSource();
            _calcTask = CompIngAsync(_tokenSource.Token);
            return await _calcTask;
        }

        private void CalcCancel()
        {
            OnClose();
        }

        /// <summary>
        /// Cancels the worker first and waits for it to stop; the computed results are cleared only
        /// if the worker got past stage 0.
        /// </summary>
        public override bool OnClose()
        {
            // _tokenSource is null once the worker's continuation has run, so a close after
            // completion skips the cancel.
            if (_tokenSource != null)
                _tokenSource.Cancel();
            // The worker checks the token only between steps, so this waits for the step in
            // progress to finish.
            _calcTask?.Wait();
            // Stage 0 touches no JudanSyubo data, so there is nothing to clear until a later stage
            // has been reached.
            if (_stage > 0)
            {
                JudanSyubo.Jdn_InitSyubo();
                JudanSyubo.Jdn_InitSeika();
            }
            // Closed on every path, after the worker has stopped using it.
            JudanServiceModel.Jdn_ClsLib();
            Popup.SetPopupResult(false);
            Popup.Hide();
            return base.OnClose();
        }

        /// <summary>
        /// Returns true only when every stage completes and no stage reports failure. A cancel ends
        /// the loop normally with true, but the continuation turns that into false.
        /// </summary>
        private async Task<bool> CompIngAsync(CancellationToken token)
        {
            // Not resumed on the UI thread (ConfigureAwait below), so OnClose can wait for this
            // task there.
            return await Task.Factory.StartNew(() =>
            {
                // Each iteration does one unit of work (one record in stage 1, one result in stage
                // 4), so a cancel takes effect between units.
                while (!token.IsCancellationRequested)
                {
                    switch (_stage)
                    {
                        case 0:
                            JudanServiceModel.Jdn_ClsLib();
                            _model.KessenClear();
                            _stage = 1;
                            break;
                        // Stage 1 makes two full passes over the Tp entries, the first with flag
                        // true (kk == 0) and the second with false. Example with GetTpCnt() == 2
                        // and 3 records each: ii 0 reads jj 0..2, ii 1 reads jj 0..2, then ii goes
                        // back to 0 with kk == 1; the second pass opens with false and ends with
                        // kk == 2, which moves on to stage 2.
                        case 1:
                            // ii and jj are both zero only at the start of a pass.
                            if (_event.ii == 0 && _event.jj == 0)
                            {
                                JudanServiceModel.Jdn_OpnSokDat(_event.kk == 0);
                                _model.SetTpOuro(_event.kk == 0);
                                // Incremented after the open, so the second pass gets false and
                                // finishes with kk == 2.
                                _event.kk++;
                            }
                            if (_event.ii < _model.GetTpCnt())
                            {
                                if (_event.jj == 0)
                                {
                                    // The entry's records are loaded once, when its first record
                                    // is due.
                                    _model.SetTpIdx(_event.ii);
                                    _model.KansokuLoad();
                                }
                                if (_event.jj < _model.KansokuCnt())
                                {
                                    // _model.GetKansokuWkのIndex取り扱いが不明のため、KansokuReadで対応
                                    JInput_Work input;
                                    // A non-zero return skips the record, but jj still advances.
                                    if (_model.KansokuRead(_event.jj, out input) == 0)
                                    {
                                        // Records of other kinds are read but not added.
                                        if (input.Knd == JTbl_Knd.Sokute || input.Knd == JTbl_Knd.Sijun)
                                        {
                                            JsokDat sok = new JsokDat();
                                            _model.GetSokDat(input, sok);
                                            JudanServiceModel.Jdn_AddSokDat(sok);
                                        }
                                    }
                                    _event.jj++;
                                }
                                else
                                {
                                    _event.ii++;
                                    _event.jj = 0;
                                }
                            }
                            else
                            {
                                // After the first pass kk is 1, so ii is reset with jj already 0
                                // and the next iteration opens the second pass.
                                if (_event.kk == 2)
                                {
                                    _stage = 2;
                                }
                                _event.ii = 0;
                            }
                            break;
                        case 2:
                            // A negative code means the observations could not be reduced, so the
                            // worker ends as failed.
                            if (JudanSyubo.Jdn_CalcSyubo(true, true) < 0)
                                return false;
                            _stage = 3;
                            break;
                        // kk is reused as the result index from 0, and kcnt receives the number of
                        // results.
                        case 3:
                            JudanSyubo.Jdn_CalcSeika();
                            _event.kk = 0;
                            int avi = 0;    // 未使用
                            JudanSyubo.Jdn_GetSeikaCnt(ref _event.kcnt, ref avi);
                            _stage = 4;
                            break;
                        case 4:
                            // With kcnt == 0 this goes straight to stage 5.
                            if (_event.kk < _event.kcnt)
                            {
                                var joho = new DbJudanKessenJoho();
                                var seika = JudanSyubo.Jdn_GetSeika(_event.kk);
                                // A null result ends the worker as failed, after KessenRemove is
                                // given kk - 1.
                                if (seika != null)
                                {
                                    joho.Sok_Name = seika.Sok_Name;
                                    joho.Tuika = seika.Tuika;
                                    joho.Jiban = seika.Jiban;
                                    joho.Hyoko = seika.Hyoko;
                                    joho.Henka = seika.Henka;
                                    _model.KessenWrite(_event.kk, joho);
                                }
                                else
                                {
                                    // JDN_GetSeikaが失敗するパターンは厳しいエラー
                                    _model.KessenRemove(_event.kk - 1);
                                    return false;
                                }
                                _event.kk++;
                            }
                            else
                            {
                                _stage = 5;
                            }
                            break;
                    }
                    // Stage 5 is the only normal exit besides a cancel.
                    if (_stage >= 5)
                    {
                        break;
                    }
                }
                return true;
            }, token).ContinueWith(t =>
            {
                // Status is checked first, so Result is never read from a cancelled or faulted
                // task, which would throw. A token cancelled before StartNew runs leaves the task
                // Canceled.
                bool ok = t.Status == TaskStatus.RanToCompletion && t.Result && !token.IsCancellationRequested;
                // Nulling the field after disposal makes OnClose skip Cancel on a disposed source.
                _tokenSource.Dispose();
                _tokenSource = null;
                return ok;
            }).ConfigureAwait(false);
        }
    }
}
