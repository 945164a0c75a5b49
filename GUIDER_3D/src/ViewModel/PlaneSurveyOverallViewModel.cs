/*
 * Builds the list of points drawn in a plane-survey overview popup, and holds the marker and line
 * settings used to draw them. OnShown reads the popup's Attribute, which is either a part (all of
 * its stations, found through its info record) or a single station, and calls AddData once per
 * station. AddData appends the instrument point, the backsight and each collimated point, working
 * out collimated positions from corrected distances and horizontal angles. Hokan runs after each
 * append so that a point number already in the list keeps its earlier position. SettingCommand
 * opens the settings dialog, reloads the stored values and reopens this view for the same part or
 * station.
 */
using ProjectSally.Controls;
using ProjectSally.Model;
using Melvovex.Database;
using System.Collections.Generic;
using System.Linq;
using System;
using ProjectSally.DatabaseExtensions;
using Melvovex.Calc;
using System.Windows;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.ViewModel
{
    public class PlaneSurveyOverallViewModel : BasePopupViewModel
    {
        #region Private Parts

        /// <summary>
        /// Remembered from the last OnShown so that SettingDesign can reopen the view for the same
        /// part; OnShown clears it each time.
        /// </summary>
        private DbPart _part;
        /// <summary>
        /// Set only when the Attribute is a station, and OnShown never clears it; SettingDesign
        /// uses it only when _part is null.
        /// </summary>
        private DbTsuikaiStation _station;
        /// <summary>
        /// The marker styles, angle and line flag start from the stored plane-survey settings, and
        /// SettingDesign reloads them from there when the dialog returns true.
        /// </summary>
        private DesignData _rectangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.RectangleDesign;
        private DesignData _invertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.InvertedTriangleDesign;
        private DesignData _triangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.TriangleDesign;
        private DesignData _circleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CircleDesign;
        private DesignData _plusDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.PlusDesign;
        private DesignData _crossDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CrossDesign;
        private int _rotateAngle = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.Angle;
        private bool _drawLine = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.DrawLine;

        #endregion Private Parts

        #region Public Property

        /// <summary>
        /// OnShown assigns null and then a newly built list, so each show replaces the reference
        /// instead of editing the old list.
        /// </summary>
        public List<VisualData> Data
        {
            set { Set(ref _data, value); }
            get { return _data; }
        }

        public DesignData RectangleDesign
        {
            set { Set(ref _rectangleDesign, value); }
            get { return _rectangleDesign; }
        }

        public DesignData InvertedTriangleDesign
        {
            set { Set(ref _invertedTriangleDesign, value); }
            get { return _invertedTriangleDesign; }
        }

        public DesignData TriangleDesign
        {
            set { Set(ref _triangleDesign, value); }
            get { return _triangleDesign; }
        }

        public DesignData CircleDesign
        {
            set { Set(ref _circleDesign, value); }
            get { return _circleDesign; }
        }

        public DesignData PlusDesign
        {
            set { Set(ref _plusDesign, value); }
            get { return _plusDesign; }
        }

        public DesignData CrossDesign
        {
            set { Set(ref _crossDesign, value); }
            get { return _crossDesign; }
        }

        public int RotateAngle
        {
            set { Set(ref _rotateAngle, value); }
            get { return _rotateAngle; }
        }

        public bool DrawLine
        {
            set { Set(ref _drawLine, value); }
            get { return _drawLine; }
        }

        List<VisualData> _data;

        /// <summary>
        /// [commands] 表示設定ダイアログを開く
        /// </summary>
        public SyncCommand SettingCommand { get; }
        #endregion Public Property

        #region Constructor
        public PlaneSurveyOverallViewModel() : base(PopupType.PlaneSurveyOverallView)
        {
            SettingCommand = new SyncCommand(SettingDesign);
            UseOk = false;
        }
        #endregion Constructor

        #region Public Method
        public override void OnShown()
        {
            _part = null;
            var dataList = new List<VisualData>();
            // With no Attribute, the view gets an empty list.
            if (Attribute != null)
            {
                Data = null;
                if (Attribute is DbPart)
                {
                    _part = Attribute as DbPart;
                    // A part reaches its stations through its first info record: PartId selects
                    // the info, and the info's Id selects the stations. All stations add to the
                    // same list, so Hokan can pin a shared point number to the position it was
                    // given for an earlier station.
                    var info = Database.SelectFirst<DbTsuikaiInfo>(WhereSelector.Gen("PartId", _part.Id));
                    var stations = Database.Select<DbTsuikaiStation>(WhereSelector.Gen("TsuikaiInfoID", info.Id));
                    foreach (var s in stations)
                    {
                        AddData(dataList, s);
                    }
                }
                else if (Attribute is DbTsuikaiStation)
                {
                    _station = Attribute as DbTsuikaiStation;
                    AddData(dataList, _station);
                }
            }
            Data = dataList;
        }

        /// <summary>
        /// 表示設定を変更し、再表示する
        /// </summary>
        private async void SettingDesign()
        {
            // The view is shown again after this whether or not the dialog was confirmed; only the
            // reload of settings depends on the result.
            var result = await BaseViewModel.Popup.ShowAsync<bool>(PopupType.PlaneSurveyOverallSetting);
            if (result)
            {
                RectangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.RectangleDesign;
                InvertedTriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.InvertedTriangleDesign;
                TriangleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.TriangleDesign;
                CircleDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CircleDesign;
                PlusDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.PlusDesign;
                CrossDesign = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.CrossDesign;
                DrawLine = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.DrawLine;
                RotateAngle = ProjectManager.GetContainer<RegOverallDesign>().PlaneSurvey.Angle;
            }


            // A part takes precedence over a station, because _station keeps its value from
            // earlier shows while _part is reset.
            if (_part != null) BaseViewModel.Popup.Show(PopupType.PlaneSurveyOverallView, _part);
            else if (_station != null) BaseViewModel.Popup.Show(PopupType.PlaneSurveyOverallView, _station);

        }
        #endregion Public method

        #region Private method
        /// <summary>
        /// Appends one station's points to the list: the instrument as a rectangle, the backsight
        /// as an inverted triangle dashed to the instrument, and each collimated point with a solid
        /// line to the instrument. Nothing is added when the station has no backsight record.
        /// </summary>
        private void AddData(List<VisualData> list, DbTsuikaiStation ts)
        {
            var instCoord = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", ts.InstCoordNo)).FirstOrDefault();
            var colligs = Database.Select<DbCollimationData>(WhereSelector.Gen("TsuikaiStationID", ts.Id));
            // Only records with TsuikaiNumber 0 are used. The last backsight or backsight
            // re-measure is the reference direction, and the collimation and collimation
            // re-measure records are the points to place.
            var backsiteData = colligs.Where(x => x.TsuikaiType == (int)TsuikaiPointType.BackSight || x.TsuikaiType == (int)TsuikaiPointType.BackSightReMeasure).Where(x => x.TsuikaiNumber == 0).LastOrDefault();
            var backsights = colligs.Where(x => x.TsuikaiType == (int)TsuikaiPointType.Collimation || x.TsuikaiType == (int)TsuikaiPointType.CollimationReMeasure).Where(x => x.TsuikaiNumber == 0);

            // 後視が無の場合は、表示しない
            if (backsiteData == null) return;

            var backsight = Database.Select<DbCoordinateExt>(WhereSelector.Gen("No", backsiteData.CoordNo)).FirstOrDefault();
            // An instrument with no valid coordinate is placed at the origin for the first
            // station, or on the first list entry for later stations, so the drawing still has an
            // anchor.
            if (instCoord == null || !instCoord.IsValid)
            {
                if (list.Count == 0)
                {
                    instCoord = new DbCoordinateExt(ts.InstCoordNo, "") { X = 0, Y = 0 };
                }
                else
                {
                    instCoord = new DbCoordinateExt(ts.InstCoordNo, "") { X = list[0].Coordinate.X, Y = list[0].Coordinate.Y };
                }
            }
            // A missing or invalid backsight is placed 10 units along X from the instrument, so
            // that angles still have a direction to turn from.
            if (backsight == null || !backsight.IsValid)
            {
                backsight = new DbCoordinateExt(backsiteData.CoordNo, "") { X = instCoord.X + 10, Y = instCoord.Y };
            }

            // first, and second below, both hold the index of this instrument entry.
            var first = list.Count;
            list.Add(new VisualData
            {
                Coordinate = instCoord,
                Design = Design.Rectangle,
            });
            // Hokan may move the instrument onto an earlier entry with the same number, and the
            // collimated points below are then measured from that moved position.
            Hokan(list);


            var second = list.Count - 1;
            list.Add(new VisualData
            {
                Coordinate = backsight,
                Design = Design.InvertedTriangle,
                Line = Connect.Dash,
                LineIndex = first,
            });
            Hokan(list);


            // seven is the index of the backsight entry just added.
            var seven = list.Count - 1;
            foreach (DbCollimationData back in backsights)
            {
                // Records without a first slope distance are skipped.
                if (back.SD1.IsEmpty())
                {
                    continue;
                }

                // The two slope distances are averaged when both are present; for example 100.0
                // and 100.2 give 100.1. The horizontal distance then has curvature and refraction,
                // projection at the station elevation and the station scale applied before
                // rounding.
                double sd = (!back.SD2.IsEmpty()) ? (back.SD1 + back.SD2) / 2.0 : back.SD1;
                double hd = BasicCalc.HorizontalDistance(sd, back.VA);
                hd = CorrectionCalc.CurvatureRefractionToHD(hd, sd, back.VA);
                hd = CorrectionCalc.ForceProjectionToHD(hd, ts.Elevation);
                hd = CorrectionCalc.ForceScaleToHD(hd, ts.Scale);
                hd = RoundUtility.Distance(hd);

                // The direction from the instrument to the backsight is turned by this record's
                // horizontal angle minus the backsight's horizontal angle, normalized. The
                // distance is then laid off from the instrument, with X using the cosine and Y the
                // sine.
                var distAngle = BasicCalc.DirectionAngle(list[second].Coordinate.GetPoint(0), list[seven].Coordinate.GetPoint(0));
                distAngle += back.HA - backsiteData.HA;
                distAngle = AngUtil.Normalize(distAngle);
                var x = RoundUtility.Distance(hd * System.Math.Cos(distAngle) + list[second].Coordinate.X);
                var y = RoundUtility.Distance(hd * System.Math.Sin(distAngle) + list[second].Coordinate.Y);

                // A re-measure replaces the coordinate of the first entry with the same point
                // number. If no such entry exists, nothing is added.
                if (back.TsuikaiType == (int)TsuikaiPointType.CollimationReMeasure)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].Coordinate.No == back.CoordNo)
                        {
                            // 上書き
                            list[i].Coordinate = new DbCoordinateExt(back.CoordNo, "", x, y, 0); ;
                            break;
                        }
                    }
                }
                else
                {
                    // Marker by data type: Multilateral gives plus, Boundary gives cross,
                    // Protruding gives circle, Situation gives triangle, and any other type gives
                    // rectangle.
                    list.Add(new VisualData
                    {
                        Coordinate = new DbCoordinateExt(back.CoordNo, "", x, y, 0),
                        Design = back.DataType == (int)TsuikaiType.Multilateral ? Design.Plus : back.DataType == (int)TsuikaiType.Boundary ? Design.Cross
                        : back.DataType == (int)TsuikaiType.Protruding ? Design.Circle : back.DataType == (int)TsuikaiType.Situation ? Design.Triangle : Design.Rectangle,
                        Line = Connect.Normal,
                        LineIndex = first,
                    });
                    Hokan(list);
                }
            }
        }

        /// <summary>
        /// Compares the last entry's point number with the earlier entries and, on the first match,
        /// copies that entry's X and Y onto the last entry's coordinate object. For example, a new
        /// "P1" at (0,0) becomes (5,3) if an earlier "P1" sits at (5,3). With no match, or only one
        /// entry, nothing changes.
        /// </summary>
        private void Hokan(List<VisualData> list)
        {
            int cnt = list.Count - 1;
            for (int i = 0; i < list.Count - 1; i++)
            {
                if (list[i].Coordinate.No == list[cnt].Coordinate.No)
                {
                    list[cnt].Coordinate.X = list[i].Coordinate.X;
                    list[cnt].Coordinate.Y = list[i].Coordinate.Y;
                    return;
                }
            }
        }
        #endregion Private method
    }
}
