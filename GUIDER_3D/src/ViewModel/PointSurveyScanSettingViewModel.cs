/*
 * Backs the point-survey scan settings popup. It holds overlay, point-size, scan-colour and
 * scan-range choices for binding. OnShown loads them from the RegScan, RegCommon and RegScanRange
 * containers, and OnAccept writes them back to the same containers, while OnClose only reports a
 * false result. Point size is stored inverted, so both directions use 3 minus the value.
 * ScanColorIndex is a position in the colour list built by the constructor, so loading and saving
 * both depend on that list's order.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using System.Collections.Generic;
using System.Linq;
using System;
using Brimeto.Sde;

namespace ProjectSally.ViewModel
{
    public class PointSurveyScanSettingViewModel : BasePopupViewModel
    {

        /// <summary>
        /// オーバーレイ描画を行うか（描画、非描画有り）
        /// </summary>
        public bool IsDrawOverlay
        {
            get => _isDrawOverlay;
            set => Set(ref _isDrawOverlay, value);
        }
        private bool _isDrawOverlay;

        /// <summary>
        /// ポイントサイズ（小、中、大有り）
        /// </summary>
        public int PointSize
        {
            get => _pointSize;
            set => Set(ref _pointSize, value);
        }
        private int _pointSize;

        /// <summary>
        /// FreePoints - スキャン詳細設定のスキャン列挙処理
        /// </summary>
        public SyncCommand<ScanDataItem> DoubleClickCommand { get; }

        /// <summary>
        /// スキャン色のリスト
        /// </summary>
        public List<ScanColorItem> ScanColors { get; }

        /// <summary>
        /// 選択中のスキャン色
        /// </summary>
        public int ScanColorIndex
        {
            get => _scanColorIndex;
            set => Set(ref _scanColorIndex, value);
        }
        private int _scanColorIndex = 0;

        /// <summary>
        /// スキャン設定の範囲下限を適用するか
        /// </summary>
        public bool EnableScanRangeMinimum
        {
            get => _enableScanRangeMinimum;
            set => Set(ref _enableScanRangeMinimum, value);
        }
        private bool _enableScanRangeMinimum = false;

        /// <summary>
        /// スキャン設定の範囲上限を適用するか
        /// </summary>
        public bool EnableScanRangeMaximum
        {
            get => _enableScanRangeMaximum;
            set => Set(ref _enableScanRangeMaximum, value);
        }
        private bool _enableScanRangeMaximum = false;

        /// <summary>
        /// スキャン設定の範囲下限
        /// </summary>
        public double ScanRangeMinimum
        {
            get => _scanRangeMinimum;
            set
            {
                //下限が上限以上になったら上限を下限+1にする
                if (Set(ref _scanRangeMinimum, value))
                {
                    if (ScanRangeMinimum >= ScanRangeMaximum)
                    {
                        // Setting the minimum to 10 while the maximum is 5 moves the maximum to
                        // 11; the maximum's setter then finds 11 > 10 and goes no further, so the
                        // two setters never bounce back and forth.
                        ScanRangeMaximum = ScanRangeMinimum + 1;
                    }
                }
            }
        }
        private double _scanRangeMinimum = 0;

        /// <summary>
        /// スキャン設定の範囲上限
        /// </summary>
        public double ScanRangeMaximum
        {
            get => _scanRangeMaximum;
            set
            {
                //上限が下限以下になったら下限を上限-1にする
                if (Set(ref _scanRangeMaximum, value))
                {
                    if (ScanRangeMaximum <= ScanRangeMinimum)
                    {
                        // Setting the maximum to 5 while the minimum is 10 pulls the minimum to 4;
                        // its setter finds 4 < 5 and stops, leaving a gap of exactly 1.
                        ScanRangeMinimum = ScanRangeMaximum - 1;
                    }
                }
            }
        }
        private double _scanRangeMaximum = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PointSurveyScanSettingViewModel() : base(PopupType.PointSurveyScanSetting)
        {
            _isDrawOverlay = ProjectManager.GetContainer<RegScan>().IsDrawOverlay;
            // The stored enum value is flipped for the view: a stored 1 shows as 2, and OnAccept
            // applies the same 3 - x to turn 2 back into 1.
            _pointSize = 3 - (int)ProjectManager.GetContainer<RegScan>().PointSize;
            //スキャン色のリスト
            ScanColors = new List<ScanColorItem>()
            {
                new ScanColorItem("スキャンカラー", SdeColorMode.SdeColorDefined),
                new ScanColorItem("ステーションカラー", SdeColorMode.SdeColorDefined, true),
                new ScanColorItem("反射強度（グレー）", SdeColorMode.SdeColorReflectivityGray),
                new ScanColorItem("反射強度（カラー）", SdeColorMode.SdeColorReflectivityColor),
                new ScanColorItem("標高", SdeColorMode.SdeColorHeight),
            };
            //FreePoints - スキャン詳細設定のスキャン列挙処理
            DoubleClickCommand = new SyncCommand<ScanDataItem>(DoubleClick);
        }

        /// <summary>
        /// 閉じる処理
        /// </summary>
        /// <returns></returns>
        public override bool OnAccept()
        {
            // The result is set before the containers are written. OnClose leaves the containers
            // untouched, so popup edits reach them only through this method.
            Popup.SetPopupResult(true);

            var regScan = ProjectManager.GetContainer<RegScan>();
            regScan.IsDrawOverlay = IsDrawOverlay;
            regScan.PointSize = (SdePointSize)(3 - PointSize);
            ProjectManager.SetContainer<RegScan>(regScan);

            var regCommon = ProjectManager.GetContainer<RegCommon>();
            // The chosen entry supplies both the mode and the station flag, e.g. index 1 stores
            // SdeColorDefined with the flag true; the index must lie within the five entries.
            regCommon.ScanColorMode = (int)ScanColors[ScanColorIndex].ColorMode;
            regCommon.IsStationScanColor = ScanColors[ScanColorIndex].IsStationColor;
            ProjectManager.SetContainer<RegCommon>(regCommon);

            var regScanRange = ProjectManager.GetContainer<RegScanRange>();
            regScanRange.EnableMinimum = EnableScanRangeMinimum;
            regScanRange.EnableMaximum = EnableScanRangeMaximum;
            regScanRange.Minimum = ScanRangeMinimum;
            regScanRange.Maximum = ScanRangeMaximum;
            ProjectManager.SetContainer<RegScanRange>(regScanRange);

            return base.OnAccept();
        }

        /// <summary>
        /// キャンセル時処理
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            Popup.SetPopupResult(false);
            return base.OnClose();
        }

        /// <summary>
        /// ポップアップ表示時に呼ばれる
        /// </summary>
        public override void OnShown()
        {
            // Every bound value is reloaded here, so what the constructor read is replaced each
            // time the popup opens.
            var regCommon = ProjectManager.GetContainer<RegCommon>();
            //スキャン色
            // The station flag picks between the entries that share a colour mode; the viewer's
            // other colour buttons leave it set, so a mode with one entry ignores it.
            var colors = ScanColors.Where(x => x.ColorMode == (SdeColorMode)regCommon.ScanColorMode);
            // Example: stored mode SdeColorReflectivityGray with the flag true finds no flag
            // match, falls back to that mode's single entry and gives index 2; a mode missing from
            // the list makes First() throw.
            ScanColorIndex = ScanColors.IndexOf(colors.FirstOrDefault(x => x.IsStationColor == regCommon.IsStationScanColor) ?? colors.First());

            var regScan = ProjectManager.GetContainer<RegScan>();
            IsDrawOverlay = regScan.IsDrawOverlay;
            PointSize = 3 - (int)regScan.PointSize;

            var regScanRange = ProjectManager.GetContainer<RegScanRange>();
            EnableScanRangeMinimum = regScanRange.EnableMinimum;
            EnableScanRangeMaximum = regScanRange.EnableMaximum;
            // The minimum is loaded first, so it may briefly lift a smaller current maximum to
            // minimum + 1 before the stored maximum replaces it; a stored maximum not above the
            // minimum pulls the minimum down to maximum − 1.
            ScanRangeMinimum = regScanRange.Minimum;
            ScanRangeMaximum = regScanRange.Maximum;
        }

        /// <summary>
        /// FreePoints - スキャン詳細設定のスキャン列挙処理
        /// </summary>
        /// <param name="provider"></param>
        private void DoubleClick(ScanDataItem provider)
        {
            // Only the in-memory DbScanData flag changes here; ScanDataItem.Save writes it to the
            // database.
            provider.IsVisible = !provider.IsVisible; //スキャン表示
        }
    }

    /// <summary>
    /// One colour-list entry: a label, the SDE colour mode and a station flag; ToString returns the
    /// label, so a control without a template shows it.
    /// </summary>
    public class ScanColorItem
    {
        public string Display { get; }
        public SdeColorMode ColorMode { get; }
        public bool IsStationColor { get; } = false;

        public ScanColorItem(string display, SdeColorMode colorMode, bool isStationColor = false)
        {
            Display = display;
            ColorMode = colorMode;
            IsStationColor = isStationColor;
        }

        public override string ToString()
        {
            return Display;
        }
    }
}
