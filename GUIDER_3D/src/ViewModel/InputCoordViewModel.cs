/*
 * Popup for entering or editing one coordinate, keyed by point number or by name depending on the
 * stored input mode. Typing into the key field (No in number mode, Name in name mode) looks up the
 * stored point and fills the other fields, or prepares a new entry when no point is found. Regist
 * validates the entry, asks before overwriting when that setting is on, stores the coordinate, and
 * then advances the number by the configured step so the next point can be entered at once. While
 * Regist and SetPoint change the fields themselves, the _isUpdating flag stops the key-field
 * setters from running lookups again.
 */
using System;
using Melvovex;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;
using Brimeto.Ssi.Interfaces.DataCollection;

namespace ProjectSally.ViewModel
{
    public class InputCoordViewModel : BasePopupViewModel
    {
        /// <summary>
        /// In number mode, setting No reloads the point for the new number unless Regist is in
        /// progress. It passes 0 as the name step.
        /// </summary>
        public double No
        {
            get { return _no; }
            set
            {
                Set(ref _no, value);
                if (_inputType == InputType.No && !_isUpdating) UpdatePoint(0);
            }
        }
        /// <summary>
        /// Truncates toward zero, so 12.9 becomes 12. Every lookup and store by number uses this
        /// value.
        /// </summary>
        public int IntNo => (int)No;
        public string Name
        {
            get { return _Name; }
            set
            {
                Set(ref _Name, value);
                // In name mode, setting Name loads the point with that name unless Regist is in
                // progress.
                if (_inputType == InputType.Name && !_isUpdating) UpdatePoint(Name);
            }
        }
        public double X
        {
            get { return _x; }
            set { Set(ref _x, value); }
        }
        public double Y
        {
            get { return _y; }
            set { Set(ref _y, value); }
        }
        public double Z
        {
            get { return _z; }
            set { Set(ref _z, value); }
        }
        /// <summary>
        /// Also writes the choice back to the RegInput settings, so the next popup opens with the
        /// same Z setting.
        /// </summary>
        public bool IsZChecked
        {
            get { return _isZChecked; }
            set
            {
                Set(ref _isZChecked, value);

                var input = ProjectManager.GetContainer<RegInput>();
                input.InputZ = IsZChecked;
                ProjectManager.SetContainer(input, false);
            }
        }
        public bool IsNoReadOnly
        {
            get { return _isNoReadOnly; }
            set { Set(ref _isNoReadOnly, value); }
        }
        public SyncCommand RegistCommand { get; }

        private PopupType _popup = PopupType.None;
        protected InputType _inputType = InputType.No;
        protected bool _isUpdating = false;
        /// <summary>
        /// NaN marks a field as not entered. Regist refuses to store while a required field is NaN.
        /// </summary>
        protected double _no = double.NaN;
        protected string _Name = string.Empty;
        protected double _x = double.NaN;
        protected double _y = double.NaN;
        protected double _z = double.NaN;
        protected bool _isZChecked = ProjectManager.GetContainer<RegInput>().InputZ;
        protected bool _isNoReadOnly = false;
        
        public InputCoordViewModel() : this(PopupType.InputCoord) { }

        protected InputCoordViewModel(PopupType popup) : base(popup)
        {
            RegistCommand = new SyncCommand(Regist);
            UseOk = false;
        }

        /// <summary>
        /// Validation returns silently. In number mode No must be set, and in name mode Name must
        /// be non-empty. X and Y must always be set, and Z only when the Z box is checked.
        /// </summary>
        protected async void Regist()
        {
            if (_inputType == InputType.No)
            {
                if (double.IsNaN(No)) return;
            }
            if (_inputType == InputType.Name)
            {
                if (string.IsNullOrEmpty(Name))
                {
                    return;
                }
            }
            if (double.IsNaN(X) || double.IsNaN(Y) || (IsZChecked && double.IsNaN(Z)))
            {
                return;
            }
            // With overwrite enabled, a point that already exists with X and Y not deleted needs
            // confirmation. The message pads the number to 4 characters and the name to 16.
            if (ProjectManager.GetContainer<RegInput>().Overwrite)
            {
                if (GetPoint())
                {
                    if (!await App.Warning($"{Properties.Resources.UpdateConfirm}({No.ToString().PadLeft(4)}:{Name.PadLeft(16)})",
                                           Properties.Resources.ConfirmUpdateCoord, IconType.Warning))
                    {
                        return;
                    }
                }
            }
            // Keeps the key-field setters from triggering lookups while SetPoint changes No and
            // Name.
            _isUpdating = true;

            var z = Z;
            DbCoordinateExt coord;
            // With Z checked, a deleted or empty Z is stored as 0.0. With Z unchecked, a NaN or
            // deleted Z is stored as 1e-37.
            if (IsZChecked)
            {
                if (z.IsDeleted() || z.IsEmpty()) z = 0.0;
                coord = new DbCoordinateExt(IntNo, Name, X, Y, z);
            }
            else
            {
                if (Double.IsNaN(z) || z.IsDeleted()) z = 1e-37;
                coord = new DbCoordinateExt(IntNo, Name, X, Y, z);
            }
            // Only a successful store advances to the next number. A failure shows an error and
            // leaves the fields as entered.
            if (CoordDataModel.AddCoord(coord))
            {
                //成功
                SetPoint();
            }
            else
            {
                await App.Error(Properties.Resources.Error,
                                Properties.Resources.AlertFailedToRegistCoord, IconType.Error);
            }

            _isUpdating = false;
        }

