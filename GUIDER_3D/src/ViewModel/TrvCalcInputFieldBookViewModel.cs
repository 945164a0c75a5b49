/*
 * Edits three standard deviations used in a traverse calculation: horizontal angle, zenith angle
 * and offset measurement. The values arrive in Attribute as a three-element double array and leave
 * through the popup result in the same order, with NaN marking an empty value.
 */
using ProjectSally.Model;
using System;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 野帳からトラバース計算の標準偏差入力ダイアログ
    /// </summary>
    /// <remarks>
    /// 水平角標準偏差、天頂角標準偏差、オフセット測定偏差の3つを
    /// ダイアログ起動時に配列で受け取り、決定時に配列で返す。
    /// </remarks>
    public class TrvCalcInputFieldBookViewModel : BasePopupViewModel
    {
        #region プロパティ定義

        /// <summary>
        /// 水平角標準偏差
        /// </summary>
        private double _ha;

        public double HA
        {
            get { return _ha; }
            set { Set(ref _ha, value); }
        }

        /// <summary>
        /// 天頂角標準偏差
        /// </summary>
        private double _va;

        public double VA
        {
            get { return _va; }
            set { Set(ref _va, value); }
        }

        /// <summary>
        /// オフセット測定偏差 
        /// </summary>
        private double _sd;

        public double SD
        {
            get { return _sd; }
            set { Set(ref _sd, value); }
        }

        #endregion

        /// <summary>
        ///　コンストラクタ
        /// </summary>
        public TrvCalcInputFieldBookViewModel()
            : base(PopupType.TrvCalcInputFieldBook)
        {
        }

        /// <summary>
        /// ダイアログが開かれる時の処理
        /// </summary>
        public override void OnShown()
        {
            // With no Attribute, all three fields start empty as NaN.
            if (this.Attribute == null)
            {
                this.HA = double.NaN;
                this.VA = double.NaN;
                this.SD = double.NaN;
            }
            else
            {
                // Anything other than a three-element double array leaves the fields at their
                // previous values.
                if (this.Attribute is double[])
                {
                    double[] preigin = this.Attribute as double[];
                    if (preigin.Length == 3)
                    {
                        this.HA = preigin[0];
                        this.VA = preigin[1];
                        this.SD = preigin[2];
                    }
                }
            }
        }

        /// <summary>
        /// 決定ボタン押下時の処理
        /// </summary>
        /// <returns></returns>
        public override bool OnAccept()
        {
            // Any empty field keeps the dialog open by returning false before a result is set.
            if (double.IsNaN(this.HA)) return false;
            if (double.IsNaN(this.VA)) return false;
            if (double.IsNaN(this.SD)) return false;
            // The order is HA, VA, SD, the same as the array read in OnShown.
            BaseViewModel.Popup.SetPopupResult(new double[] { this.HA, this.VA, this.SD });
            BaseViewModel.Popup.Hide();
            return true;
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <returns></returns>
        public override bool OnClose()
        {
            // An all-NaN array marks a cancel; accept never produces one, because it rejects NaN
            // in any field.
            BaseViewModel.Popup.SetPopupResult(new double[] { double.NaN,double.NaN,double.NaN });
            BaseViewModel.Popup.Hide();
            return true;
        }
    }
}
