namespace ProjectSally.ViewModel
{
    /// <summary>
    /// The record settings popup (RecordSett, from the utility menu): whether a record also takes
    /// a picture, whether the picture is shown, and whether a shot with invalid coordinates is
    /// recorded (RegRecAndShot, read by the programs' record and the photo view).
    /// </summary>
    public class RecordSettViewModel : BasePopupViewModel
    {
        private bool _isRecAndShot;
        public bool IsRecAndShot
        {
            get { return _isRecAndShot; }
            set { Set(ref _isRecAndShot, value); }
        }

        private bool _isShowResult;
        public bool IsShowResult
        {
            get { return _isShowResult; }
            set { Set(ref _isShowResult, value); }
        }

        private bool _isShotInInvalidCoord;
        public bool IsShotInInvalidCoord
        {
            get { return _isShotInInvalidCoord; }
            set { Set(ref _isShotInInvalidCoord, value); }
        }

        public RecordSettViewModel() : base(Model.PopupType.RecordSett)
        {
        }

        public override void OnShown()
        {
            var reg = ProjectManager.GetContainer<RegRecAndShot>();
            IsRecAndShot = reg.IsRecAndShot;
            IsShowResult = reg.IsShowResult;
            IsShotInInvalidCoord = reg.IsShotInInvalidCoord;
            base.OnShown();
        }

        public override bool OnAccept()
        {
            var reg = ProjectManager.GetContainer<RegRecAndShot>();
            reg.IsRecAndShot = IsRecAndShot;
            reg.IsShowResult = IsShowResult;
            reg.IsShotInInvalidCoord = IsShotInInvalidCoord;
            ProjectManager.SetContainer(reg);
            return base.OnAccept();
        }
    }
}