        /// <summary>
        /// The attribute decides the start state. A PopupType clears all fields and is remembered
        /// for OnClose. A coordinate fills the fields, with empty stored values shown as NaN. The
        /// input mode is then read again, and the number field is read-only in name mode.
        /// </summary>
        public override void OnShown()
        {
            if (Attribute != null)
            {
                switch (Attribute)
                {
                    case PopupType popup:
                        _popup = popup;
                        No = double.NaN;
                        Name = "";
                        X = double.NaN;
                        Y = double.NaN;
                        Z = double.NaN;
                        break;
                    case DbCoordinateExt coord:
                        No = coord.No;
                        Name = coord.Name;
                        X = coord.X.IsEmpty() ? double.NaN : coord.X;
                        Y = coord.Y.IsEmpty() ? double.NaN : coord.Y;
                        Z = coord.Z.IsEmpty() ? double.NaN : coord.Z;
                        break;
                }
            }
            else
            {
                No = double.NaN;
                Name = "";
                X = double.NaN;
                Y = double.NaN;
                Z = double.NaN;
            }

            IsNoReadOnly = false;

            IsZChecked = ProjectManager.GetContainer<RegInput>().InputZ;

            _inputType = ProjectManager.GetContainer<RegInput>().Input;

            if (_inputType == InputType.No)
            {
                IsNoReadOnly = false;
            }
            else
            {
                IsNoReadOnly = true;
            }

            base.OnShown();
        }

        /// <summary>
        /// Passes the popup type this one was opened from to Popup.Reserve before closing.
        /// </summary>
        public override bool OnClose()
        {
            if (_popup != PopupType.None)
            {
                Popup.Reserve(_popup);
            }

            return base.OnClose();
        }

        /// <summary>
        /// Moves the number by Displacement in the configured direction. Example: IntNo 10,
        /// Displacement 2 and count DOWN give 8. A result of 0 or less, or of RegInput.MaxNo or
        /// more, leaves No unchanged.
        /// </summary>
        protected void SetPoint()
        {
            var direction = ProjectManager.GetContainer<RegInput>().Count == CountType.UP ? 1 : -1;
            var disp = direction * ProjectManager.GetContainer<RegInput>().Displacement;

            var newNo = IntNo + disp;
            if (newNo > 0 && newNo < RegInput.MaxNo)
            {
                No = newNo;
                UpdatePoint(disp);
            }
        }

        /// <summary>
        /// Loads the point for IntNo. When no point is found, NameMaker derives a new name from the
        /// current name and the step, and the coordinates are cleared.
        /// </summary>
        protected void UpdatePoint(int change)
        {
            var coord = CoordDataModel.GetPoint(IntNo);
            if (coord != null)
            {
                Name = coord.Name;
                X = coord.X.IsEmpty() ? double.NaN : coord.X;
                Y = coord.Y.IsEmpty() ? double.NaN : coord.Y;
                Z = coord.Z.IsEmpty() ? double.NaN : coord.Z;
            }
            else
            {
                var tempName = string.Empty;

                NameMaker.MakeIncrementName(Name, change, ref tempName);

                Name = tempName;
                X = double.NaN;
                Y = double.NaN;
                Z = double.NaN;
            }
        }

        /// <summary>
        /// Loads the point with this name. When no point is found, No becomes the number that
        /// CoordDataModel reports as free, and the coordinates are cleared.
        /// </summary>
        protected void UpdatePoint(string name)
        {
            var coord = CoordDataModel.GetPoint(name);
            if (coord != null)
            {
                No = coord.No;
                X = coord.X.IsEmpty() ? double.NaN : coord.X;
                Y = coord.Y.IsEmpty() ? double.NaN : coord.Y;
                Z = coord.Z.IsEmpty() ? double.NaN : coord.Z;
            }
            else
            {
                No = CoordDataModel.GetEmptyPointNo();
                X = double.NaN;
                Y = double.NaN;
                Z = double.NaN;
            }
        }

        /// <summary>
        /// Returns true only when a point exists for the key of the current mode and neither its X
        /// nor its Y is marked deleted.
        /// </summary>
        protected bool GetPoint()
        {
            DbCoordinateExt point = null;
            if (_inputType == InputType.No)
            {
                point = CoordDataModel.GetPoint(IntNo);
            }
            else
            {
                point = CoordDataModel.GetPoint(Name);
            }

            return (point != null && !point.X.IsDeleted() && !point.Y.IsDeleted());
        }
    }
}
