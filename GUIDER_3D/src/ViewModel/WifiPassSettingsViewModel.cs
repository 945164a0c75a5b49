using ProjectSally.Model;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Wi-Fi パスワード設定: the password the program joins the instrument's network with (ConnectionViewModel
    /// opens it while not connected); an empty password joins with the default one.
    /// </summary>
    public class WifiPassSettingsViewModel : BasePopupViewModel
    {
        private string _password;
        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { Set(ref _password, value); }
        }

        public WifiPassSettingsViewModel() : base(PopupType.WifiPassSett)
        {
        }

        public override void OnShown()
        {
            Password = ProjectManager.GetContainer<RegCommon>().WiFiPassword;
        }

        public override bool OnAccept()
        {
            var common = ProjectManager.GetContainer<RegCommon>();
            common.WiFiPassword = Password ?? string.Empty;
            ProjectManager.SetContainer(common, true);
            return base.OnAccept();
        }
    }
}
