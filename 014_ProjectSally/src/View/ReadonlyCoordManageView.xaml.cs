using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;
using Achievement;
using ProjectSally.Controls;
using ProjectSally.Model;
using ProjectSally.Popup;
using ProjectSally.Resource;
using ProjectSally.Log.History;
using Message;
using ProjectSally.ReadFile;
using ProjectSally.LandXMLExport;
using ImportMap;
using ProjectSally.CommonControls;

namespace ProjectSally.View
{
    public partial class ReadonlyCoordManageView : BaseView
    {
        /// <summary>
        /// Read-only coordinate screen; the constructor only builds its XAML.
        /// </summary>
        public ReadonlyCoordManageView()
        {
            InitializeComponent();
        }
    }
}
