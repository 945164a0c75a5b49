using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Coordinate input popup opened over the instrument coordinate calculation popups (from the
    /// coordinate input control's menu); the attribute is the popup to reopen on close, as for
    /// InputCoordViewModel.
    /// </summary>
    public class InputCoordForCICViewModel : InputCoordViewModel
    {
        public InputCoordForCICViewModel() : base(PopupType.InputCoordForCIC)
        {
        }
    }
}
