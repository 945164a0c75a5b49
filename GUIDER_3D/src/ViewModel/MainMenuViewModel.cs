/*
 * Declares a view model whose only member is an empty parameterless constructor.
 */
using ProjectSally.Model;
using ProjectSally.ViewModel;
using System.IO.Compression;
using System.Windows;

namespace ProjectSally.ViewModel
{
    public class MainMenuViewModel : BaseViewModel
    {
        public MainMenuViewModel()
        {
        }
    }
}
