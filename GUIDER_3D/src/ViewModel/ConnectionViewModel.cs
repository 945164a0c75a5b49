/*
 * Drives the connection popup. When it is shown, a timer fires once after a second to check the
 * cable and scan for Wi-Fi networks whose SSIDs match the instrument names, filling the list the
 * user picks from. Connect, cable connect and disconnect stop the timer and restart discovery
 * themselves only when the call reports failure. Link changes arrive in FacadeConnectionState,
 * which saves the device details to the RegCommon container, hides or reserves this popup and
 * refreshes the shown info. The timer is static and shared, and _isDiscovering keeps scans from
 * overlapping.
 */
namespace ProjectSally.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Threading;
	using ProjectSally.Ssi;
	using ConnectionState = Brimeto.Ssi.Connection.ConnectionState;
	using DisconnectMode = Brimeto.Ssi.DisconnectMode;
	using IconType = ProjectSally.View.IconType;
	using IWifiDevice = Brimeto.Csi.IO.IWifiDevice;
	using Resources = ProjectSally.Properties.Resources;

	/// <summary>
	/// 接続 ポップアップ ViewModel
	/// </summary>
	public class ConnectionViewModel : BasePopupViewModel
	{
		#region フィールド定義
		/// <summary>
		/// Static, so every instance shares one timer and each constructor adds one more Tick
		/// handler to it; Background priority runs ticks after higher-priority dispatcher work such
		/// as input and rendering.
		/// </summary>
		private static DispatcherTimer _checkCableTimer = new DispatcherTimer(DispatcherPriority.Background);

		private string _instrumentName;
		private string _modelName;
		private string _serialNumber;
		private string _fwInfo;
		private string _channel;
		private bool _enableCableConnect;
		private bool _isDiscovering;
		private string _connectionHeader;
		/// <summary>
		/// Device objects in the same order as WifiDeviceList, since both are built from the same
		/// filtered list, so ConnectWifiIndex addresses both.
		/// </summary>
		private List<IWifiDevice> _wifiDeviceList = new List<IWifiDevice>();

		/// <summary>
		/// -1 means no network is chosen; IsEnableConnect requires another value.
		/// </summary>
		public int _connectWifiIndex = -1;
		#endregion

		#region プロパティ定義

		public string InstrumentName
		{
			get { return _instrumentName; }
			set { this.Set(ref _instrumentName, value, "InstrumentName"); }
		}

		public string ModelName
		{
			get { return _modelName; }
			set { this.Set(ref _modelName, value, "ModelName"); }
		}

		public string SerialNumber
		{
			get { return _serialNumber; }
			set { this.Set(ref _serialNumber, value, "SerialNumber"); }
		}

		public string FwInfo
		{
			get { return _fwInfo; }
			set { this.Set(ref _fwInfo, value, "FwInfo"); }
		}

		public string Channel
		{
			get { return _channel; }
			set { this.Set(ref _channel, value, "Channel"); }
		}

		/// <summary>
		/// 検出したWi-Fi名の一覧
		/// </summary>
		public List<string> WifiDeviceList { get; set; }

		/// <summary>
		/// 選択中のWi-Fiインデックス
		/// </summary>
		public int ConnectWifiIndex
		{
			get { return _connectWifiIndex; }
			set
			{
				this.Set(ref _connectWifiIndex, value, "ConnectWifiIndex");
				// The two enable flags are computed, so their change must be raised here by hand
				// for the view to recheck them.
				RaisePropertyChanged("IsEnableConnect");
				RaisePropertyChanged("IsEnableDisconnect");
			}
		}

		public bool EnableCableConnect
		{
			get { return _enableCableConnect; }
			set { this.Set(ref _enableCableConnect, value, "EnableCableConnect"); }
		}

		public string ConnectionHeader
		{
			get { return _connectionHeader; }
			set { this.Set(ref _connectionHeader, value, "ConnectionHeader"); }
		}

		public SyncCommand ConnectCommand { get; }

		public bool IsEnableConnect => !ConnectionManager.IsConnected && ConnectWifiIndex != -1;

		public SyncCommand CableConnectCommand { get; }

		public SyncCommand DisconnectCommand { get; }

		public SyncCommand WifiConfigurationCommand { get; }

		public bool IsEnableDisconnect => ConnectionManager.IsConnected;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConnectionViewModel() : base(ProjectSally.Model.PopupType.Connection)
		{
			ConnectCommand = new SyncCommand(Connect);
			CableConnectCommand = new SyncCommand(CableConnect);
			DisconnectCommand = new SyncCommand(Disconnect);
			WifiConfigurationCommand = new SyncCommand(OpenWifiConfiguration);
			UseOk = false;

			// Each tick stops the timer first, so one Start gives one scan; the timer is private,
			// and only OnShown and RestartDiscovery start it.
			_checkCableTimer.Tick += async (s, e) =>
			{
				_checkCableTimer.Stop();
				// Scans only while this popup is current and no scan is running; _isDiscovering
				// stays true across the await, so a tick arriving during the search skips it.
				if (Popup.IsCurrent(ProjectSally.Model.PopupType.Connection) && !_isDiscovering)
				{
					_isDiscovering = true;
					EnableCableConnect = ConnectionManager.CheckCableConnect();

					// The chosen SSID is read before the list is replaced so the selection can be
					// restored. Example: choice 2 in [A, B, C], new list [C, A], gives index 0 for
					// C.
					string currentWifi = string.Empty;
					if (ConnectWifiIndex != -1 && WifiDeviceList != null && ConnectWifiIndex < WifiDeviceList.Count)
					{
						currentWifi = WifiDeviceList[ConnectWifiIndex];
					}

					// A failed search is swallowed: list and selection keep their previous values,
					// and the flag is still cleared below.
					try
					{
						IEnumerable<IWifiDevice> wifis = await ConnectionManager.SearchAvailableNetwork();
						// Keeps only networks whose SSID contains BRIMETO-SX10 or BRIMETO-SX12,
						// compared in upper case.
						List<IWifiDevice> found = wifis
							.Where(wifi => wifi.SSID.ToUpper().Contains("BRIMETO-SX10") || wifi.SSID.ToUpper().Contains("BRIMETO-SX12"))
							.ToList();

						_wifiDeviceList = found;
						WifiDeviceList = found.Select(wifi => wifi.SSID).ToList();
						RaisePropertyChanged("WifiDeviceList");

						if (!string.IsNullOrEmpty(currentWifi) && WifiDeviceList.Contains(currentWifi))
						{
							// LastIndexOf picks the later entry when two networks share an SSID.
							ConnectWifiIndex = WifiDeviceList.LastIndexOf(currentWifi);
						}
						else
						{
							ConnectWifiIndex = -1;
						}
					}
					catch
					{
					}
					_isDiscovering = false;
				}

				// Cable connect is switched off while connected, even when no scan ran on this
				// tick.
				if (ConnectionManager.IsConnected)
				{
					EnableCableConnect = false;
				}
			};

			// Dispose removes this subscription.
			SubscribeSensorEvent(new SensorEventType[1]);
		}
		#endregion

		#region メソッド

		public override void Dispose()
		{
			UnsubscribeSensorEvent();
		}

		/// <summary>
		/// 選択中のWi-Fiで接続します
		/// </summary>
		private async void Connect()
		{
			// Indexes WifiDeviceList with ConnectWifiIndex without a range check, so a valid
			// selection is needed here, as IsEnableConnect requires.
			Progress.Show(string.Format(Resources.Connecting, WifiDeviceList[ConnectWifiIndex]), CancelConnect, false, false);
			_checkCableTimer.Stop();

			// ConfirmReconnect lets ConnectionManager ask the user before switching networks; on
			// success the progress display is left for FacadeConnectionState to hide.
			bool connected = await ConnectionManager.Connect(_wifiDeviceList, WifiDeviceList[ConnectWifiIndex], ConfirmReconnect);
			if (!connected)
			{
				Progress.Hide();
				RestartDiscovery();
			}
		}

		/// <summary>
		/// ケーブルで接続します
		/// </summary>
		private async void CableConnect()
		{
			// Clearing the Wi-Fi choice keeps FacadeConnectionState from recording a Wi-Fi device
			// name for a cable link.
			ConnectWifiIndex = -1;
			Progress.Show(Resources.CableConnecting, CancelConnect, false, false);
			_checkCableTimer.Stop();

			bool connected = await ConnectionManager.CableConenct(false);
			if (!connected)
			{
				Progress.Hide();
				RestartDiscovery();
			}
		}

		private void CancelConnect()
		{
			ConnectionManager.CancelConnect();
		}

		/// <summary>
		/// 切断します
		/// </summary>
		private async void Disconnect()
		{
			_checkCableTimer.Stop();
			Progress.Show(Resources.Disconnecting, null, false, false);

			bool disconnected = await ConnectionManager.Disconnect(default(DisconnectMode), null);
			if (!disconnected)
			{
				Progress.Hide();
				RestartDiscovery();
			}
		}

		/// <summary>
		/// 検出中でなければ一覧を消して検出を再開します
		/// </summary>
		private void RestartDiscovery()
		{
			// While a scan runs, the list is left alone and that scan fills it when it ends.
			if (_isDiscovering)
			{
				return;
			}

			// Setting null clears the shown list until the timer's scan replaces it.
			WifiDeviceList = null;
			RaisePropertyChanged("WifiDeviceList");
			_checkCableTimer.Start();
		}

		private async Task<bool> ConfirmReconnect(string current, string access)
		{
			// Returns the user's answer to a confirm dialog that shows both strings in the
			// ConfirmWifiConnect text.
			return await App.Confirm(Resources.Confirm, string.Format(Resources.ConfirmWifiConnect, current, access), IconType.Confirm, true);
		}

		/// <summary>
		/// ファームウェアがWi-Fiチャンネル設定に対応しているか判定します
		/// </summary>
		private bool CheckValidFwForWifiChannel()
		{
			// Starts true, so a null FwInfo, fewer than three parts or a major part not shaped
			// S<number> counts as supported. Examples: S1.4.0 false; S2.1.9 false; S2.2.24 false,
			// S2.2.25 true; S2.0.3, S2.3.0 and S3.0.0 true.
			bool isValid = true;
			try
			{
				string[] parts = FwInfo.Split('.');
				string major = parts[0];
				string minor = parts[1];
				string patch = parts[2];

				if (major.StartsWith("S")
					&& int.TryParse(major.Substring(1), out int majorNo)
					&& int.TryParse(minor, out int minorNo)
					&& int.TryParse(patch, out int patchNo))
				{
					if (majorNo == 1)
					{
						isValid = false;
					}
					else if (majorNo == 2)
					{
						if (minorNo == 1)
						{
							isValid = false;
						}
						else if (minorNo == 2)
						{
							isValid = patchNo >= 25;
						}
					}
				}
			}
			catch
			{
			}
			return isValid;
		}

		private async void OpenWifiConfiguration()
		{
			// Without a connection the WifiPassSett popup opens; with one, WifiSett opens only if
			// both the firmware and the sensor support channels, otherwise an error dialog is
			// shown.
			if (!IsEnableDisconnect)
			{
				Popup.Show(ProjectSally.Model.PopupType.WifiPassSett, null);
				return;
			}

			if (CheckValidFwForWifiChannel() && SensorManager.IsSupportedChannel())
			{
				Popup.Show(ProjectSally.Model.PopupType.WifiSett, null);
			}
			else
			{
				await App.Error("エラー", Resources.WifiSettingsNotAvailable, IconType.Error, true, "");
			}
		}

		protected override void FacadeConnectionState(ConnectionState e)
		{
			// Other states only refresh the two enable flags at the end.
			if (e == ConnectionState.Connected || e == ConnectionState.Disconnected || e == ConnectionState.ConnectionLost)
			{
				// Any of these three states clears the auto-connect target.
				InstrumentData.AutoConnectDevice = string.Empty;

				if (e == ConnectionState.Connected)
				{
					UpdateConnectionInfo(true);

					// Saves the link details so that after a disconnect UpdateConnectionInfo can
					// show them as the previous connection.
					RegCommon common = ProjectManager.GetContainer<RegCommon>();
					// Only a Wi-Fi link records a device name; CableConnect set the index to -1.
					if (ConnectWifiIndex != -1)
					{
						common.ConnectDevice = WifiDeviceList[ConnectWifiIndex];
					}
					common.ConnectInstrument = InstrumentName;
					common.ConnectModel = ModelName;
					common.ConnectSerial = SerialNumber;
					common.ConnectFwInfo = FwInfo;
					ProjectManager.SetContainer(common, true);

					ConnectWifiIndex = -1;
					if (Popup.IsCurrent(ProjectSally.Model.PopupType.Connection))
					{
						Popup.Hide();
					}
					SoundManager.Play(SoundType.Connection);
				}

				if (e != ConnectionState.Connected)
				{
					Popup.DisconnectHide();
					UpdateConnectionInfo(false);

					// If another popup is current, Popup.Reserve is called for this one unless the
					// app is shutting down or a connect is under way; if this popup is current,
					// scanning restarts.
					if (!Popup.IsCurrent(ProjectSally.Model.PopupType.Connection))
					{
						if (!App.StartShutdown && !ConnectionManager.IsConnecting)
						{
							Popup.Reserve(ProjectSally.Model.PopupType.Connection, null);
						}
					}
					else
					{
						RestartDiscovery();
					}
				}

				// Progress stays up while ConnectionManager still reports a connect in progress.
				if (!ConnectionManager.IsConnecting)
				{
					Progress.Hide();
				}
			}

			RaisePropertyChanged("IsEnableConnect");
			RaisePropertyChanged("IsEnableDisconnect");
		}

		/// <summary>
		/// 接続情報の表示を更新します
		/// </summary>
		private void UpdateConnectionInfo(bool updateChannel)
		{
			// When connected, details come live from the sensor; otherwise from RegCommon, as
			// saved at the last connect.
			if (ConnectionManager.IsConnected)
			{
				ConnectionHeader = Resources.CurrentConnectionInfo;
				InstrumentName = SensorManager.Name;
				ModelName = SensorManager.Model;
				SerialNumber = SensorManager.SerialNumber;
				FwInfo = SensorManager.FwNumber;

				// The channel is read only on request, which FacadeConnectionState makes on
				// Connected; OnShown passes false, so Channel keeps its last value.
				if (updateChannel)
				{
					if (CheckValidFwForWifiChannel() && SensorManager.IsSupportedChannel())
					{
						Channel = string.Format("{0}", SensorManager.GetChannelParameter().Channel);
					}
					else
					{
						Channel = "---";
					}
				}
			}
			else
			{
				ConnectionHeader = Resources.PrevConnectionInfo;
				RegCommon common = ProjectManager.GetContainer<RegCommon>();
				InstrumentName = common.ConnectInstrument;
				ModelName = common.ConnectModel;
				SerialNumber = common.ConnectSerial;
				FwInfo = common.ConnectFwInfo;
			}
		}

		public override void OnShown()
		{
			UpdateConnectionInfo(false);

			// During auto connect, progress names the device saved in RegCommon and the list is
			// not cleared.
			if (ConnectionManager.IsAutoConnect)
			{
				RegCommon common = ProjectManager.GetContainer<RegCommon>();
				Progress.Show(string.Format(Resources.Connecting, common.ConnectDevice), CancelConnect, false, false);
			}
			else
			{
				WifiDeviceList = null;
				RaisePropertyChanged("WifiDeviceList");
			}

			// Cable connect stays off until the first tick has checked the cable.
			EnableCableConnect = false;
			_checkCableTimer.Interval = TimeSpan.FromSeconds(1d);
			// If a scan from an earlier showing is still running, no new one is started.
			if (!_isDiscovering)
			{
				_checkCableTimer.Start();
			}
		}

		public override bool OnClose()
		{
			// Stops further scans; a scan already waiting on the search still finishes, but the
			// current-popup check blocks the next one.
			_checkCableTimer.Stop();
			return base.OnClose();
		}
		#endregion
	}
}
