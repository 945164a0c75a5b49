using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// 検定メニュー (MainViewModel's Kentei command opens it): inspection 1 records the instrument's readings
    /// (KenteiMenu1View), inspection 2 turns with the recorded corrections (KenteiMenu2View), inspection 3 runs
    /// the programs with them; ending a program brings the menu back.
    /// </summary>
    public class KenteiMenuViewModel : BasePopupViewModel
    {
        public SyncCommand Kentei1Command { get; }
        public SyncCommand Kentei2Command { get; }
        public SyncCommand Kentei3Command { get; }

        public KenteiMenuViewModel() : base(PopupType.KenteiMenu)
        {
            Kentei1Command = new SyncCommand(() => Select(1));
            Kentei2Command = new SyncCommand(() => Select(2));
            Kentei3Command = new SyncCommand(() => Select(3));
            UseOk = false;
        }

        /// <summary>
        /// The chosen menu is set before the others are cleared, so the inspection state does not end between.
        /// </summary>
        private void Select(int menu)
        {
            MeasureData.IsKenteiMode = menu != 1;
            if (menu == 1) Visibility.IsKenteiMenu1 = true;
            if (menu == 2) Visibility.IsKenteiMenu2 = true;
            if (menu == 3) Visibility.IsKenteiMenu3 = true;
            Visibility.IsKenteiMenu1 = menu == 1;
            Visibility.IsKenteiMenu2 = menu == 2;
            Visibility.IsKenteiMenu3 = menu == 3;
            Popup.Hide();
        }
    }
}
