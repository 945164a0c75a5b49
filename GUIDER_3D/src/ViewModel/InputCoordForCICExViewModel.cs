using System.Threading.Tasks;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.View;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Coordinate input popup of the extended coordinate input control. Its attribute is
    /// object[] { point, Is2D }: the point fills the form, and the registered point is returned
    /// as the popup result.
    /// </summary>
    public class InputCoordForCICExViewModel : InputCoordViewModel
    {
        /// <summary>
        /// True when the calling control takes no height, so Z is not required.
        /// </summary>
        private bool _is2D = false;

        public InputCoordForCICExViewModel() : base(PopupType.InputCoordForCICEx)
        {
            // The point is taken with OK, which hands it back to the control.
            UseOk = true;
        }

        public override void OnShown()
        {
            var param = Attribute as object[];
            if (param != null)
            {
                _is2D = param.Length > 1 && param[1] is bool is2D && is2D;
                // The point replaces the array, so the base fills the form from it.
                Attributes(param.Length > 0 ? param[0] : null);
            }
            base.OnShown();
        }

        /// <summary>
        /// Registers the entered point (asking before overwriting a stored one) and returns it.
        /// </summary>
        public override async Task<bool> OnAcceptAsync()
        {
            if (double.IsNaN(No) || double.IsNaN(X) || double.IsNaN(Y) || (!_is2D && double.IsNaN(Z)))
            {
                return false;
            }

            if (ProjectManager.GetContainer<RegInput>().Overwrite && GetPoint())
            {
                if (!await App.Warning($"{Properties.Resources.UpdateConfirm}({No.ToString().PadLeft(4)}:{Name.PadLeft(16)})",
                                       Properties.Resources.ConfirmUpdateCoord, IconType.Warning))
                {
                    return false;
                }
            }

            var coord = new DbCoordinateExt(IntNo, Name, X, Y, double.IsNaN(Z) ? 1e-37 : Z);
            if (!CoordDataModel.AddCoord(coord))
            {
                await App.Error(Properties.Resources.Error,
                                Properties.Resources.AlertFailedToRegistCoord, IconType.Error);
                return false;
            }

            Popup.SetPopupResult(coord);
            return await base.OnAcceptAsync();
        }
    }
}
