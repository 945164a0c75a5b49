using System.Collections.Generic;
using System.Linq;
using ProjectSally.Model;
using ProjectSally.Ssi;
using Brimeto.Ssi.Interfaces.WifiConfiguration;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Wi-Fi チャンネル設定: the channel of the instrument's access point, read from the instrument when the
    /// popup opens (ConnectionViewModel opens it while connected) and written to it on OK.
    /// </summary>
    public class WifiSettingsViewModel : BasePopupViewModel
    {
        private List<Channel> _channels;
        /// <summary>
        /// チャンネル一覧
        /// </summary>
        public List<Channel> Channels
        {
            get { return _channels; }
            private set { Set(ref _channels, value); }
        }

        private Channel _channel;
        /// <summary>
        /// 選択中のチャンネル
        /// </summary>
        public Channel Channel
        {
            get { return _channel; }
            set { Set(ref _channel, value); }
        }

        public WifiSettingsViewModel() : base(PopupType.WifiSett)
        {
        }

        public override void OnShown()
        {
            var parameter = SensorManager.GetChannelParameter();
            Channels = parameter.SupportedChannels.ToList();
            Channel = parameter.Channel;
        }

        /// <summary>
        /// The access point moves to the new channel; connection state changes meanwhile are not a lost link.
        /// </summary>
        public override bool OnAccept()
        {
            ConnectionManager.IsSwitchingWifiChannel = true;
            try
            {
                SensorManager.SetChannelParameter(Channel);
            }
            finally
            {
                ConnectionManager.IsSwitchingWifiChannel = false;
            }
            return base.OnAccept();
        }
    }
}
