/*
 * A singleton that drives one popup area by holding the current popup type and its argument.
 * PopupView and PopupTitle are derived from that type, so Popup and Hide raise change
 * notifications instead of setting these properties directly.
 */
using System.Collections.Generic;
using ProjectSally.View;
using ProjectSally.Properties;

namespace ProjectSally.Model
{
    public enum PopupType2
    {
       
        None,
        ReadonlyCoordManage,


    }

    public class PopupMasterModel2 : BaseModel
    {
        private static PopupMasterModel2 _instance;
        private PopupType2 _popupType = PopupType2.None;

        /// <summary>
        /// Each view is created once during static initialization and reused every time its popup
        /// is shown.
        /// </summary>
        static readonly Dictionary<PopupType2, BaseView> Popups = new Dictionary<PopupType2, BaseView>
        {
           { PopupType2.ReadonlyCoordManage, new ReadonlyCoordManageView() },
        };

        static readonly Dictionary<PopupType2, string> Titles = new Dictionary<PopupType2, string>
        {
           { PopupType2.ReadonlyCoordManage, Resources.CoordManage },

        };

        private PopupMasterModel2() { }


        public static PopupMasterModel2 Instance()
        {
            if (_instance == null) _instance = new PopupMasterModel2();

            return _instance;
        }

        /// <summary>
        ///  ポップアップ画面属性
        /// </summary>
        public BaseView PopupView => Popups.ContainsKey(_popupType) ? Popups[_popupType] : null;

        /// <summary>
        /// Any type without a title, including None, gives an empty string, just as PopupView gives
        /// null.
        /// </summary>
        public string PopupTitle => Titles.ContainsKey(_popupType) ? Titles[_popupType] : "";

        public object PopupAttribute { get; private set; }

        /// <summary>
        /// Hide does not clear this property, so a result stays readable after the popup closes.
        /// </summary>
        public object PopupResult { get; set; }

        public void Popup(PopupType2 popupType, object attribute = null)
        {
            _popupType = popupType;
            PopupAttribute = attribute;

            // PopupTitle and PopupView have no setters, so these notifications are how bindings
            // learn that the values changed.
            RaisePropertyChanged(nameof(PopupAttribute));
            RaisePropertyChanged(nameof(PopupTitle));
            RaisePropertyChanged(nameof(PopupView));
        }

        public void Hide()
        {
            // Resetting to None makes PopupView null and PopupTitle empty.
            _popupType = PopupType2.None;
            PopupAttribute = null;

            RaisePropertyChanged(nameof(PopupAttribute));
            RaisePropertyChanged(nameof(PopupTitle));
            RaisePropertyChanged(nameof(PopupView));
        }

        /// <summary>
        ///  指定したポップアップ画面が表示中か。
        /// </summary>
        /// <param name="popupType"></param>
        /// <returns></returns>
        public bool IsCurrent(PopupType2 popupType)
        {
            return _popupType == popupType;
        }
    }
}
