using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// The reference point popup (RefCoord) of the total station mode's setups: the coordinate
    /// list; OK hands the chosen point to TSModeDataModel.ReferencePoint, which the opener reads
    /// after the popup closes (null: none chosen).
    /// </summary>
    public class ReferenceCoordViewModel : ListCoordViewModelBase
    {
        public ReferenceCoordViewModel() : base(PopupType.RefCoord)
        {
        }

        public override void OnShown()
        {
            TSModeDataModel.Instance().ReferencePoint = null;
            base.OnShown();
        }

        public override bool OnAccept()
        {
            if (SelectedCoord == null) return false;
            TSModeDataModel.Instance().ReferencePoint = SelectedCoord.Coord;
            return base.OnAccept();
        }
    }
}
