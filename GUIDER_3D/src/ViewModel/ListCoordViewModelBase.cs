/*
 * Shows the current coordinates in a popup, narrowed by an inclusive point-number range and by
 * whether entries without valid XY are shown. OnShown snapshots CoordDataModel.CurrentCoordinates
 * into _fullCoordList, and every filter pass rebuilds CoordList from that snapshot. Changes in the
 * model are therefore seen only after the next OnShown or an explicit rebuild. Three variants
 * share this behavior: a plain list, and a picker that returns the chosen coordinate as the popup
 * result and can forward it to another popup.
 */
using ProjectSally.Model;
using ProjectSally.Properties;
using ProjectSally.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using ProjectSally.Command;

namespace ProjectSally.ViewModel
{
    public abstract class ListCoordViewModelBase : BasePopupViewModel
    {
        public double FromNo { get { return _fromNo; } set { Set(ref _fromNo, value); } }
        public double ToNo { get { return _toNo; } set { Set(ref _toNo, value); } }
        public ObservableCollection<DbCoordinateProvider> CoordList { get { return _coordList; } set { Set(ref _coordList, value); } }
        public DbCoordinateProvider SelectedCoord { get { return _selectedcoord; } set { Set(ref _selectedcoord, value); } }
        /// <summary>
        /// The setter always reruns Filter, so _fullCoordList must be filled before this property
        /// is assigned.
        /// </summary>
        public bool IsVisibleEmptyCoord { get { return _isVisibleEmptyCoord; } set { Set(ref _isVisibleEmptyCoord, value); Filter(); } }
        public SyncCommand FilterCommand { get; }
        public SyncCommand ClearCommand { get; }

        protected List<DbCoordinateProvider> _fullCoordList;
        protected ObservableCollection<DbCoordinateProvider> _coordList;
        protected DbCoordinateProvider _selectedcoord;
        protected bool _isVisibleEmptyCoord;

        /// <summary>
        /// NaN marks an empty bound, which Filter treats as 0 or RegInput.MaxNo.
        /// </summary>
        protected double _fromNo = double.NaN;
        protected double _toNo = double.NaN;

        public ListCoordViewModelBase(PopupType type) : base(type)
		{
            FilterCommand = new SyncCommand(Filter);
            ClearCommand = new SyncCommand(Clear);
        }

        protected void Filter()
        {
            var list = _fullCoordList;
            if(!IsVisibleEmptyCoord)
            {
                list = _fullCoordList.Where((x) => x.IsValidXY).ToList();
            }
            // Bounds are truncated and inclusive: FromNo 2.9 and ToNo 5 give from 2 and to 5,
            // keeping points numbered 2 through 5.
            int from = double.IsNaN(FromNo) ? 0 : (int)FromNo;
            int to = double.IsNaN(ToNo) ? RegInput.MaxNo : (int)ToNo;
            CoordList = new ObservableCollection<DbCoordinateProvider>(list.Where((x) => x.No >= from && x.No <= to));
        }

        protected void Clear()
        {
            FromNo = double.NaN;
            ToNo = double.NaN;
            Filter();
        }

        public override void OnShown()
        {
            // The snapshot is taken first because setting IsVisibleEmptyCoord below triggers
            // Filter over this list.
            _fullCoordList = new List<DbCoordinateProvider>(CoordDataModel.CurrentCoordinates.Select((x) => new DbCoordinateProvider(x)));
            IsVisibleEmptyCoord = true;
            base.OnShown();
        }
    }

    public class ListCoordViewModel : ListCoordViewModelBase
    {
        public ListCoordViewModel() : base(PopupType.ListCoord)
        {
            UseOk = false;
        }

        /// <summary>
        /// Replaces the base OnShown without calling it: points with empty XY start hidden, and
        /// base.OnShown is not run.
        /// </summary>
        public override void OnShown()
        {
            _fullCoordList = new List<DbCoordinateProvider>(CoordDataModel.CurrentCoordinates.Select((x) => new DbCoordinateProvider(x)));
            IsVisibleEmptyCoord = false;
        }
    }

    public class ListCoordForCICViewModel : ListCoordViewModelBase
    {
        public SyncCommand<DbCoordinateProvider> SelectCommand { get; }

        public ListCoordForCICViewModel() : base(PopupType.ListCoordForCIC)
        {
            SelectCommand = new SyncCommand<DbCoordinateProvider>(Select);
        }

        /// <summary>
        /// Holds the target popup named by Attribute when the popup is shown; None means the choice
        /// is only returned as this popup's result.
        /// </summary>
        private PopupType _popup = PopupType.None;
        protected void Select(DbCoordinateProvider item)
        {
            if (_popup != PopupType.None)
            {
                Popup.Reserve(_popup, item.Coord);
            }
            Popup.SetPopupResult(item.Coord);
            Popup.Hide();
        }

        public override bool OnAccept()
        {
            // With no row selected, the accept is refused by returning false.
            if (SelectedCoord == null) return false;
            Popup.SetPopupResult(SelectedCoord.Coord);
            if (_popup != PopupType.None)
            {
                Popup.Reserve(_popup, SelectedCoord.Coord);
            }
            return base.OnAccept();
        }

        public override void OnShown()
        {
            if (Attribute != null)
            {
                _popup = (PopupType)Attribute;
            }
            base.OnShown();
        }

        public override bool OnClose()
        {
            // Closing without choosing reports null both as the result and to the forwarded popup.
            BaseViewModel.Popup.SetPopupResult(null);
            if (_popup != PopupType.None)
            {
                BaseViewModel.Popup.Reserve(_popup, null);
            }
            return base.OnClose();
        }
    }
}
