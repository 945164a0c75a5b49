/*
 * Registers a new coordinate. OnShown resets the fields and copies X, Y and Z from an Xyz passed
 * as Attribute, hiding Z when that Z reports IsEmpty. In name-input mode it locks the number to
 * the first free one. Regist checks the key field required by RegInput.Input, stores the point
 * through CoordDataModel, plays a sound and hides the popup.
 */
using System;

using Melvovex.Calc;
using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    public class RegistCoordViewModel : BasePopupViewModel
    {
        #region Property

        protected double _no;
        public double No
        {
            get { return _no; }
            set { Set(ref this._no, value); }
        }

        protected string _name;
        public string Name
        {
            get { return _name; }
            set { Set(ref this._name, value); }
        }

        /// <summary>
        /// X, Y, Z, ReadOnlyNo and ZVisible raise no notifications themselves; OnShown raises them
        /// once after filling in all values.
        /// </summary>
        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public bool ReadOnlyNo { get; set; }

        public bool ZVisible { get; set; }

        public SyncCommand RegistCommand { get; }
        #endregion

        public RegistCoordViewModel() : base(PopupType.RegistCoord)
        {
            UseOk = false;
            RegistCommand = new SyncCommand(Regist);
        }

        private void Regist()
        {
            // No、Name部分の判定
            if (ProjectManager.GetContainer<RegInput>().Input == InputType.No)
            {
                if (double.IsNaN(No) == true)
                {
                    return;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Name) == true)
                {
                    return;
                }
            }
            // A NaN or deleted Z, as when the Z field is hidden, is stored as 1e-37.
            var z = Z;
            if (double.IsNaN(z) || z.IsDeleted())
            {
                z = 1e-37;
            }
            // No is truncated, so 7.9 is stored as point 7.
            var p = new DatabaseExtensions.DbCoordinateExt((int)No, Name, X, Y, z);
            CoordDataModel.AddCoord(p);
            SoundManager.Play(SoundType.RecData);
            Popup.Hide();
        }

        public override void OnShown()
        {
            No = double.NaN;
            Name = String.Empty;
            X = double.NaN;
            Y = double.NaN;
            Z = double.NaN;
            ReadOnlyNo = false;
            ZVisible = true;
            if (Attribute != null)
            {
                // 指定アイテムの取得
                if (Attribute is Xyz xyz)
                {
                    X = xyz.X;
                    Y = xyz.Y;
                    Z = xyz.Z;
                    if (xyz.Z.IsEmpty())
                    {
                        ZVisible = false;
                        Z = double.NaN;
                    }
                }
            }

            // Name入力の場合はUnusedな番号を割り当てる
            if (ProjectManager.GetContainer<RegInput>().Input == InputType.Name)
            {
                ReadOnlyNo = true;
                // Scans numbers upward from 0 and takes the first for which IsExistCoord returns
                // 0; if none below MaxNo qualifies, No stays NaN.
                for (var targetNo = 0; targetNo < RegInput.MaxNo; targetNo++)
                {
                    if (CoordDataModel.IsExistCoord(targetNo) == 0)
                    {
                        No = targetNo;
                        break;
                    }
                }
            }

            RaisePropertyChanged(nameof(X));
            RaisePropertyChanged(nameof(Y));
            RaisePropertyChanged(nameof(Z));
            RaisePropertyChanged(nameof(ReadOnlyNo));
            RaisePropertyChanged(nameof(ZVisible));
        }
    }
}
