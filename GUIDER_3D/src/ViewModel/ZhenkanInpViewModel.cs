/*
 * Drives the coordinate-transformation input screen. It reloads the source and target reference
 * points and options saved for the current part, validates the user's entries, computes
 * transformation coefficients in the shared ZHenkanModel, and saves the points and the part name
 * before moving to the selection screen. A combo box built in the constructor switches between a
 * one-point method with a rotation angle and a two-point method with an optional scale. OnShown
 * resets every input before reading the saved data, so values from an earlier visit do not carry
 * over unless they were stored. OnButton5 checks the inputs in a fixed order and stops at the
 * first error.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melvovex.Database;
using Melvovex.NET.Framework;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    public class ZhenkanInpViewModel : BaseProgramViewModel
    {
        /// <summary>
        /// Model obtained from Instance(). OpenData, GetMatData, SetTransInfo and PutMatData all go
        /// through it.
        /// </summary>
        protected ZHenkanModel _model = ZHenkanModel.Instance();

        private int _henkanType;
        /// <summary>
        /// Id of the part being edited. A value of 0 or less means no part exists yet, and
        /// NextCheck then creates one.
        /// </summary>
        private int _partId;
        private string _partName;
        private DbCoordinateExt _aPoint;
        private DbCoordinateExt _bPoint;
        private DbCoordinateExt _adPoint;
        private DbCoordinateExt _bdPoint;
        private bool _enabledBPoints;
        private double _angRotate;
        private bool _showAng;
        private bool _considerScale;
        private bool _showCheck;

        #region INPUT
        public int HenkanTypeIndex
        {
            get => _henkanType;
            set
            {
                Set(ref _henkanType, value);
                // Index 0 is the one-point method: the rotation angle is shown and the B points
                // are disabled. Index 1 is the two-point method: the B points are enabled and the
                // scale check is shown. Any other index is stored but leaves the flags as they
                // were. The flags are reapplied even when the index is unchanged.
                if (HenkanTypeIndex == 0)
                {
                    EnabledBPoints = false;
                    ShowAng = true;
                    ShowCheck = false;
                }
                else if (HenkanTypeIndex == 1)
                {
                    EnabledBPoints = true;
                    ShowAng = false;
                    ShowCheck = true;
                }
            }
        }
        public string PartName
        {
            get => _partName;
            set => Set(ref _partName, value);
        }
        public DbCoordinateExt APoint
        {
            get => _aPoint;
            set => Set(ref _aPoint, value);
        }
        public DbCoordinateExt BPoint
        {
            get => _bPoint;
            set => Set(ref _bPoint, value);
        }
        public DbCoordinateExt AdPoint
        {
            get => _adPoint;
            set => Set(ref _adPoint, value);
        }
        public DbCoordinateExt BdPoint
        {
            get => _bdPoint;
            set => Set(ref _bdPoint, value);
        }
        public bool EnabledBPoints
        {
            get => _enabledBPoints;
            set => Set(ref _enabledBPoints, value);
        }
        public double AngRotate
        {
            get => _angRotate;
            set => Set(ref _angRotate, value);
        }
        public bool ShowAng
        {
            get => _showAng;
            set => Set(ref _showAng, value);
        }
        public bool ConsiderScale
        {
            get => _considerScale;
            set => Set(ref _considerScale, value);
        }
        public bool ShowCheck
        {
            get => _showCheck;
            set => Set(ref _showCheck, value);
        }

        #endregion

        public ZhenkanInpViewModel() : base(ProgramType.ZahyoHenkan)
        {
            // Builds the method selector in code and binds its SelectedIndex to HenkanTypeIndex on
            // this instance, so choosing an entry runs the setter above. The order of the two
            // items must match the meanings of 0 and 1 used throughout.
            var spt = new ComboBox
            {
                Style = Application.Current.Resources[typeof(ComboBox)] as Style,
                Margin = new Thickness(1, 0, 1, 0)
            };
            spt.ItemsSource = new List<string> { Resources.Point1Convert, Resources.Point2Convert };

            spt.SetBinding(ComboBox.SelectedIndexProperty, new Binding("HenkanTypeIndex") { Source = this });

            SubContent = spt;
        }
        public override void OnShown()
        {
            // 入力項目初期化
            HenkanTypeIndex = 0;
            APoint = null;
            BPoint = null;
            AdPoint = null;
            BdPoint = null;
            // NaN marks the angle as not entered. It stays NaN unless saved data supplies one, and
            // OnButton5 then rejects it for the one-point method.
            AngRotate = Double.NaN;
            EnabledBPoints = false;
            ShowAng = true;
            ConsiderScale = false;
            ShowCheck = false;

            // パート情報取得
            _partId = GetPart()?.Id ?? 0;
            // 前データセット
            SetData();
        }
        /// <summary>
        /// Opens the transformation data for the current _partId. If called before OnShown sets it,
        /// the field is still 0.
        /// </summary>
        public void LoadData()
        {
            // 座標変換ファイル読み込み
            _model.OpenData(_partId);
        }
        private void SetData()
        {
            // 座標変換ファイル読み込み
            LoadData();

            // パート名取得
            string partname = "";
            // The data is read only after OpenData, so GetPrtName and GetMatData refer to this
            // part.
            _model.GetPrtName(ref partname);
            PartName = partname;

            // ファイルから情報を読み出す
            int henkan_type = 0;
            long st_ano = 0;
            long st_bno = 0;
            long ed_ano = 0;
            long ed_bno = 0;
            double ang = 0.0;
            bool consider = false;
            int retval = _model.GetMatData(ref henkan_type, ref st_ano, ref st_bno,
                                                 ref ed_ano, ref ed_bno, ref ang, ref consider);

            // A return of 0 means saved data was read. Otherwise the reset values from OnShown
            // remain.
            if (retval == 0)
            {
                // 変換方法
                HenkanTypeIndex = henkan_type;

                // 原点A
                APoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", st_ano, Comparison.Equal));
                // 目標A
                AdPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", ed_ano, Comparison.Equal));
                // 回転角
                AngRotate = ang;

                // 原点B
                if (st_bno != 0)
                {
                    // A saved B number of 0 means the one-point method was stored, so both B
                    // fields stay null.
                    BPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", st_bno, Comparison.Equal));
                    // 目標B
                    BdPoint = Database.SelectFirst<DbCoordinateExt>(WhereSelector.Gen("No", ed_bno, Comparison.Equal));
                }

                // スケール考慮
                ConsiderScale = consider;
            }
            // ボタンテキスト指定
            SetButtonText((int)DialogButtonID.BTN1, Resources.End);
            // The button labels are applied whether or not saved data was found.
            SetButtonText((int)DialogButtonID.BTN6, Resources.Next);
        }
        public override void OnButton0()
        {
            // 測地変換終わる
            BaseViewModel.Program.End();
        }

        public async override void OnButton5()
        {
            // A点xy取得
            long st_ano = 0;// 原点A
            long st_bno = 0;// 原点B
            long ed_ano = 0;// 目標A
            long ed_bno = 0;// 目標B
            double ang = 0.0;// 回転角
            // Each check below shows an error and returns before anything is computed or saved.
            if (null == APoint)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInputSourceReferencePoint, Resources.APoint),
                                 IconType.Error, true);
                return;
            }
            // 原点A
            st_ano = APoint.No;
            if (HenkanTypeIndex == 1)
            {
                if (null == BPoint)
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertInputSourceReferencePoint, Resources.BPoint),
                                     IconType.Error, true);
                    return;
                }
                // 原点B
                st_bno = BPoint.No;
            }

            // For the one-point method st_bno stays 0, so this check fails only if the A point
            // number is itself 0. Example: the two-point method with A and B both set to point 12
            // is rejected here.
            if (st_ano == st_bno)
            {
                // エラー
                await App.Error(Resources.InputError, Resources.AlertInputSameSourceReferencePoint,
                                 IconType.Error, true);
                return;
            }

            if (null == AdPoint)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertInputDestReferencePoint, Resources.APoint),
                                 IconType.Error, true);
                return;
            }
            // 目標A
            ed_ano = AdPoint.No;
            if (HenkanTypeIndex == 1)
            {
                if (null == BdPoint)
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertInputDestReferencePoint, Resources.BPoint),
                                     IconType.Error, true);
                    return;
                }
                // 目標B
                ed_bno = BdPoint.No;
            }

            if (HenkanTypeIndex == 1)
            {
                // Compared only for the two-point method, because ed_bno stays 0 otherwise.
                if (ed_ano == ed_bno)
                {
                    // エラー
                    await App.Error(Resources.InputError, Resources.AlertInputSameTargetReferencePoint,
                                     IconType.Error, true);
                    return;
                }
            }

            if (HenkanTypeIndex == 0)
            {
                // The rotation angle is required only for the one-point method. For the two-point
                // method ang stays 0 and is saved as 0.
                if (AngRotate.IsEmpty())
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertInformInput, Resources.AngleOfRotation),
                                     IconType.Error, true);
                    return;
                }
                // 回転角
                ang = AngRotate;
            }

            // 始点指定データ取り出し
            string pnm = "";
            double st_ax = 0;
            double st_ay = 0;
            double st_bx = 0;
            double st_by = 0;
            // 終点指定データ
            double ed_ax = 0;
            double ed_ay = 0;
            double ed_bx = 0;
            double ed_by = 0;;

            // Resolves each point number to X and Y coordinates; a nonzero return means the point
            // is not registered. pnm is overwritten by every call and is not used afterwards.
            if (_model.GetPntXY(st_ano, ref pnm, ref st_ax, ref st_ay) != 0)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertUnregistSourceReferencePoint, Resources.APoint),
                                 IconType.Error, true);
                return;
            }
            if (HenkanTypeIndex == 1)
            {
                if (_model.GetPntXY(st_bno, ref pnm, ref st_bx, ref st_by) != 0)
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertUnregistSourceReferencePoint, Resources.BPoint),
                                     IconType.Error, true);
                    return;
                }
            }
            if (_model.GetPntXY(ed_ano, ref pnm, ref ed_ax, ref ed_ay) != 0)
            {
                await App.Error(Resources.InputError, string.Format(Resources.AlertUnregistDestReferencePoint, Resources.APoint),
                                 IconType.Error, true);
                return;
            }
            if (HenkanTypeIndex == 1)
            {
                if (_model.GetPntXY(ed_bno, ref pnm, ref ed_bx, ref ed_by) != 0)
                {
                    await App.Error(Resources.InputError, string.Format(Resources.AlertUnregistDestReferencePoint, Resources.BPoint),
                                     IconType.Error, true);
                    return;
                }
            }

            if (HenkanTypeIndex == 1)
            {
                // Points with different numbers can still share a position. They count as
                // coincident when X and Y each differ by less than _model.ZERO, and then they give
                // no direction between them.
                if (Math.Abs(st_ax - st_bx) < _model.ZERO && Math.Abs(st_ay - st_by) < _model.ZERO)
                {
                    await App.Error(Resources.InputError, Resources.AlertSameSourceReferencePoint,
                                     IconType.Error, true);
                    return;
                }
                if (Math.Abs(ed_ax - ed_bx) < _model.ZERO && Math.Abs(ed_ay - ed_by) < _model.ZERO)
                {
                    await App.Error(Resources.InputError, Resources.AlertScameDestReferencePoint,
                                     IconType.Error, true);
                    return;
                }
            }

            // The two-point method passes both point pairs and the scale option. The one-point
            // method passes only the A pair and the rotation angle.
            if (HenkanTypeIndex == 1)
            {
                // ２損移動係数算出
                _model.SetTransInfo(st_ax, st_ay, st_bx, st_by, ed_ax, ed_ay, ed_bx, ed_by, ConsiderScale);
            }
            else
            {
                // ２損移動係数算出
                _model.SetTransInfo(st_ax, st_ay, ed_ax, ed_ay, ang);
            }

            // 更新データチェック ～ 格納
            NextCheck();

            // 指定点データ格納
            _model.PutMatData(HenkanTypeIndex, st_ano, st_bno, ed_ano, ed_bno, ang, (0 != st_bno && ConsiderScale));

            // Reached after NextCheck and PutMatData whatever NextCheck returned. The saved scale
            // flag is true only when a B point exists and ConsiderScale is set, so it is always
            // false for the one-point method.
            await DirectJump(typeof(ZhenkanSelectViewModel));
        }
        /// <summary>
        /// Makes sure a part exists and then saves its name. With no part yet, it creates one and
        /// registers its id with the model. If UpdatePartName fails, PutPrtName is skipped and
        /// false is returned.
        /// </summary>
        private bool NextCheck()
        {
            // パート指定がない場合
            if (_partId <= 0)
            {
                // パート作成 ～ 格納
                _partId = NewPart(ProgramType.ZahyoHenkan);
                // パート情報作成
                _model.SetPrtNoe(_partId);
            }

            // パート情報の取得
            DbPart part = GetPart();
            // パート情報の更新
            if (false == UpdatePartName(part, PartName)) return false;

            // データの格納
            _model.PutPrtName(PartName);

            // 成功
            return true;
        }
    }

}
