/*
 * A long press on one entry box opens a context menu whose single item shows a coordinate-list
 * popup and copies the chosen entry into the view model. The menu is built once in the constructor
 * and reused. Visibility changes decide whether the number box or the name box gets the long-press
 * handler, based on the RegInput container's Input setting.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using ProjectSally.Model;
using ProjectSally.ViewModel;
using InputType = ProjectSally.ViewModel.InputType;

namespace ProjectSally.View
{
    public partial class InputCoordForCICExView : BaseView
    {
        private ContextMenu _contextMenu;
        #region 生成・破棄

        public InputCoordForCICExView() : base()
        {
            InitializeComponent();
            CreateContextMenu();
        }

        private void CreateContextMenu()
        {
            _contextMenu = new ContextMenu();
            _contextMenu.Style = Application.Current.Resources[typeof(ContextMenu)] as Style;
            // FontSizeConverter turns 12pt into device-independent pixels: 12 × 96 / 72 = 16.
            var item = new MenuItem()
            {
                Header = Properties.Resources.CoordInputContextMenu1,
                Style = Application.Current.Resources["ContextMenuItemStyle"] as Style,
                FontSize = (double)new FontSizeConverter().ConvertFrom("12pt"),
            };
            item.Click += async (s, e) =>
            {
                // A null popup result leaves the view model unchanged, and only an
                // InputCoordForCICExViewModel DataContext receives the values.
                var select = await PopupMasterModel.Instance().PopupAsync<DatabaseExtensions.DbCoordinateExt>(PopupType.ListCoordForCIC, PopupType.InputCoordForCICEx);
                if (select != null)
                {
                    switch (DataContext)
                    {
                        case InputCoordForCICExViewModel vm:
                            vm.No = select.No;
                            vm.Name = select.Name;
                            vm.X = select.X;
                            vm.Y = select.Y;
                            // When select.Z.IsEmpty() is true, Z is set to NaN instead of being
                            // copied.
                            vm.Z = select.Z.IsEmpty() ? double.NaN : select.Z;
                            break;
                    }
                }
            };
            _contextMenu.Items.Add(item);
        }
        #endregion

        private void TextBox_LongPressed(object sender, EventArgs e)
        {
            // The single shared menu is anchored below whichever box raised the press, then
            // opened.
            _contextMenu.PlacementTarget = sender as UIElement;
            _contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            _contextMenu.IsOpen = true;
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                var container = ProjectManager.GetContainer<RegInput>();
                if (container != null)
                {
                    if (container.Input == InputType.No)
                    {
                        // Only one box gets the handler: NoTextBox when Input is InputType.No,
                        // otherwise NameTextBox. A null container attaches neither.
                        this.NoTextBox.LongPressed += TextBox_LongPressed;
                    }
                    else
                    {
                        this.NameTextBox.LongPressed += TextBox_LongPressed;
                    }
                }
            }
            else
            {
                // Both boxes are detached because the attached one is not recorded, so each show
                // is paired with a hide and handlers do not pile up.
                this.NoTextBox.LongPressed -= TextBox_LongPressed;
                this.NameTextBox.LongPressed -= TextBox_LongPressed;
            }
        }
    }
}
