/*
 * Edits the prism type and the prism and non-prism constants. OnShown loads all three from the
 * RegInst container; picking a type sets PrismConst to that type's fixed value, or for Custom to
 * InstrumentDataModel's value, and raises the flags that make the constant editable only for
 * Custom. OnAccept saves the type to RegInst, sends both constants to the instrument and sets
 * PopupMaster.PopupResult to true; OnClose sets it to false.
 */
namespace ProjectSally.ViewModel
{
	/// <summary>
	/// ターゲット詳細 ポップアップ ViewModel
	/// </summary>
	public class TargetsDetailViewModel : BasePopupViewModel
	{
		#region フィールド定義
		private int _prismConst;
		/// <summary>
		/// Initialised from RegInst when the object is built; OnShown reloads it on each showing.
		/// </summary>
		private PrismType _selectPrismType = ProjectManager.GetContainer<RegInst>().Prism;
		private int _nonPrismConst = ProjectManager.GetContainer<RegInst>().NonPrismConst;
		#endregion

		#region プロパティ定義

		/// <summary>
		/// 選択中のプリズム種別
		/// </summary>
		public PrismType SelectPrismType
		{
			get { return _selectPrismType; }
			set
			{
				this.Set(ref _selectPrismType, value, "SelectPrismType");
				// Types other than these three leave PrismConst unchanged. Example: SSeries_360
				// gives -2, SSeries_Multi_Track gives -10.
				switch (_selectPrismType)
				{
					case PrismType.Custom:
						PrismConst = ProjectSally.Model.InstrumentDataModel.Instance().PrismConst;
						break;
					case PrismType.SSeries_360:
						PrismConst = -2;
						break;
					case PrismType.SSeries_Multi_Track:
						PrismConst = -10;
						break;
				}
				RaisePropertyChanged("IsReadonlyPrismConst");
				RaisePropertyChanged("IsTargetCustom");
				RaisePropertyChanged("IsTarget360");
				RaisePropertyChanged("IsTargetMultiTrack");
			}
		}

		/// <summary>
		/// プリズム定数
		/// </summary>
		public int PrismConst
		{
			get { return _prismConst; }
			set { this.Set(ref _prismConst, value, "PrismConst"); }
		}

		/// <summary>
		/// ノンプリズム定数
		/// </summary>
		public int NonPrismConst
		{
			get { return _nonPrismConst; }
			set { this.Set(ref _nonPrismConst, value, "NonPrismConst"); }
		}

		public bool IsReadonlyPrismConst => _selectPrismType != PrismType.Custom;

		public bool IsTargetCustom => _selectPrismType == PrismType.Custom;

		public bool IsTarget360 => _selectPrismType == PrismType.SSeries_360;

		public bool IsTargetMultiTrack => _selectPrismType == PrismType.SSeries_Multi_Track;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TargetsDetailViewModel() : base(ProjectSally.Model.PopupType.TargetsDetail)
		{
		}
		#endregion

		#region メソッド

		public override void OnShown()
		{
			PrismConst = ProjectManager.GetContainer<RegInst>().PrismConst;
			NonPrismConst = ProjectManager.GetContainer<RegInst>().NonPrismConst;
			// The type is set last, so its setter overrides the constant just loaded: the fixed
			// value for a listed type, InstrumentDataModel's value for Custom.
			SelectPrismType = ProjectManager.GetContainer<RegInst>().Prism;
		}

		public override bool OnAccept()
		{
			// Only the type is stored in RegInst here; the constants go to the instrument.
			RegInst inst = ProjectManager.GetContainer<RegInst>();
			inst.Prism = SelectPrismType;
			ProjectManager.SetContainer(inst, false);
			Instrument.SetPrismConstant(PrismConst, NonPrismConst);
			PopupMaster.PopupResult = true;
			return base.OnAccept();
		}

		public override bool OnClose()
		{
			PopupMaster.PopupResult = false;
			return base.OnClose();
		}
		#endregion
	}
}
