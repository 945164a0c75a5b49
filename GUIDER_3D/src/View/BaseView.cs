/*
 * Abstract UserControl base for the views; it adds no members.
 */
namespace ProjectSally.View
{
    using ProjectSally.ViewModel;
    using System.Windows;
    using System.Windows.Controls;

    public abstract class BaseView : UserControl
    {
        public BaseView()
        {
        }
    }
}
