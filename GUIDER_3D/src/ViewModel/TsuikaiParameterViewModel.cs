/*
 * Holds one threshold tab's settings and the display strings for its combo boxes. Setters chain
 * side effects. Setting HTsuikai to Half forces VTsuikai to Half and disables vertical selection.
 * Setting VTsuikai to Half narrows the distance-set list and turns a Two distance set into Half,
 * while setting it to another count offers the longer list. Because of this chain, the order in
 * which HTsuikai, VTsuikai and DisTsuikai are assigned decides the final state.
 */
using Melvovex.Database;
using Melvovex.NET.Framework;
using ProjectSally.Model;
using ProjectSally.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 閾値タブ(M/B/P/S)に対応したビューモデル
    /// </summary>
    public class TsuikaiParameterViewModel : BaseViewModel
    {
        /// <summary>
        /// Horizontal offers four counts, while vertical offers only Half and One.
        /// </summary>
        public static readonly Dictionary<TsuikaiCount, string> HTsuikaiTexts = new Dictionary<TsuikaiCount, string>()
        {
            {TsuikaiCount.Half, Resources.Half + Resources.Tsuikai},
            {TsuikaiCount.One, "1" + Resources.Tsuikai},
            {TsuikaiCount.Two, "2" + Resources.Tsuikai},
            {TsuikaiCount.Three,"3" + Resources.Tsuikai}
        };
        /// <summary>
        /// 鉛直追数に適用する文字列設定
        /// </summary>
        public static readonly Dictionary<TsuikaiCount, string> VTsuikaiTexts = new Dictionary<TsuikaiCount, string>()
        {
            {TsuikaiCount.Half, Resources.Half + Resources.Tsuikai},
            {TsuikaiCount.One, "1" + Resources.Tsuikai},
        };

        /// <summary>
        /// 距離測定セット数（２追以下に適用する文字列設定
        /// </summary>
        public static readonly Dictionary<TsuikaiSet, string> DisTsuikai1Texts = new Dictionary<TsuikaiSet, string>()
        {
            {TsuikaiSet.Half, Resources.Half + Resources.TsuikaSet},
            {TsuikaiSet.One, "1" + Resources.TsuikaSet}            
        };

        /// <summary>
        /// 距離測定セット数（３追以上に適用する文字列設定）
        /// </summary>
        public static readonly Dictionary<TsuikaiSet, string> DisTsuikai2Texts = new Dictionary<TsuikaiSet, string>()
        {
            {TsuikaiSet.Half, Resources.Half + Resources.TsuikaSet},
            {TsuikaiSet.One, "1" + Resources.TsuikaSet},
            {TsuikaiSet.Two,"2"　+ Resources.TsuikaSet },
        };

        /// <summary>
        /// Builds a new projection over the dictionary values on each read.
        /// </summary>
        public static IEnumerable<string> HTsuikaiList => HTsuikaiTexts.Select(x => x.Value);

        public static IEnumerable<string> VTsuikaiList => VTsuikaiTexts.Select(x => x.Value);
        
        /// <summary>
        /// The default is Multilateral's numeric value plus one.
        /// </summary>
        private int _no = (int)TsuikaiType.Multilateral + 1;
        private string _name = string.Empty;
        private TsuikaiCount _HTsuikai = TsuikaiCount.Half;
        private TsuikaiCount _VTsuikai = TsuikaiCount.Half;
        /// <summary>
        /// Starts true even though HTsuikai starts at Half. Only the HTsuikai setter or the
        /// settings view's SetData changes it.
        /// </summary>
        private bool _isVTsuikai = true;

        private TsuikaiSet _DisTsuikai = TsuikaiSet.Half;
        /// <summary>
        /// Starts with the shorter list, which is consistent with _VTsuikai starting at Half.
        /// </summary>
        private IEnumerable<string> _DisTsuikaiList = DisTsuikai1Texts.Select(x => x.Value);
        private int _DiffMeasure = 0;
        private int _DiifDoubleAngle = 0;
        private int _DiffDistance = 0;
        private int _DiffConstant = 0;

        public int No
        {
            get
            {
                return _no;
            }
            set
            {
                Set(ref _no, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                Set(ref _name, value);
            }
        }

        public TsuikaiCount HTsuikai
        {
            get
            {
                return _HTsuikai;
            }
            // The side effects run before the value is stored. For example, changing Two to Half
            // sets VTsuikai to Half, which may turn a Two distance set into Half, and disables
            // vertical selection. Switching back to One re-enables vertical selection but leaves
            // VTsuikai at Half.
            set
            {
                // 水平追視が半追または半角の場合、鉛直追視を半追にする。
                if (value == TsuikaiCount.Half)
                {
                    VTsuikai = TsuikaiCount.Half;
                    IsVTsuikai = false;
                }
                else
                {
                    IsVTsuikai = true;
                }

                Set(ref _HTsuikai, value);
            }
        }

        public TsuikaiCount VTsuikai
        {
            get
            {
                return _VTsuikai;
            }
            // For example, with DisTsuikai Two, setting VTsuikai to Half first drops DisTsuikai to
            // Half and then swaps in the list without Two. Any other count swaps in the list that
            // includes Two and leaves DisTsuikai unchanged.
            set
            {
                // 鉛直追視が半追の場合、距離測定セット数を半セット / 1セットのみ表示する。
                // 鉛直追視が 1追の場合、距離測定セット数を半セット / 1セット / 2セットを表示する。
                if (value == TsuikaiCount.Half)
                {
                    if (DisTsuikai == TsuikaiSet.Two)
                        DisTsuikai = TsuikaiSet.Half;

                    DisTsuikaiList = DisTsuikai1Texts.Select(x => x.Value);
                }
                else
                {
                    DisTsuikaiList = DisTsuikai2Texts.Select(x => x.Value);
                }

                Set(ref _VTsuikai, value);
            }
        }

        //鉛直追視の追可否　true=可、false=不可
        public bool IsVTsuikai
        {
            get
            {
                return _isVTsuikai;
            }
            set
            {
                Set(ref _isVTsuikai, value);
            }
        }

        public TsuikaiSet DisTsuikai
        {
            get
            {
                return _DisTsuikai;
            }
            set
            {
                Set(ref _DisTsuikai, value);
            }
        }

        //鉛直追数を変更すると動的に変更されるコンボボックスの状態を保持する
        public IEnumerable<string> DisTsuikaiList
        {
            get
            {
                return _DisTsuikaiList;
            }
            set
            {
                Set(ref _DisTsuikaiList, value);
            }
        }

        //測角収束
        public int DiffMeasure
        {
            get
            {
                return _DiffMeasure;
            }
            set
            {
                Set(ref _DiffMeasure, value);
            }
        }

        //2角差
        public int DiifDoubleAngle
        {
            get
            {
                return _DiifDoubleAngle;
            }
            set
            {
                Set(ref _DiifDoubleAngle, value);
            }
        }

        //辺誤差
        public int DiffDistance
        {
            get
            {
                return _DiffDistance;
            }
            set
            {
                Set(ref _DiffDistance, value);
            }
        }

        //プリズム定数(設定画面の固有値)
        public int DiffConstant
        {
            get
            {
                return _DiffConstant;
            }
            set
            {
                Set(ref _DiffConstant, value);
            }
        }
    }
}
