namespace ProjectSally.View.UserControlBase
{
    using ProjectSally.Model;
    using System.Windows.Controls;

    /// <summary>
    /// Root of the popup markups that name vc:PopupView: a BaseView that carries its PopupType.
    /// </summary>
    public class PopupView : BaseView
    {
        public PopupType PopupType { get; set; }
    }

    /// <summary>
    /// The gray area the popup markups group their contents in (vb:GrayAreaGroup): a plain container.
    /// </summary>
    public class GrayAreaGroup : ContentControl
    {
    }
}
