/*
 * Parses a Shift_JIS survey text file line by line and collects named points with their Tuika
 * distance into one ordered list, which SokuCnt and SokuRead expose. Read splits the file on '\n'
 * and dispatches each line by its first comma field: F00 opens a section, F99 closes it, and
 * Reading handles other keys only inside an open section. Points go to _soku2List or _soku3List
 * according to the section type, 2 or 3. At end of file MixSokuArray interleaves them into
 * _sokuList. LineReaded fires after each buffered character.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ProjectSally.ViewModel
{
    internal class SimReader
    {
        private RED_FIL m_File;
        /// <summary>
        /// Line buffer: the first Cnt characters of Dat are filled, and All is the file length in
        /// bytes.
        /// </summary>
        private RED_DAT m_RedDat;
        /// <summary>
        /// True between an accepted F00 line and the next F99; lines outside a section are ignored.
        /// </summary>
        private bool m_Reading;
        /// <summary>
        /// Point under construction. It is changed in place and cloned whenever it is stored, so
        /// stored entries do not change later.
        /// </summary>
        private JsokuJoho _sokuJoho = new JsokuJoho();
        /// <summary>
        /// Knd is the section type from F00 and picks the target list; Get_Sok is true while a
        /// point started by B01 is waiting to be stored.
        /// </summary>
        private SokuCheck _sokuCheck = new SokuCheck();
        private List<JsokuJoho> _soku2List = new List<JsokuJoho>();
        private List<JsokuJoho> _soku3List = new List<JsokuJoho>();
        private List<JsokuJoho> _sokuList = new List<JsokuJoho>();

        private class SokuCheck
        {
            public int Knd { get; set; }
            public bool Get_Sok { get; set; }
        }

        public delegate void ReadEventHandler(object sender, ReadEventArgs e);
        public event ReadEventHandler LineReaded;
        public SimReader()
        {
            m_RedDat.Cnt = 0;
            m_RedDat.Dat = new char[256];
            m_Reading = false;

            _sokuCheck.Knd = 2;
            _sokuCheck.Get_Sok = false;
            _sokuJoho.Tuika = JudanSyubo.NULL_VAL;
            _sokuJoho.Sok_Name = "";
        }

        /// <summary>
        /// Percent is Cnt / All, the characters buffered on the current line divided by the file
        /// length in bytes.
        /// </summary>
        private void OnLineReaded()
        {
            ReadEventArgs e = new ReadEventArgs();
            e.Percent = (double)m_RedDat.Cnt / (double)m_RedDat.All;
            LineReaded?.Invoke(this, e);
        }

        private struct RED_FIL
        {
            public bool Opn { get; set; }
            public StreamReader Fil { get; set; }
            public String Nam { get; set; }
        }
        private struct RED_DAT
        {
            public int Cnt { get; set; }
            public char[] Dat { get; set; }
            public int All { get; set; }
        }
        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <param name="simFilePath">SIMファイルのパス</param>
        /// <returns>失敗した場合は、false</returns>
        public bool Read(string simFilePath, CancellationToken cancellationToken)
        {
            try
            {
                m_File.Nam = simFilePath;
                // The reader is also kept in m_File.Fil; the loop below reads through that field
                // while the using block disposes the reader.
                using (StreamReader sr = m_File.Fil = new StreamReader(m_File.Nam, System.Text.Encoding.GetEncoding("shift_jis")))
                {
                    // Each pass of the outer loop handles one line: the inner loop breaks after
                    // dispatching on '\n', and sts becomes false only when Read returns 0 at end
                    // of file.
                    for (bool sts = true; sts; )
                    {
                        FileInfo f = new FileInfo(m_File.Nam);
                        m_RedDat.All = (Int32)f.Length;
                        char[] c = new char[1];
                        int readCnt;
                        while ((readCnt = m_File.Fil.Read(c, 0, 1)) == 1)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                // Cancellation surfaces as OperationCanceledException, which the
                                // catch below rethrows instead of returning false.
                                cancellationToken.ThrowIfCancellationRequested();
                            }

                            if (c[0] == '\n')
                            {
                                m_RedDat.Dat[m_RedDat.Cnt] = '\0';

                                string read_str = new string(m_RedDat.Dat, 0, m_RedDat.Cnt);
                                // コピーしてから文字列の末尾の空白文字を削除
                                String tmp_str = read_str;
                                // TrimEnd with an empty array trims trailing white space, which
                                // also drops the '\r' left by CRLF line ends.
                                tmp_str = tmp_str.TrimEnd(new Char[] { });
                                // The first comma field is the record key and is removed from
                                // tmp_str, so the handlers receive only the remaining fields.
                                string ey = CutString(ref tmp_str);

                                if (ey == "F00")
                                {
                                    // An F00 line whose type is not 2 or 3 leaves m_Reading false,
                                    // so that section's records are skipped until the next F00.
                                    m_Reading = StartReading(tmp_str);
                                }
                                else if (ey == "F99")
                                {
                                    FinishReading();
                                    m_Reading = false;
                                }
                                else if (m_Reading)
                                {
                                    Reading(ey, tmp_str);
                                }

                                m_RedDat.Cnt = 0;
                                break;

                            }
                            m_RedDat.Dat[m_RedDat.Cnt] = c[0];
                            m_RedDat.Cnt++;
                            OnLineReaded();
                        }
                        // EOFが来たときは、読み込みループを終了する
                        if (0 == readCnt)
                        {
                            // Merging happens once, at end of file, after every section has been
                            // read.
                            MixSokuArray();
                            sts = false;
                        }


                    }
                }
                return true;
                
            }
            catch (OperationCanceledException ex)
            {
                //ダイアログ閉じる時に、Dbを開かないようにする
                throw ex;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public int SokuCnt()
        {
            return _sokuList.Count();
        }

        public JsokuJoho SokuRead(int idx)
        {
            // idx is a zero-based position in the merged list; the List indexer throws outside 0
            // to SokuCnt() - 1.
            return _sokuList[idx];
        }

        private bool StartReading(string line)
        {
            // The first three fields are skipped and the fourth is the type. If it does not parse,
            // TryParse leaves knd at 0 and the section is rejected.
            CutString(ref line);    // 出力機器シンボル
            CutString(ref line);    // 表示単位
            CutString(ref line);    // 座標系
            int knd;
            int.TryParse(CutString(ref line), out knd); // 測量ファイル種別

            if (knd == 2 || knd == 3)
            {
                // Accepting a section resets the point under construction, so a point left waiting
                // from an earlier section is dropped.
                _sokuJoho.Sok_Name = "";
                _sokuJoho.Tuika = JudanSyubo.NULL_VAL;
                _sokuCheck.Knd = knd;
                _sokuCheck.Get_Sok = false;

                return true;
            }
            return false;
        }
        /// <summary>
        /// Only F03, B01 and B03 change state; other keys inside a section are ignored.
        /// </summary>
        private void Reading(string key, string line)
        {
            // F03 sets Tuika only when the first field parses as a number; otherwise the earlier
            // value stays.
            if (key == "F03")
            {
                string s = CutString(ref line); // 属性名
                Double tmp;
                if (Double.TryParse(s, out tmp))
                    _sokuJoho.Tuika = tmp;
            }
            else if (key == "B01")
            {
                CutString(ref line);    // 観測機器号
                string txt = "";
                // B01 starts a new point. A point already waiting is first stored in the list for
                // the section type and its Tuika cleared; otherwise the new point only becomes the
                // one waiting.
                if (_sokuCheck.Get_Sok)
                {
                    if (_sokuCheck.Knd == 2)
                    {
                        txt = "主要点";
                        _soku2List.Add(_sokuJoho.Clone() as JsokuJoho);
                    }
                    else
                    {
                        txt = "中間点";
                        _soku3List.Add(_sokuJoho.Clone() as JsokuJoho);
                    }
                    _sokuJoho.Tuika = JudanSyubo.NULL_VAL;
                }
                else
                {
                    _sokuCheck.Get_Sok = true;
                }

                // 点名が、全角12文字になった場合、15byteの文字数オーバーとなり
                // 文字数オーバー部分を切り出した際に文字化けが発生する。
                string tmp_str = CutString(ref line);    // 点名
                if( tmp_str.Length > 12)
                {
                    tmp_str = tmp_str.Substring(0, 12);
                }
                _sokuJoho.Sok_Name = tmp_str;
                if (0 < _sokuJoho.Sok_Name.Length)
                {
                    txt = txt + "[" + _sokuJoho.Sok_Name + "]";
                }
                else
                {
                    txt += Properties.Resources.Information;
                }
            }
            else if (key == "B03")
            {
                // B03 gives the waiting point its distance and stores it at once. It then clears
                // name, Tuika and the flag, so the next B01 does not store the point again.
                _sokuJoho.Tuika = Convert.ToDouble(CutString(ref line));    // 追加距離
                if (_sokuCheck.Knd == 2)
                    _soku2List.Add(_sokuJoho.Clone() as JsokuJoho);
                else
                    _soku3List.Add(_sokuJoho.Clone() as JsokuJoho);
                _sokuCheck.Get_Sok = false;
                _sokuJoho.Sok_Name = "";
                _sokuJoho.Tuika = JudanSyubo.NULL_VAL;
            }


        }

        /// <summary>
        /// 読み込み終了時の最終データ処理
        /// </summary>
        private void FinishReading()
        {
            // Only a point still waiting from B01 is added; B03 clears Get_Sok, so a point it
            // stored is not added twice.
            if (_sokuCheck.Get_Sok)
            {
                if (_sokuCheck.Knd == 2)
                    _soku2List.Add(_sokuJoho.Clone() as JsokuJoho);
                else
                    _soku3List.Add(_sokuJoho.Clone() as JsokuJoho);
            }

        }

        /// <summary>
        /// 図心データをスム計算の順序に並び替える処理
        /// スム計算の許容OFFセット距離の算出では、OFFセット距離を求めた後にスム距離を算出するため
        /// データの順序がスム計算でリンク等が使用されるとOFFセットが求まってないものがある。
        /// このため主要点データと図心データをスム計算の順序にマージしたListを作成する。
        /// ・32駅図心データ(14,15駅)は主要点データの線路方向になりますので近い点である
        ///   主要点(12駅)の後に図心データ(14,15駅)を登録する。
        /// </summary>
        private void MixSokuArray()
        {
            // tmp_no is the _soku3List index of the last match. Every type 3 entry up to it is
            // already handled, so each scan starts after it.
            int s_no, c_no, d_no;
            int tmp_no = -1;
            int i_cnt = _soku2List.Count();
            int j_cnt = _soku3List.Count();
            
            // 主要点データ
            for (s_no = 0; s_no < i_cnt; s_no++)  
            {
                var s2 = _soku2List[s_no];

                // 図心データ
                for (c_no = tmp_no + 1; c_no < j_cnt; c_no++)  
                {
                    var s3 = _soku3List[c_no];

                    // Names are compared by exact string equality; the first type 3 match after
                    // tmp_no is used.
                    if (s2.Sok_Name == s3.Sok_Name)
                    {
                        // A Tuika of NULL_VAL or more counts as unset. Only an unset type 2 Tuika
                        // is replaced by a set type 3 one, and the change is made on the
                        // _soku2List entry itself.
                        if (JudanSyubo.NULL_VAL <= s2.Tuika)
                        {
                            if ((s3.Tuika < JudanSyubo.NULL_VAL))
                            {
                                //図心データに主要点と同じ点名のデータが存在する場合
                                //図心側のOFFセット距離を主要点のOFFセット距離に更新する
                                s2.Tuika = s3.Tuika;
                            }
                        }

                        //主要点データと同じ点名の図心データを登録
                        for (d_no = tmp_no + 1; d_no < c_no; d_no++)
                        {
                            // Adds the unmatched type 3 entries between the previous match and
                            // this one, ahead of the type 2 point; the matching type 3 entry
                            // itself is never added.
                            var s3_2 = _soku3List[d_no];
                            _sokuList.Add(s3_2.Clone() as JsokuJoho);
                        }
                        tmp_no = c_no;
                        break;
                    }
                }
                // Every type 2 point is added once, matched or not. Example: type 2 [A, B] and
                // type 3 [X, A, Y] give X, A, B and then Y from the tail loop.
                _sokuList.Add(s2.Clone() as JsokuJoho);
            }

            // 主要点データには存在しない図心データを最後に登録する
            for (c_no = tmp_no + 1; c_no < j_cnt; c_no++)
            {
                // When no name matched, tmp_no is still -1 and every type 3 entry is appended
                // here.
                var s3 = _soku3List[c_no];
                _sokuList.Add(s3.Clone() as JsokuJoho);
            }
        }






        /// <summary>
        /// 指定文字列から","までの文字(","の前後の空白も除く)を抜き出し、返却文字列から削除する
        /// </summary>
        /// <param name="source"></param>
        private string CutString(ref string source)
        {
            string outStr;
            // Only the first comma splits. Example: "A , B,C" returns "A" and leaves " B,C"; the
            // next call trims the leading space from its result. With no comma the rest is
            // returned and source becomes empty, so later calls return empty strings.
            int idx = source.IndexOf(",");
            if (idx < 0)
            {
                outStr = source;
                source = string.Empty;
            }
            else
            {
                outStr = source.Substring(0, idx);
                source = source.Substring(idx + 1);
            }

            // ","の前後の空白を削除して返す
            return outStr.Trim();
        }
    }
}
