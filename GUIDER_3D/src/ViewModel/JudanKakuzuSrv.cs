/*
 * Builds the point list VData used to draw longitudinal survey graphs from the shared
 * JudanSurveyModel. Each builder clears VData, reads its source in order, and appends one point
 * per usable entry, with distance as the horizontal coordinate and elevation as the vertical one.
 * Each point is linked to the one added before it through LineIndex, and the first point gets -1.
 * The two builders that step through TPs save the model's current TP index first and restore it
 * afterwards, reloading its observations, because stepping changes what the model holds.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.DatabaseExtensions;
using System;
using System.Collections.Generic;
using ProjectSally.Controls;

namespace ProjectSally.ViewModel
{
    public class JudanKakuzuSrv
    {
        /// <summary>
        /// One model instance, captured at type initialization and shared by every builder.
        /// </summary>
        private static JudanSurveyModel _model = JudanSurveyModel.Instance();

        /// <summary>
        /// Shared and replaced on each build, so readers see only the points from the most recent
        /// call.
        /// </summary>
        public static List<JudanVisualData> VData { get; private set; } = new List<JudanVisualData>(); 

                /// <summary>
                /// 距離・標高表示用データを作成（山脚）
                /// </summary>
        public static void MakeKsnData()
        {
            VData.Clear();
            int iJudanKessenCnt = _model.KessenCnt(); //断面結線情報数を取得

            // Adds one point per connection record in record order, all drawn as hollow circles;
            // three records give LineIndex -1, 0 and 1.
            for (int iCnt = 0; iCnt < iJudanKessenCnt; iCnt++)
            {
                var kessenjoho = _model.KessenRead(iCnt); //断面結線情報読出し
                var _jDan = kessenjoho.Tuika; //追加
                var _jEle = kessenjoho.Jiban; //地盤

                var design = JudanDesign.Circle_Empty;
                if (iCnt == 0) //最初の地点
                {
                    VData.Add(new JudanVisualData() { Index = iCnt, Caption = kessenjoho.Sok_Name, Coordinate = new DbCoordinateExt(_jDan, _jEle), Design = design, Line = JudanConnect.Main, LineIndex = -1 });
                }
                else
                {
                    VData.Add(new JudanVisualData() { Index = iCnt, Caption = kessenjoho.Sok_Name, Coordinate = new DbCoordinateExt(_jDan, _jEle), Design = design, Line = JudanConnect.Main, LineIndex = iCnt-1 });
                }
            }
        }

        /// <summary>
        /// 系線図表示用データを作成（確通図・確認図）
        /// </summary>
        /// <param name="isOuro">往路・復路フラグ(true:往路,false:復路)</param>
        public static void MakeKakuzuData(bool isOuro)
        {
            VData.Clear();

            int iTpIdx = _model.GetTpIdx(); //退避
            // 必要閉合（確通図・確認図は|往路と復路|両方作成する）
            JudanServiceModel.Jdn_ClsLib();

            // Both directions are rebuilt whichever one is requested. Pass 0 opens outward data
            // and pass 1 return data, and every TP's observations of kind Daka or Sijun are added
            // as JsokDat records.
            for (int i = 0; i < 2; i++)
            {
                JudanServiceModel.Jdn_OpnSokDat(i == 0);
                _model.SetTpOuro(i == 0);

                for (int j = 0; j < _model.GetTpCnt(); j++)
                {
                    _model.SetTpIdx(j);

                    _model.KansokuLoad();

                    for (int k = 0; k < _model.KansokuCnt(); k++)
                    {
                        JInput_Work wk;
                        // Only a return of 0 counts as a successful read; other entries are
                        // skipped.
                        if (_model.KansokuRead(k, out wk) == 0)
                        {
                            if (wk.Knd == JTbl_Knd.Daka || wk.Knd == JTbl_Knd.Sijun)
                            {
                                JsokDat sok = new JsokDat();
                                _model.GetSokDat(wk, sok);
                                JudanServiceModel.Jdn_AddSokDat(sok);
                            }
                        }
                    }
                }
            }

            // 集約
            JudanSyubo.Jdn_CalcSyubo(false, true);//往路復路閉合計算

            // 作成
            int iMax = 0;
            // Only the requested direction's aggregated rows are turned into points.
            int iSyuboCnt = JudanSyubo.Jdn_GetSyuboCnt(isOuro);
            for (int j = 0; j < iSyuboCnt; j++)
            {
                var tSyubo = new JsyuboDat();
                JudanSyubo.Jdn_GetSyubo(isOuro, j, ref tSyubo);
                // Rows whose Tuika is not below NULL_VAL have no usable distance and produce no
                // point.
                if (tSyubo.Tuika < JudanSyubo.NULL_VAL)
                {
                    var _jDan = tSyubo.Tuika; //追加
                    var _jEle = tSyubo.Hyoko; //標高
                    // HENKA rows are drawn as filled squares and all other rows as hollow circles.
                    var design = tSyubo.Sok_Knd == J_SKND.HENKA ? JudanDesign.full_Square : JudanDesign.Circle_Empty;
                    // iMax counts the points actually added, so LineIndex refers to the previous
                    // plotted point rather than the previous row, while Index keeps the row
                    // number. If rows 0 and 2 are plotted and row 1 is skipped, LineIndex is -1
                    // and 0 and Index is 0 and 2.
                    if (iMax == 0) //最初の地点
                    {
                        VData.Add(new JudanVisualData() { Index = j, Caption = tSyubo.Sok_Name, Coordinate = new DbCoordinateExt(_jDan, _jEle), Design = design, Line = JudanConnect.Main, LineIndex = -1 });
                    }
                    else
                    {
                        VData.Add(new JudanVisualData() { Index = j, Caption = tSyubo.Sok_Name, Coordinate = new DbCoordinateExt(_jDan, _jEle), Design = design, Line = JudanConnect.Main, LineIndex = iMax-1 });
                    }
                    iMax++;
                }
            }

            // Restores the TP that was current before the loop and reloads its observations.
            _model.SetTpIdx(iTpIdx);
            _model.KansokuLoad();
        }

        /// <summary>
        /// 系線図表示用データを作成（TPリスト表示）
        /// </summary>
        /// <param name="tpIdx">TP配列番号</param>
        public static void MakeTpListData(int tpIdx)
        {
            VData.Clear();

            // This builder opens the library itself, loads only the outward observations of the
            // single TP given, and closes the library when done.
            JudanServiceModel.Jdn_OpnLib(2, Resources.Sbm, 0, string.Empty, 0);
            JudanServiceModel.Jdn_OpnSokDat(true);

            // 現在位置の退避
            int iTpIdx = _model.GetTpIdx();

            _model.SetTpIdx(tpIdx);

            _model.KansokuLoad();

            for (int k = 0; k < _model.KansokuCnt(); k++)
            {
                if (_model.KansokuRead(k, out JInput_Work wk) == 0)
                {
                    if (wk.Knd == JTbl_Knd.Daka || wk.Knd == JTbl_Knd.Sijun)
                    {
                        JsokDat sok = new JsokDat();
                        _model.GetSokDat(wk, sok);
                        if (sok.Sok_Knd == J_SKND.TP) sok.Sok_Knd = J_SKND.SBM;   // TPは計算対象外
                        JudanServiceModel.Jdn_AddSokDat(sok);
                    }
                }
            }

            // 集約
            JudanSyubo.Jdn_CalcSyubo(false, false);
            JudanSyubo.Jdn_CalcSeika();

            // 作成
            int stan = 0;
            int nsta = 0;
            // stan sets how many results are turned into points.
            JudanSyubo.Jdn_GetSeikaCnt(ref stan, ref nsta);
            for (int h = 0; h < stan; h++)
            {
                
                var VSeika = JudanSyubo.Jdn_GetSeika(h);
                var _jDan = VSeika.Tuika; //追加
                var _jEle = VSeika.Hyoko; //標高
                // Results flagged Henka are filled squares and the rest hollow circles; every
                // result is plotted, so LineIndex is simply h - 1.
                var design = VSeika.Henka ? JudanDesign.full_Square : JudanDesign.Circle_Empty;
                if (h == 0) //最初の地点
                {
                    VData.Add(new JudanVisualData() { Index = h, Caption = VSeika.Sok_Name, Coordinate = new DbCoordinateExt(_jDan, _jEle), Design = design, Line = JudanConnect.Main, LineIndex = -1 });
                }
                else
                {
                    VData.Add(new JudanVisualData() { Index = h, Caption = VSeika.Sok_Name, Coordinate = new DbCoordinateExt(_jDan, _jEle), Design = design, Line = JudanConnect.Main, LineIndex = h - 1 });
                }
            }

            // 集約クリア
            JudanSyubo.Jdn_InitSyubo();
            // Both aggregation stores are reset before the library is closed.
            JudanSyubo.Jdn_InitSeika();

            // ライブラリクローズ
            JudanServiceModel.Jdn_ClsLib();

            // 退避位置に戻す
            _model.SetTpIdx(iTpIdx);
            // Returns the model to the TP that was current before tpIdx was loaded.
            _model.KansokuLoad();
        }
    }
}
