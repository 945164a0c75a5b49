/*
 * Edits the X, Y and optional Z of a coordinate passed in through Attribute and registers the
 * result. OnShown reads an object array holding the coordinate at index 0, a flag at index 1 that
 * hides the Z field when true, and a PopupType at index 2 to open next. OnAcceptAsync validates
 * the input and asks for confirmation when overwriting is enabled and the point already holds
 * coordinates. It then saves a new record with the same number and name. Both accepting and
 * closing reserve the follow-up popup.
 */
using ProjectSally.Model;
using System.Threading.Tasks;

namespace ProjectSally.ViewModel
{
    public class EditCoordForCICViewModel : BasePopupViewModel
    {
        #region Property
        /// <summary>
        /// Set only in OnShown; OnAcceptAsync and GetPoint read its number and name, so they need
        /// an array with a coordinate at index 0.
        /// </summary>
        private DatabaseExtensions.DbCoordinateExt _obs = null;

        private PopupType _popup = PopupType.None;

        protected double _x;
        /// <summary>
        /// X座標
        /// </summary>
        public double X
        {
            get { return this._x; }
            set { Set(ref this._x, value); }
        }

        protected double _y;
        /// <summary>
        /// Y座標
        /// </summary>
        public double Y
        {
            get { return this._y; }
            set { Set(ref this._y, value); }
        }

        protected double _z;
        /// <summary>
        /// Z座標
        /// </summary>
        public double Z
        {
            get { return this._z; }
            set { Set(ref this._z, value); }
        }

        protected bool _zVisible = true;
        /// <summary>
        /// Z座標欄表示
        /// </summary>
        public bool ZVisible
        {
            get { return this._zVisible; }
            set { Set(ref this._zVisible, value); }
        }
        #endregion

        public EditCoordForCICViewModel() : base(PopupType.EditCoordForCIC)
        {
        }

        /// <summary>
        /// Yesボタン押下処理
        /// </summary>
        public async override Task<bool> OnAcceptAsync()
        {
            // NaN X or Y makes the accept return false.
            if (double.IsNaN(X) || double.IsNaN(Y))
            {
                return false;
            }

            // With the Z field hidden a NaN Z passes; it is then stored as 1e-37.
            if (ZVisible == true && double.IsNaN(Z))
            {
                return false;
            }

            if (ProjectManager.GetContainer<RegInput>().Overwrite == true)
            {
                if (GetPoint() == true)
                {
                    // The title pads the number to 5 and the name to 16 characters, so point 12
                    // appears as "   12".
                    if ( await App.Warning(Properties.Resources.UpdateConfirm +
                        "(" + _obs.No.ToString().PadLeft(5) + ":" + _obs.Name.PadLeft(16) + ")",
                        Properties.Resources.ConfirmUpdateCoord, View.IconType.Warning, true) == false)
                    {
                        return false;
                    }
                }
            }

            // 入力値で座標情報生成
            DatabaseExtensions.DbCoordinateExt coordinate = new DatabaseExtensions.DbCoordinateExt(_obs.No, _obs.Name, X, Y, double.IsNaN(Z) ? 1e-37 : Z);

            // 座標マスタ登録
            if (CoordDataModel.AddCoord(coordinate) == true)
            {
                // The follow-up popup is reserved only after a successful save, before the base
                // accept runs.
                if (_popup != PopupType.None)
                {
                    Popup.Reserve(_popup, null);
                }
                return await base.OnAcceptAsync();
            }
            else
            {
                // ※エラー
                await App.Error(Properties.Resources.Error, Properties.Resources.AlertFailedToRegistCoord, View.IconType.Error, true, "");
                return false;
            }
        }

        public override void OnShown()
        {
            if (Attribute != null)
            {
                // 指定アイテムの取得
                var param = Attribute as object[];
                if (param != null)
                {
                    // 引き継ぎ座標
                    _obs = param[0] as DatabaseExtensions.DbCoordinateExt;
                    if (_obs != null)
                    {
                        // Invalid coordinates are shown as NaN fields instead of their stored
                        // numbers.
                        X = _obs.IsValid == false ? double.NaN : _obs.X;
                        Y = _obs.IsValid == false ? double.NaN : _obs.Y;
                        Z = _obs.IsValid3D == false ? double.NaN : _obs.Z;
                    }
                    // Z座標入力欄表示
                    if ((bool)param[1])
                    {
                        ZVisible = false;
                    }
                    else
                    {
                        ZVisible = true;
                    }

                    // param[1] and param[2] are cast without checks, so the array must hold a bool
                    // and a PopupType at those positions.
                    _popup = (PopupType)param[2];
                }
            }
            base.OnShown();
        }

        public override bool OnClose()
        {
            // Closing without accepting also reserves the follow-up popup.
            if (_popup != PopupType.None)
            {
                Popup.Reserve(_popup, null);
            }
            return base.OnClose();
        }

        /// <summary>
        /// Looks the point up by number or by name according to RegInput.Input, and reports whether
        /// it exists with X and Y not marked deleted.
        /// </summary>
        protected bool GetPoint()
        {
            DatabaseExtensions.DbCoordinateExt p = null;

            if (ProjectManager.GetContainer<RegInput>().Input == InputType.No)
            {
                p = Model.CoordDataModel.GetPoint(_obs.No);
            }
            else
            {
                p = Model.CoordDataModel.GetPoint(_obs.Name);
            };

            return (p != null && !p.X.IsDeleted() && !p.Y.IsDeleted());
        }
    }
}
