/*
 * Draws 3D shapes in a HelixToolkit SharpDX viewport from a list of Avd angle sets, each turned
 * into a point on a sphere of radius Sd by the formula in GetPointFromAngleSet. The abstract base
 * owns one point-marker model and one mesh model, adds both to the viewport when it is assigned,
 * and rebuilds them in UpdatePlot, which runs on every visibility change. RectangularPlot,
 * RingPlot and DomePlot turn one or two angle sets into a grid of points one degree apart with
 * Get2PointFace and mesh it with CreateRectangularModel. PolygonalPlot triangulates three or more
 * angle sets and fills each triangle with its own one-degree grid. In the one- and two-point
 * plots, input that is short of a shape or sits in an invalid frame is shown as point markers by
 * the base UpdatePlot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvovex.Calc;
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Core;
using System.Windows;
using SharpDX;
using System.Windows.Media;

namespace ProjectSally.Controls
{
    /// <summary>
    /// Shared base for the shapes: holds the marker and mesh models, the one-degree step, the
    /// spherical conversion and the grid builder the subclasses call.
    /// </summary>
    public abstract class IViewer3DPlot : IFrameCanvas
    {
        private Viewport3DX _viewport;
        /// <summary>
        /// Assigning the viewport adds both models to its Items; the mesh builders read Viewport
        /// and throw if it is still null.
        /// </summary>
        public Viewport3DX Viewport {
            get { return _viewport; }
            set {
                _viewport = value;
                Viewport.Items.Add(_model);
                Viewport.Items.Add(_points);
            }
        }

        protected bool HasModelBeenRendered { get; set; } = false;
        protected GeometryModel3D Model { get; set; }
        /// <summary>
        /// Angular resolution of every grid, one degree in radians, so a 2.5° span becomes
        /// ceil(2.5) = 3 steps.
        /// </summary>
        protected double _stepAngleRad = 1.0 * Math.PI / 180.0;
        protected PointGeometryModel3D _points = new PointGeometryModel3D();
        protected MeshGeometryModel3D _model = new MeshGeometryModel3D();
        /// <summary>
        /// Point count below which the base UpdatePlot shows markers even on a valid frame; the
        /// default -1 makes that comparison always false, so markers then appear only for an
        /// invalid frame.
        /// </summary>
        protected int _maxPointCount = -1;

        /// <summary>
        /// Marker colour and mesh material are taken from the brushes current at construction, with
        /// the half-alpha brush used for all three material colours; the negative DepthBias pulls
        /// the markers in front of the surface at the same spot.
        /// </summary>
        public IViewer3DPlot()
        {
            _points.Color = new SharpDX.Color((_fullBrush.Color.ToColor4()).ToVector4());
            _points.Size = new System.Windows.Size(10, 10);
            _points.DepthBias = -100;
            _points.Geometry = new PointGeometry3D() {
                Positions = new Vector3Collection(),
                Indices = new IntCollection()
            };
            _model.Material = new PhongMaterial
            {
                DiffuseColor = _halfBrush.Color.ToColor4(),
                EmissiveColor = _halfBrush.Color.ToColor4(),
                AmbientColor = _halfBrush.Color.ToColor4()
            };

            // Rebuilds on every show and hide; because UpdatePlot clears first, hiding leaves no
            // geometry.
            this.IsVisibleChanged += (s, e) =>
            {
                UpdatePlot();
            };
        }

        /// <summary>
        /// Rebuilds the four brushes from PlotColor: full, half alpha by integer division (A 255
        /// becomes 127), and the complementary colour of each.
        /// </summary>
        private static void PlotColorChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IViewer3DPlot plot = d as IViewer3DPlot;
            if (plot != null)
            {
                plot._fullBrush = new SolidColorBrush(plot.PlotColor);
                plot._halfBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(
                    (byte)(plot.PlotColor.A / 2), plot.PlotColor.R, plot.PlotColor.G, plot.PlotColor.B));
                plot._fullComplementaryBrush = new SolidColorBrush(plot.CalcComplementaryColor(plot.PlotColor));
                plot._halfComplementaryBrush = new SolidColorBrush(plot.CalcComplementaryColor(
                    System.Windows.Media.Color.FromArgb((byte)(plot.PlotColor.A / 2), plot.PlotColor.R, plot.PlotColor.G, plot.PlotColor.B)));
            }
        }

        /// <summary>
        /// Builds a [row, column] grid of surface points between two corners in angle space, all at
        /// startPoint's Sd: rows step Va by one degree toward endPoint.Va, columns step Ha upward,
        /// and the last row and column are clamped onto the end angles.
        /// </summary>
        protected Vector3[,] Get2PointFace(Melvovex.Calc.Avd startPoint, Melvovex.Calc.Avd endPoint)
        {
            Vector3[,] addPointArray = null;

            // Keeps the horizontal sweep increasing across the 0/2π seam: start 350°, end 10°
            // becomes start -10°, a 20° sweep rather than 340° backwards.
            if (startPoint.Ha > endPoint.Ha) { startPoint.Ha -= 2 * Math.PI; }

            GetSteps(startPoint, endPoint, out int horzSteps, out int vertSteps);

            // Sign of the vertical step, -1 when Va falls, so rows can walk either way while
            // columns only go up.
            int lastRowIndex = startPoint.Va > endPoint.Va ? -1 : 1;

            double currentVa = startPoint.Va;
            double currentHa = startPoint.Ha;
            double finalVa = endPoint.Va;
            double finalHa = endPoint.Ha;
            double stepVa = _stepAngleRad * lastRowIndex;
            // Only the start's Sd is read, so the whole face lies on one sphere.
            double slopeDistance = startPoint.Sd;

            Vector3[,] addedPoints;
            int oldVsteps = 0;
            int oldHsteps = 0;
            // When a prior array is given, the grid is enlarged by its dimensions, the old cells
            // are copied to the top-left, and new points are offset past them.
            if (addPointArray != null)
            {
                oldVsteps = addPointArray.GetLength(0);
                oldHsteps = addPointArray.GetLength(1);
                addedPoints = new Vector3[vertSteps + 1 + oldVsteps, horzSteps + 1 + oldHsteps];
                for (int iV = 0; iV < oldVsteps; iV++)
                {
                    for (int iH = 0; iH < oldHsteps; iH++)
                        addedPoints[iV, iH] = addPointArray[iV, iH];
                }
            }
            else
            {
                addedPoints = new Vector3[vertSteps + 1, horzSteps + 1];
            }

            bool vForceExit = false;
            // Ceiling step counts make the last index reach or pass the end angle, and the clamp
            // puts it exactly on the end; Ha 0° to 2.5° gives columns at 0°, 1°, 2°, 2.5°.
            for (int iVas = 0; iVas <= vertSteps; iVas++)
            {
                double va = currentVa + iVas * stepVa;

                // The overshoot test depends on direction: above the end for rising Va, below it
                // for falling Va.
                if ((va > finalVa && lastRowIndex == 1) ||
                    (va < finalVa && lastRowIndex == -1))
                {
                    vForceExit = true;
                    va = finalVa;
                }
                bool hForceExit = false;
                for (int iHas = 0; iHas <= horzSteps; iHas++)
                {
                    var ha = currentHa + iHas * _stepAngleRad;

                    if (ha > finalHa)
                    {
                        hForceExit = true;
                        ha = finalHa;
                    }

                    Vector3 point = new Vector3();
                    point.X = (float)(Math.Sin(ha) * Math.Sin(va) * slopeDistance);
                    point.Y = (float)(Math.Cos(ha) * Math.Sin(va) * slopeDistance);
                    point.Z = (float)(Math.Cos(va) * slopeDistance);
                    addedPoints[iVas + oldVsteps, iHas + oldHsteps] = point;

                    if (hForceExit) { break; }
                }

                if (vForceExit) { break; }
            }
            return addedPoints;
        }
        /// <summary>
        /// Steps are ceil(|delta| / step), so a zero span gives 0 steps and a single row or column;
        /// Va 30° to 32.2° gives 3.
        /// </summary>
        private void GetSteps(Avd startPoint, Avd endPoint, out int horzSteps, out int vertSteps)
        {
            var haDelta = Math.Abs(endPoint.Ha - startPoint.Ha);
            var vaDelta = Math.Abs(endPoint.Va - startPoint.Va);
            horzSteps = (int)Math.Ceiling(haDelta / _stepAngleRad);
            vertSteps = (int)Math.Ceiling(vaDelta / _stepAngleRad);
        }
        /// <summary>
        /// Drops both geometries but leaves the models in the viewport, so a rebuild only has to
        /// reassign Geometry.
        /// </summary>
        protected void ClearModelGeometry()
        {
            _model.Geometry = null;
            _points.Geometry = null;
        }
        /// <summary>
        /// Does nothing without a viewport; otherwise takes both models out of Items and detaches
        /// them. The mesh builders put _model back, but only the Viewport setter adds _points.
        /// </summary>
        protected void RemoveModel()
        {
            if (_viewport == null) return;
            this._viewport.Items.Remove(_model);
            this._viewport.Items.Remove(_points);
            _points?.Detach();
            _model?.Detach();
        }
        /// <summary>
        /// Meshes the [row, column] grid into quads, recomputes normals from the finished geometry,
        /// and re-adds _model if it was removed; throws if Viewport is null, and the subclass
        /// callers catch and discard exceptions.
        /// </summary>
        protected void CreateRectangularModel(Vector3[,] points)
        {
            MeshBuilder mesh = new MeshBuilder(true, false, false);
            mesh.AddRectangularMesh(points);
            MeshGeometry3D geometry = mesh.ToMeshGeometry3D();
            geometry.Normals = MeshGeometryHelper.CalculateNormals(geometry);
            _model.Geometry = geometry;

            if (!Viewport.Items.Contains(_model)) Viewport.Items.Add(_model);
        }
        protected Vector3 GetPointFromAngleSet(Melvovex.Calc.Avd angle) { return GetPointFromAngleSet(angle.Ha, angle.Va, angle.Sd); }
        /// <summary>
        /// Spherical to Cartesian, with Va measured from +Z and Ha from +Y toward +X. With Sd 10:
        /// Va 0 gives (0,0,10); Va 90°, Ha 0 gives (0,10,0); Va 90°, Ha 90° gives about (10,0,0).
        /// </summary>
        protected Vector3 GetPointFromAngleSet(double ha, double va, double slopeDistance)
        {
            Vector3 point = new Vector3();
            point.X = (float)(Math.Sin(ha) * Math.Sin(va) * slopeDistance);
            point.Y = (float)(Math.Cos(ha) * Math.Sin(va) * slopeDistance);
            point.Z = (float)(Math.Cos(va) * slopeDistance);

            return point;
        }
        /// <summary>
        /// Clears both geometries, throws when the point count is not a multiple of four, then
        /// assigns the builder's mesh to _model and exposes it through Model.
        /// </summary>
        protected virtual void CreateModel(List<Vector3> points)
        {
            ClearModelGeometry();

            MeshBuilder model = new MeshBuilder(true, false, false);

            if (points.Count % 4 != 0) throw new Exception("Malformed quads");

            MeshGeometry3D newGeometry = model.ToMesh();
            var c = _halfBrush.Color.ToColor4();
            var material = new PhongMaterial 
            { 
                DiffuseColor = c, 
                AmbientColor = (Color4)new SharpDX.Color(0.1f, 0.1f, 0.1f, 1f), 
                SpecularColor = (Color4)new SharpDX.Color(0.0225f, 0.0225f, 0.0225f, 1f), 
                SpecularShininess = 12.8f 
            };

            _model.Geometry = newGeometry;
            Model = _model;
        }
        /// <summary>
        /// Shows the plot list as markers when the frame is invalid or has fewer than
        /// _maxPointCount points; with a complete valid list the markers stay cleared and the
        /// subclass draws a surface. Each marker takes the next index, so indices run 0..n-1 in
        /// list order.
        /// </summary>
        protected override void UpdatePlot()
        {
            ClearModelGeometry();
            if (IsVisible)
            {
                if (PlotList != null && (!IsValidFrame || PlotList.Count() < _maxPointCount))
                {
                    var list = PlotList.ToList();
                    var p = new PointGeometry3D()
                    {
                        Positions = new Vector3Collection(),
                        Indices = new IntCollection()
                    };
                    foreach (var plot in list)
                    {
                        p.Indices.Add(p.Positions.Count);
                        p.Positions.Add(GetPointFromAngleSet(plot));
                    }
                    _points.Geometry = p;
                }
            }
        }
        /// <summary>
        /// Empty because drawing goes through the viewport models.
        /// </summary>
        protected override void InternalUpdateImageContainer() { return; }
        /// <summary>
        /// Mirrors each channel around the midpoint of the largest and smallest channels and keeps
        /// alpha; each result lies between min and max, so it fits in a byte. Example (200,100,50):
        /// sum 250 gives (50,150,200).
        /// </summary>
        private System.Windows.Media.Color CalcComplementaryColor(System.Windows.Media.Color baseColor)
        {
            byte max = new byte[] { baseColor.R, baseColor.G, baseColor.B }.Max();
            byte min = new byte[] { baseColor.R, baseColor.G, baseColor.B }.Min();
            var sum = max + min;
            return System.Windows.Media.Color.FromArgb(baseColor.A, (byte)(sum - baseColor.R), (byte)(sum - baseColor.G), (byte)(sum - baseColor.B));
        }
    }
    /// <summary>
    /// Surface patch with exactly two angle sets as opposite corners; with fewer points the base
    /// shows markers.
    /// </summary>
    public class RectangularPlot : IViewer3DPlot
    {
        public RectangularPlot() : base()
        {
            _maxPointCount = 2;
        }
        protected override void UpdatePlot()
        {
            base.UpdatePlot();
            if (IsVisible && IsValidFrame && PlotList != null && PlotList.Count() == 2)
            {
                var addPointArray = Get2PointFace(PlotList.First(), PlotList.Last());
                // Any meshing error is swallowed; base.UpdatePlot has already cleared the
                // geometry, so the patch is simply absent.
                try
                {
                    CreateRectangularModel(addPointArray);
                }
                catch (Exception) { }
            }
        }
    }
    /// <summary>
    /// Filled spherical polygon from three or more angle sets; it skips base.UpdatePlot, so input
    /// points get no markers, and every generated mesh vertex is added as a small marker instead.
    /// </summary>
    public class PolygonalPlot : IViewer3DPlot
    {
        protected override void UpdatePlot()
        {
            ClearModelGeometry();
            // Hidden, missing or fewer than three points leaves everything cleared.
            if (!IsVisible || PlotList == null) return;
            if (PlotList.Count() < 3) return;

            List<Vector3> worldPoints = new List<Vector3>(PlotList.Count());
            foreach (var item in PlotList)
            {
                worldPoints.Add(GetPointFromAngleSet(item));
            }
            // Triangulation runs on the Cartesian points, and the returned indices are then used
            // as positions in PlotList to fetch the angle sets.
            var polygon = new Polygon3D(worldPoints);
            bool success = GetTriangleIndices(polygon, out IntCollection indeces);
            if (success) CreateModelWithIndices(PlotList, indeces);
        }
        /// <summary>
        /// Replaces each index triple with the finer mesh from GetPointsFromTriangle and appends it
        /// to one geometry, shifting local indices by the vertices already collected: if the first
        /// triangle yields 20 points, the second's local 0 becomes 20.
        /// </summary>
        private void CreateModelWithIndices(IEnumerable<Melvovex.Calc.Avd> plotList, IntCollection indices)
        {
            var worldPoints = new List<Vector3>();
            var meshModelIndices = new IntCollection();
            List<Melvovex.Calc.Avd> currentPlotList = new List<Melvovex.Calc.Avd>(plotList);
            // Only complete triples are read; a trailing partial triple is skipped.
            for (int i = 0; i < indices.Count - 2; i += 3)
            {
                GetPointsFromTriangle(currentPlotList[indices[i]], currentPlotList[indices[i + 1]], currentPlotList[indices[i + 2]],
                    out List<Vector3> triangleWorldPoints, out IntCollection triangleWorldIndices);

                int worldPointCount = worldPoints.Count;
                worldPoints.AddRange(triangleWorldPoints);
                for (int j = 0; j < triangleWorldIndices.Count; j++)
                {
                    meshModelIndices.Add(triangleWorldIndices[j] + worldPointCount);
                }
            }
            var g = new MeshGeometry3D()
            {
                Positions = new Vector3Collection(worldPoints),
                TriangleIndices = meshModelIndices
            };

            // After ClearModelGeometry the marker geometry is null, so a fresh one is made;
            // otherwise markers are appended to the existing one.
            var pg = _points.Geometry as PointGeometry3D;
            if (pg == null)
            {
                pg = new PointGeometry3D() { Positions = new Vector3Collection(), Indices = new IntCollection() };
                _points.Geometry = pg;
            }
            _points.Size = new System.Windows.Size(4, 4);
            foreach (var worldPoint in worldPoints)
                pg.Positions.Add(worldPoint);

            _model.Geometry = g;
            if (!Viewport.Items.Contains(_model)) Viewport.Items.Add(_model);
            Viewport.ReAttach();
            Model = _model;
        }
        /// <summary>
        /// Fills one triangle in angle space: sorts its corners by Ha, walks Ha from t1 to t3 in
        /// one-degree columns, and in each column spans Va between the two boundary edges in
        /// one-degree steps at t1's Sd. Points come back column by column, with indices joining
        /// each column to the one before.
        /// </summary>
        private void GetPointsFromTriangle(Avd t1, Avd t2, Avd t3,
            out List<Vector3> points, out IntCollection indices)
        {
            points = new List<Vector3>();
            indices = new IntCollection();

            var slopeDistance = t1.Sd;
            // Angles above π are shifted down by 2π, so a corner at 350° becomes -10° and sorts
            // before one at 10°.
            double t1Ha = t1.Ha > Math.PI ? t1.Ha - (2 * Math.PI) : t1.Ha;
            double t2Ha = t2.Ha > Math.PI ? t2.Ha - (2 * Math.PI) : t2.Ha;
            double t3Ha = t3.Ha > Math.PI ? t3.Ha - (2 * Math.PI) : t3.Ha;
            double t1Va = t1.Va > Math.PI ? t1.Va - (2 * Math.PI) : t1.Va;
            double t2Va = t2.Va > Math.PI ? t2.Va - (2 * Math.PI) : t2.Va;
            double t3Va = t3.Va > Math.PI ? t3.Va - (2 * Math.PI) : t3.Va;

            //引数のHaをt1<t2の順に並び替え
            SortHaVa(ref t1Ha, ref t1Va, ref t2Ha, ref t2Va);
            // Three compare-swaps sort the corners by Ha, carrying Va: (30°, 10°, 20°) becomes
            // (10°, 30°, 20°), then (10°, 20°, 30°), and the last swap finds them ordered.
            SortHaVa(ref t2Ha, ref t2Va, ref t3Ha, ref t3Va);
            SortHaVa(ref t1Ha, ref t1Va, ref t2Ha, ref t2Va);

            // t1t2Steps marks the column where the lower boundary switches from edge t1-t2 to edge
            // t2-t3.
            int t1t2Steps = (int)Math.Ceiling((t2Ha - t1Ha) / _stepAngleRad);
            int t1t3Steps = (int)Math.Ceiling((t3Ha - t1Ha) / _stepAngleRad);
            int t2t3Steps = (int)Math.Floor((t3Ha - t2Ha) / _stepAngleRad);//t2<t3

            //t1-t3の間のVaを持つの配列を作る
            var heldVa = new List<double>(t2t3Steps + t1t3Steps);
            var heldVaSecond = new List<double>(t1t3Steps);
            // Angle carriers for GetVaFromHa; their Sd of 0 is not read.
            var a1 = new Avd(t1Ha, t1Va, 0);
            var a2 = new Avd(t2Ha, t2Va, 0);
            var a3 = new Avd(t3Ha, t3Va, 0);

            var heldHa = new List<double>();
            // Column i samples Ha = t1Ha + i degrees, clamped at t3Ha. heldVa holds the Va on edge
            // t1-t2, or on t2-t3 past t1t2Steps with Ha counted from t2Ha; heldVaSecond always
            // holds the Va on edge t1-t3 at the t1-based Ha.
            for (int i = 0; i <= t1t3Steps; i++)
            {
                double pointHa1 = (i * _stepAngleRad) + t1Ha;
                if (pointHa1 > t3Ha)
                {
                    pointHa1 = t3Ha;
                }

                if (i > t1t2Steps)
                {
                    double pointHa2 = ((i - t1t2Steps) * _stepAngleRad) + t2Ha;
                    if (pointHa2 > t3Ha) { pointHa2 = t3Ha; }
                    heldVa.Add(GetVaFromHa(a2, a3, pointHa2));
                    heldHa.Add(pointHa2);
                }
                else
                {
                    heldVa.Add(GetVaFromHa(a1, a2, pointHa1));
                    heldHa.Add(pointHa1);
                }

                heldVaSecond.Add(GetVaFromHa(a1, a3, pointHa1));
            }

            var minVa = Math.Min(t1Va, Math.Min(t2Va, t3Va));
            var maxVa = Math.Max(t1Va, Math.Max(t2Va, t3Va));
            int vasteps = (int)Math.Ceiling((maxVa - minVa) / _stepAngleRad);
            var all = new List<List<Vector3>>();
            // Column 0 is the single point t1.
            var m = new List<Vector3>() { GetPointFromAngleSet(t1Ha, t1Va, slopeDistance) };
            all.Add(m);
            // Each later column runs from the lower to the higher edge Va; the 1e-6 margin sends a
            // step landing on or just short of vMax straight to vMax and stops, so no
            // near-duplicate top point appears. Example vMin 10°, vMax 12.5°: points at 10°, 11°,
            // 12°, 12.5°.
            for (int hasteps = 1; hasteps < heldHa.Count; hasteps++)
            {
                var v1 = heldVa[hasteps];
                var v2 = heldVaSecond[hasteps];
                var vMin = Math.Min(v1, v2);
                var vMax = Math.Max(v1, v2);
                int va_steps = (int)Math.Ceiling((vMax - vMin) / _stepAngleRad);
                double va_max = (vMax - 1e-6);
                double ha = heldHa[hasteps];
                bool fex = false;

                m = new List<Vector3>();
                all.Add(m);
                for (int v_steps = 0; v_steps <= va_steps; v_steps++)
                {
                    if (fex) { break; }
                    var newVa = (v_steps * _stepAngleRad) + vMin;
                    if (newVa >= va_max)
                    {
                        newVa = vMax;
                        fex = true;
                    }
                    var point = GetPointFromAngleSet(ha, newVa, slopeDistance);

                    m.Add(point);
                }
            }
            // Index pass: c is the just-added point (points.Count - 1), c + 1 the next one in the
            // same column, S = c - iTrail the column's first point, and S - prevSize the previous
            // column's first.
            int index = 0;
            for (int iVa = 0; iVa < all.Count; iVa++)
            {
                int prevlast = iVa - 1 < 0 ? 0 : iVa - 1;
                int prevSize = all[prevlast].Count;
                int currentSize = all[iVa].Count;
                index = points.Count;

                for (int iTrail = 0; iTrail < all[iVa].Count; iTrail++)
                {
                    points.Add(all[iVa][iTrail]);


                    // Column 0 has no earlier column to join.
                    if (iVa == 0) { continue; }


                    else
                    {
                        // Last point of a column: if the previous column is k points longer, k
                        // triangles fan from it over indices S-k..S. Example prevSize 5,
                        // currentSize 3, S 10: c 12 gives (12,9,10) and (12,8,9).
                        if (iTrail == currentSize - 1)
                        {
                            if (prevSize > currentSize)
                            {
                                for (int extraIndex = (prevSize - currentSize), cInt = 0;
                                         cInt < extraIndex;
                                         cInt++)
                                {
                                    indices.Add(points.Count - 1);
                                    indices.Add(points.Count - 1 - iTrail - cInt - 1);
                                    indices.Add(points.Count - 1 - iTrail - cInt);
                                }
                            }
                            continue;
                        }

                        indices.Add(points.Count - 1);

                        // First point of a column with more points: triangle (c, c+1, first of
                        // previous column); S 10, prevSize 5 gives (10,11,5).
                        if (iTrail == 0 && iTrail != (all[iVa].Count - 1))
                        {
                            indices.Add(points.Count);
                            indices.Add(points.Count - all[iVa - 1].Count - 1);
                            continue;
                        }
                        //点を追加した時のみインデックスを追加する
                        int newPointIsLastPoint = points.Count - 1 - prevSize;
                        int newPointMinusForLastPoint = points.Count - 1 - iTrail;

                        // q = newPointIsLastPoint is the previous column's point at the same
                        // position. When iTrail >= prevSize there is none, so one triangle (c,
                        // c+1, S-1) joins the previous column's last point; otherwise (c, q-1, q)
                        // and (c, q, c+1) form a quad. Example S 10, prevSize 5, iTrail 1:
                        // (11,5,6) and (11,6,12).
                        if (newPointIsLastPoint >= newPointMinusForLastPoint)
                        {
                            indices.Add(points.Count);
                            indices.Add(newPointMinusForLastPoint - 1);

                            continue;
                        }

                        indices.Add(newPointIsLastPoint - 1);
                        indices.Add(newPointIsLastPoint);
                        indices.Add(points.Count - 1);
                        indices.Add(newPointIsLastPoint);
                        indices.Add(points.Count);
                    }

                }

            }
        }
        /// <summary>
        /// Va on the straight line in (Ha, Va) through a1 and a2, taken at newHa. In degrees,
        /// (10,20) and (20,40) at 15 give slope 2, intercept 0, Va 30. Equal Ha makes the slope
        /// infinite or NaN, and the larger Va is returned.
        /// </summary>
        private double GetVaFromHa(Melvovex.Calc.Avd a1, Melvovex.Calc.Avd a2, double newHa)
        {
            var slope = (a2.Va - a1.Va) / (a2.Ha - a1.Ha);
            if (Double.IsInfinity(slope) || Double.IsNaN(slope))
            {
                return a1.Va > a2.Va ? a1.Va : a2.Va;
            }
            double intercept = a1.Va - (slope * a1.Ha);

            return intercept + (slope * newHa);
        }
        /// <summary>
        /// Swaps the two (Ha, Va) pairs so the first has the smaller Ha; equal Ha leaves them in
        /// place.
        /// </summary>
        private void SortHaVa(ref double t1Ha, ref double t1Va, ref double t2Ha, ref double t2Va)
        {
            if (t1Ha > t2Ha)
            {
                double tempHa = t1Ha;
                double tempVa = t1Va;
                t1Ha = t2Ha;
                t1Va = t2Va;
                t2Ha = tempHa;
                t2Va = tempVa;
            }
        }
        /// <summary>
        /// Triangulates the given points directly as one polygon without angle-space subdivision
        /// and skips the base quad check; on failure or any exception _model keeps its current
        /// geometry.
        /// </summary>
        protected override void CreateModel(List<Vector3> points)
        {
            try
            {
                var polygon = new Polygon3D(points);
                if (GetTriangleIndices(polygon, out IntCollection indices))
                {
                    var g = new MeshGeometry3D()
                    {
                        Positions = new Vector3Collection(points),
                        TriangleIndices = indices
                    };

                    _model.Geometry = g;
                }

            }
            catch (Exception) { }
        }
        /// <summary>
        /// Projects the polygon onto a plane with Flatten, then ear-clips it; returns false with
        /// null indices when the triangulator returns null or anything throws.
        /// </summary>
        private bool GetTriangleIndices(Polygon3D p3, out IntCollection indices)
        {
            indices = null;
            try
            {
                var newPolygon = p3.Flatten();
                List<int> triangleIndices = HelixToolkit.Wpf.CuttingEarsTriangulator.Triangulate(newPolygon.Points);
                if (triangleIndices == null) return false;
                indices = new IntCollection(triangleIndices);
                return true;
            }
            catch (Exception) { return false; }
        }
    }
    /// <summary>
    /// Band or patch between two angle sets; with fewer points the base shows markers.
    /// </summary>
    public class RingPlot : IViewer3DPlot
    {
        public RingPlot() : base()
        {
            _maxPointCount = 2;
        }
        protected override void UpdatePlot()
        {
            base.UpdatePlot();
            if (IsVisible && IsValidFrame && PlotList != null && PlotList.Count() == 2)
            {
                Melvovex.Calc.Avd firstAngle = PlotList.First();
                Melvovex.Calc.Avd lastAngle = PlotList.Last();
                Melvovex.Calc.Avd startPoint;
                Melvovex.Calc.Avd endPoint;
                // Equal Ha means a closed ring, so the sweep is forced to 0..2π between the two
                // Va; both Ha 45° with Va 60° and 80° give a full band from Va 60° to 80°.
                if (firstAngle.Ha == lastAngle.Ha)
                {
                    startPoint = new Melvovex.Calc.Avd(0, firstAngle.Va, firstAngle.Sd);
                    endPoint = new Melvovex.Calc.Avd(2 * Math.PI, lastAngle.Va, lastAngle.Sd);
                }
                else
                {
                    // Different Ha gives the same corner patch as RectangularPlot.
                    startPoint = new Melvovex.Calc.Avd(firstAngle.Ha, firstAngle.Va, firstAngle.Sd);
                    endPoint = new Melvovex.Calc.Avd(lastAngle.Ha, lastAngle.Va, lastAngle.Sd);
                }

                var addPointArray = Get2PointFace(startPoint, endPoint);

                try
                {
                    CreateRectangularModel(addPointArray);
                }
                catch (Exception e) { }
            }
        }
    }
    /// <summary>
    /// Full-turn sphere segment built from one or two angle sets.
    /// </summary>
    public class DomePlot : IViewer3DPlot
    {
        public DomePlot() : base()
        {
            _maxPointCount = 1;
        }
        protected override void UpdatePlot()
        {
            base.UpdatePlot();
            if (IsVisible && IsValidFrame && PlotList != null && PlotList.Count() == 1)
            {
                var firstAngle = PlotList.First();
                // The local named ha holds the end Va: 0, or 2π when the point's Va is past π.
                // Both put Z at +Sd, so the surface is a cap from the point's Va to the +Z pole,
                // all the way round.
                var ha = (firstAngle.Va > Math.PI) ? 2 * Math.PI : 0;
                var startPoint = new Melvovex.Calc.Avd(0, firstAngle.Va, firstAngle.Sd);
                var endPoint = new Melvovex.Calc.Avd(2 * Math.PI, ha, firstAngle.Sd);

                var addPointArray = Get2PointFace(startPoint, endPoint);

                try
                {
                    CreateRectangularModel(addPointArray);
                }
                catch (Exception e) { }
            }
            else if (IsVisible && PlotList != null && PlotList.Count() == 2)
            {
                var firstAngle = PlotList.First();
                Avd lastAngle = PlotList.Last();
                var startPoint = new Melvovex.Calc.Avd(0, firstAngle.Va, firstAngle.Sd);
                var endPoint = new Melvovex.Calc.Avd(2 * Math.PI, lastAngle.Va, firstAngle.Sd);

                var addPointArray = Get2PointFace(startPoint, endPoint);

                try
                {
                    CreateRectangularModel(addPointArray);
                }
                catch (Exception e) { }
            }
        }
    }
}
