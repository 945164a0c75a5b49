/*
 * Keeps a 3D viewport's overlay items for surveyed points in step with calls made on it: point
 * markers with labels, lines between two coordinates, one direction line and one floor plate. Each
 * wrapper model sits in one list and is found by its Name, so the point and line adds skip a name
 * already present and removals look it up the same way. Every wrapper carries the scan transform
 * given to the handler. Distance and area selection lines live apart in a static list and are
 * cleared only by their own methods.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProjectSally.DatabaseExtensions;
using HelixToolkit.Wpf.SharpDX;
using System.Windows;
using System.Windows.Media.Media3D;
using Melvovex.TotalStation.Calc;

namespace ProjectSally.HelixCustomObjects
{
    /// <summary>
    /// Wrappers held in _models are detached from the viewport and disposed before they are dropped
    /// from the list.
    /// </summary>
    public class ScanItemModelHandler
    {
        /// <summary>
        /// Every model added by the Add methods except the select-point lines; Name is the lookup
        /// key, matched by a linear search.
        /// </summary>
        private readonly List<IItemModel> _models = new List<IItemModel>();
        private Viewport3DX _viewport = null;
        /// <summary>
        /// Handed to every wrapper: point wrappers transform their positions themselves, while line
        /// and grid wrappers set it as the model Transform.
        /// </summary>
        private Matrix3D _scanTransform;
        /// <summary>
        /// Static, so all point markers share these streams; each new handler overwrites them with
        /// newly opened resource streams, and a point model uses whatever they hold when it is
        /// created.
        /// </summary>
        private static Stream _ringBitmap = null;
        private static Stream _rectBitmap = null;
        private static Stream _triangleBitmap = null;
        private static Stream _ringScanBitmap = null;
        /// <summary>
        /// Loads the four marker images from the application's resources into the shared static
        /// streams.
        /// </summary>
        public ScanItemModelHandler(Viewport3DX vp, Matrix3D scanTransform)
        {
            this._viewport = vp;
            this._scanTransform = scanTransform;
            _ringBitmap = Application.GetResourceStream(new Uri("Resources/ring.png", UriKind.Relative)).Stream;
            _rectBitmap = Application.GetResourceStream(new Uri("Resources/rect.png", UriKind.Relative)).Stream;
            _triangleBitmap = Application.GetResourceStream(new Uri("Resources/triangle.png", UriKind.Relative)).Stream;
            _ringScanBitmap = Application.GetResourceStream(new Uri("Resources/ring_Scan.png", UriKind.Relative)).Stream;
        }
        /// <summary>
        /// Adds each item and then calls ReAttach once, so the viewport refreshes after the whole
        /// batch rather than after each point.
        /// </summary>
        public void AddPointItemModels(IEnumerable<DbCoordinateExt> items, PointImageType type, bool textShow)
        {
            foreach (var i in items)
                AddPointItemModel(i, type, textShow);
            this._viewport.ReAttach();
        }
        /// <summary>
        /// Skips null, zero-numbered and invalid items, and leaves ReAttach to the caller, as
        /// AddPointItemModels does after its loop.
        /// </summary>
        public void AddPointItemModel(DbCoordinateExt item, PointImageType type, bool textShow)
        {
            if (item == null || item.No == 0 || !item.IsValid)
                return;
            // The item's Y becomes the model X and its X the model Y; Z stays 0 unless the item
            // holds a valid 3D value.
            var position = new Point3D(item.Y, item.X, 0);
            if (item.IsValid3D)
                position.Z = item.Z;
            // Label and lookup key: No 12 with Name "A" gives "12:A", and an empty Name gives
            // "12". The second of two items with the same key is skipped.
            var name = string.IsNullOrEmpty(item.Name)
                ? string.Format("{0}", item.No)
                : string.Format("{0}:{1}", item.No, item.Name);

            if (this._models.FirstOrDefault(x => x.Name == name) != null)
                return;

            var model = new PointItemModel(position, name, type, textShow, this._scanTransform);
            model.AddToViewPort(this._viewport);
            this._models.Add(model);
        }
        /// <summary>
        /// Builds each key the same way AddPointItemModel does, but does not check IsValid, so an
        /// invalid item can still match by key. ReAttach runs once, and only when something was
        /// removed.
        /// </summary>
        public void RemovePointItemModels(IEnumerable<DbCoordinateExt> items)
        {
            var modified = false;
            foreach (var i in items)
            {
                if (i == null || i.No == 0)
                    continue;
                var name = string.IsNullOrEmpty(i.Name)
                    ? string.Format("{0}", i.No)
                    : string.Format("{0}:{1}", i.No, i.Name);

                // The as-cast yields null when the key belongs to a non-point model, so such a
                // model is left in place.
                var point = this._models.FirstOrDefault(x => x.Name == name) as PointItemModel;
                if (point != null)
                {
                    point.RemoveFromViewPort(this._viewport);
                    point.Dispose();
                    this._models.Remove(point);
                    modified = true;
                }
            }
            if (modified)
                this._viewport.ReAttach();
        }
        /// <summary>
        /// Draws a thin line between two valid coordinates. Its name joins the key and both
        /// numbers: key "R" with No 3 and 5 gives "R3to5", which GetColor turns ForestGreen. A
        /// repeat of the same name is ignored, and no ReAttach is called here.
        /// </summary>
        public void AddLineItemModel(string key, DbCoordinateExt item1, DbCoordinateExt item2)
        {
            if (item1 == null || item1.No == 0 || !item1.IsValid || item2 == null || item2.No == 0 || !item2.IsValid)
                return;
            var position1 = new Point3D(item1.Y, item1.X, 0);
            if (item1.IsValid3D)
                position1.Z = item1.Z;
            // A 2D second point takes the first point's height, so a line from a 3D point to a 2D
            // one stays level; when both are 2D, both ends sit at 0.
            var position2 = new Point3D(item2.Y, item2.X, position1.Z);
            if (item2.IsValid3D)
                position2.Z = item2.Z;
            string name = string.Format("{0}{1}to{2}", key, item1.No, item2.No);
            if (this._models.FirstOrDefault(x => x.Name == name) != null)
                return;

            var model = new LineItemModel(position1, position2, name, this._scanTransform);
            model.AddToViewPort(this._viewport);
            this._models.Add(model);

        }
        /// <summary>
        /// Builds the lookup name from the two numbers alone ("3to5" for No 3 and 5), so it matches
        /// only lines added with an empty key; item1.No and item2.No are read without a null check.
        /// </summary>
        public void RemoveLineItemModel(DbCoordinateExt item1, DbCoordinateExt item2)
        {
            var name = string.Format("{0}to{1}", item1.No, item2.No);
            var line = this._models.FirstOrDefault(x => x.Name == name) as LineItemModel;
            if (line != null)
            {
                line.RemoveFromViewPort(this._viewport);
                line.Dispose();
                this._models.Remove(line);
                this._viewport.ReAttach();
            }
        }
        
        /// <summary>
        /// This method keeps at most one line named DirectionAngleLine. It runs from item1 to a
        /// point computed by BasicCalc.CalcCoordinate from item1 and an Avd built from ha, va and
        /// 1000, with Y and X swapped as for points.
        /// </summary>
        public void AddDirectionAngleItemModel(Melvovex.Calc.Xyz item1, double ha, double va)
        {
            var name = "DirectionAngleLine";

            Melvovex.Calc.Xyz item2 = BasicCalc.CalcCoordinate(item1, new Melvovex.Calc.Avd(ha, va, 1000));

            var position1 = new Point3D(item1.Y, item1.X, item1.Z);
            var position2 = new Point3D(item2.Y, item2.X, item2.Z);

            // If the line exists, only its geometry is replaced and the method returns without
            // ReAttach; the model stays in both the list and the viewport.
            var line = this._models.FirstOrDefault(x => x.Name == name) as LineItemModel;
            if (line != null)
            {
                line.Reset(position1, position2);
                return;
            }

            var model = new LineItemModel(position1, position2, name, this._scanTransform);
            model.AddToViewPort(this._viewport);
            this._models.Add(model);
            this._viewport.ReAttach();
        }
        
        /// <summary>
        /// Detaches, disposes and drops the direction line if it is present, and refreshes the
        /// viewport only in that case.
        /// </summary>
        public void RemoveDirectionAngleItemModel()
        {
            var name = "DirectionAngleLine";
            var line = this._models.FirstOrDefault(x => x.Name == name) as LineItemModel;
            if (line != null)
            {
                line.RemoveFromViewPort(this._viewport);
                line.Dispose();
                this._models.Remove(line);
                this._viewport.ReAttach();
            }
        }
        
        /// <summary>
        /// Removing first keeps a single grid, since every GridItemModel has the fixed name
        /// GridPlane.
        /// </summary>
        public void AddGridItemModel(Point3D center, double size)
        {
            this.RemoveGridItemModel();
            var model = new GridItemModel(center, size, this._scanTransform);
            model.AddToViewPort(this._viewport);
            this._models.Add(model);
            this._viewport.ReAttach();
        }
        public void RemoveGridItemModel()
        {
            var name = "GridPlane";
            var grid = this._models.FirstOrDefault(x => x.Name == name) as GridItemModel;
            if (grid != null)
            {
                grid.RemoveFromViewPort(this._viewport);
                grid.Dispose();
                this._models.Remove(grid);
                this._viewport.ReAttach();
            }
        }

        /// <summary>
        /// Clears every model in _models, but the static select-point lines in _lineItemModel are
        /// left in the viewport.
        /// </summary>
        public void RemoveAll()
        {
            foreach (var item in this._models)
            {
                item.RemoveFromViewPort(this._viewport);
                item.Dispose();
            }
            this._models.Clear();
            this._viewport.ReAttach();
        }
        


        /// <summary>
        /// A marker image and a text label, both screen-fixed billboards that ignore hit tests.
        /// Positions are transformed before they are stored, so the billboards need no model
        /// Transform.
        /// </summary>
        public class PointItemModel : IItemModel, IDisposable
        {
            private BillboardTextModel3D _text = null;
            private BillboardTextModel3D _sphere = null;
            private Matrix3D _transform;
            public string Name { get; private set; }
            public int Id = -1;

            public PointItemModel(Point3D point, string name, PointImageType type, bool textShow, Matrix3D transform = default(Matrix3D))
            {
                this.Name = name;
                this._transform = transform;

                this.CreateBillboard(point, textShow);
                this.CreateSphere(point, type);
            }

            /// <summary>
            /// Nulls each part after disposing it, so a second Dispose and any later add or remove
            /// call skip those parts.
            /// </summary>
            public void Dispose()
            {
                if (this._sphere != null)
                {
                    this._sphere.Dispose();
                    this._sphere = null;
                }
                if (this._text != null)
                {
                    this._text.Dispose();
                    this._text = null;
                }
            }
            public void AddToViewPort(Viewport3DX viewport)
            {
                if (this._sphere != null)
                    viewport.Items.Add(this._sphere);
                if (this._text != null)
                    viewport.Items.Add(this._text);
            }
            /// <summary>
            /// Each billboard is detached before it is taken out of viewport.Items.
            /// </summary>
            public void RemoveFromViewPort(Viewport3DX viewport)
            {
                if (this._sphere != null)
                {
                    this._sphere.Detach();
                    viewport.Items.Remove(this._sphere);
                }
                if (this._text != null)
                {
                    this._text.Detach();
                    viewport.Items.Remove(this._text);
                }
            }
            /// <summary>
            /// Moves both billboards to the transformed new position by editing their existing
            /// geometry objects.
            /// </summary>
            public void Reset(Point3D newPosition)
            {
                if (this._text != null)
                {
                    var item = this._text.Geometry as BillboardSingleText3D;
                    if (item != null)
                        item.TextInfo.Origin = this._transform.Transform(newPosition).ToVector3();
                }
                if (this._sphere != null)
                {
                    var item = this._sphere.Geometry as BillboardSingleImage3D;
                    if (item != null)
                        item.Center = this._transform.Transform(newPosition).ToVector3();
                }
            }

            /// <summary>
            /// The label is lifted 0.2 in Y after the transform. With textShow false it is still
            /// created, as a single space on a fully transparent background, so Reset and removal
            /// handle both cases the same way.
            /// </summary>
            private void CreateBillboard(Point3D point, bool textShow)
            {
                var position = this._transform.Transform(point).ToVector3();
                position.Y += 0.2f;
                this._text = new BillboardTextModel3D()
                {
                    Geometry = new BillboardSingleText3D()
                    {
                        TextInfo = new TextInfo()
                        {
                            Text = textShow ? string.Format(" {0} ", this.Name) : " ",
                            Origin = position
                        },
                        FontColor = new SharpDX.Color4(0, 0, 0, 1),
                        BackgroundColor = new SharpDX.Color4(1, 1, 1, textShow ? 0.6f : 0),
                        FontSize = 14,
                        FontWeight = FontWeights.Bold,
                    },
                    FixedSize = true,
                    IsHitTestVisible = false
                };
            }
            /// <summary>
            /// Ring and Scan markers are 18 by 18, and Rect and Triangle 20 by 20. Any other type
            /// leaves _sphere null, and the add, remove, reset and dispose methods then skip the
            /// marker.
            /// </summary>
            private void CreateSphere(Point3D point, PointImageType type)
            {
                if (type == PointImageType.Ring)
                {
                    _sphere = new BillboardTextModel3D()
                    {
                        Geometry = new BillboardSingleImage3D(ScanItemModelHandler._ringBitmap, 18, 18)
                        {
                            Center = this._transform.Transform(point).ToVector3(),
                            MaskColor = SharpDX.Color4.White,
                        },
                        FixedSize = true,
                        IsHitTestVisible = false
                    };
                }
                else if (type == PointImageType.Rect)
                {
                    _sphere = new BillboardTextModel3D()
                    {
                        Geometry = new BillboardSingleImage3D(ScanItemModelHandler._rectBitmap, 20, 20)
                        {
                            Center = this._transform.Transform(point).ToVector3(),
                            MaskColor = SharpDX.Color4.White,
                        },
                        FixedSize = true,
                        IsHitTestVisible = false
                    };
                }
                else if (type == PointImageType.Triangle)
                {
                    _sphere = new BillboardTextModel3D()
                    {
                        Geometry = new BillboardSingleImage3D(ScanItemModelHandler._triangleBitmap, 20, 20)
                        {
                            Center = this._transform.Transform(point).ToVector3(),
                            MaskColor = SharpDX.Color4.White,
                        },
                        FixedSize = true,
                        IsHitTestVisible = false
                    };
                }
                else if (type == PointImageType.Scan)
                {
                    _sphere = new BillboardTextModel3D()
                    {
                        Geometry = new BillboardSingleImage3D(ScanItemModelHandler._ringScanBitmap, 18, 18)
                        {
                            Center = this._transform.Transform(point).ToVector3(),
                            MaskColor = SharpDX.Color4.White,
                        },
                        FixedSize = true,
                        IsHitTestVisible = false
                    };
                }
            }
        }

        /// <summary>
        /// A translucent floor plate whose Name is fixed as GridPlane.
        /// </summary>
        private class GridItemModel : IItemModel, IDisposable
        {
            private MeshGeometryModel3D _grid = null;
            private Matrix3D _transform;
            public string Name
            {
                get { return "GridPlane"; }
            }

            public GridItemModel(Point3D center, double size, Matrix3D transform = default(Matrix3D))
            {
                this._transform = transform;

                this.CreateGrid(center, size);
            }

            public void Dispose()
            {
                if (this._grid != null)
                {
                    this._grid.Dispose();
                    this._grid = null;
                }
            }
            public void AddToViewPort(Viewport3DX viewport)
            {
                if (this._grid != null)
                    viewport.Items.Add(this._grid);
            }
            public void RemoveFromViewPort(Viewport3DX viewport)
            {
                if (this._grid != null)
                {
                    this._grid.Detach();
                    viewport.Items.Remove(this._grid);
                }
            }

            /// <summary>
            /// Uses only center.X and center.Z: the box sits at (X, -Z, 0) before the scan
            /// transform, with width and depth of size + 50. For example, size 100 gives a 150 by
            /// 150 plate, 0.1 thick, with only its negative-Z face built.
            /// </summary>
            private void CreateGrid(Point3D center, double size)
            {
                var X = (float)center.X;
                var Z = (float)center.Z;
                var size2 = (float)size + 50;

                var builder = new MeshBuilder(false, false, false);
                builder.AddBox(new SharpDX.Vector3(X, -Z, 0), size2, size2, 0.1, BoxFaces.NegativeZ); // XY 方向の床板
                // Every colour channel uses alpha 0.5. Culling is off so the plate renders from
                // both sides, and DepthBias 1000 offsets its depth.
                this._grid = new MeshGeometryModel3D()
                {
                    Geometry = builder.ToMesh(),
                    Transform = new MatrixTransform3D(this._transform),
                    IsHitTestVisible = false,
                    Material = new PhongMaterial()
                    {
                        AmbientColor = new SharpDX.Color4(new SharpDX.Color3(0.3490196f), 0.5f),
                        DiffuseColor = new SharpDX.Color4(new SharpDX.Color3(0.8431373f), 0.5f),
                        EmissiveColor = new SharpDX.Color4(new SharpDX.Color3(0), 0.5f),
                        ReflectiveColor = new SharpDX.Color4(new SharpDX.Color3(0.1f), 0.5f),
                        SpecularColor = new SharpDX.Color4(new SharpDX.Color3(0.1607843f), 0.5f),
                        SpecularShininess = 12.8f
                    },
                    CullMode = SharpDX.Direct3D11.CullMode.None,
                    FillMode = SharpDX.Direct3D11.FillMode.Solid,
                    DepthBias = 1000,
                };

            }
        }

        /// <summary>
        /// Wraps one line geometry. The three-argument constructor draws a 1-thick line coloured
        /// from its name, and the one with lineText draws a 3-thick line in colour (0, 105, 243).
        /// </summary>
        private class LineItemModel : IItemModel, IDisposable
        {
            private LineGeometryModel3D _line = null;
            private Matrix3D _transform;
            public string Name { get; private set; }
            public string LineText { get; set; }
            public int Id = -1;

            public LineItemModel(Point3D point1, Point3D point2, string name, Matrix3D transform = default(Matrix3D))
            {
                this.Name = name;
                this._transform = transform;

                this.CreateLine(point1, point2);
            }

            public LineItemModel(Point3D point1, Point3D point2, string name, string lineText, Matrix3D transform = default(Matrix3D))
            {
                this.Name = name;
                this.LineText = lineText;
                this._transform = transform;
                
                this.CreateDistanceLine(point1, point2);
            }
            public void Dispose()
            {
                if (this._line != null)
                {
                    this._line.Dispose();
                    this._line = null;
                }
            }
            public void AddToViewPort(Viewport3DX viewport)
            {
                if (this._line != null)
                    viewport.Items.Add(this._line);
            }
            /// <summary>
            /// Returns what viewport.Items.Add returns, or -2 when there is no line;
            /// AddSelectPointLineItem stores the result in Id.
            /// </summary>
            public int AddLineToViewPort(Viewport3DX viewport)
            {
                if (this._line != null)
                    return viewport.Items.Add(this._line);
                return -2;
            }
            public void RemoveFromViewPort(Viewport3DX viewport)
            {
                if (this._line != null)
                {
                    this._line.Detach();
                    viewport.Items.Remove(this._line);
                }
            }
            /// <summary>
            /// Replaces only the geometry, keeping the model's Transform, colour and thickness;
            /// _line is used without a null check, so Reset after Dispose throws.
            /// </summary>
            public void Reset(Point3D point1, Point3D point2)
            {
                LineBuilder builder = new LineBuilder();
                builder.AddLine(point1.ToVector3(), point2.ToVector3());
                this._line.Geometry = builder.ToLineGeometry3D();
            }
            private void CreateLine(Point3D point1, Point3D point2)
            {
                LineBuilder builder = new LineBuilder();
                builder.AddLine(point1.ToVector3(), point2.ToVector3());
                this._line = new LineGeometryModel3D()
                {
                    Geometry = builder.ToLineGeometry3D(),
                    IsHitTestVisible = false,
                    Transform = new MatrixTransform3D(this._transform),
                    Thickness = 1,
                    Smoothness = 1
                };
                this._line.Color = GetColor(this.Name);
            }
            private void CreateDistanceLine(Point3D point1, Point3D point2)
            {
                LineBuilder builder = new LineBuilder();
                builder.AddLine(point1.ToVector3(), point2.ToVector3());
                this._line = new LineGeometryModel3D()
                {
                    Geometry = builder.ToLineGeometry3D(),
                    IsHitTestVisible = false,
                    Color = new SharpDX.Color(0, 105, 243),
                    Transform = new MatrixTransform3D(this._transform),
                    Thickness = 3,
                    Smoothness = 3
                };
            }

            /// <summary>
            /// The prefix checks come first, so "R3to5" is ForestGreen and "K1to2" DodgerBlue;
            /// DirectionAngleLine is Tomato and any other name BlueViolet.
            /// </summary>
            private SharpDX.Color GetColor(string name)
            {
                if (name.StartsWith("R"))
                    return SharpDX.Color.ForestGreen;
                else if (name.StartsWith("K"))
                    return SharpDX.Color.DodgerBlue;
                else if (name == "DirectionAngleLine")
                    return SharpDX.Color.Tomato;
                else
                    return SharpDX.Color.BlueViolet;
            }
        }

        /// <summary>
        /// Works on the static _lineItemModel list, outside _models. With distance set, an empty
        /// list gets a SelectPointLine at slot 0, and otherwise slot 0 is moved. Its text holds the
        /// horizontal and vertical gaps rounded to 3 places: (0,0,0) to (3,4,2) gives 5 and 2.
        /// Without distance, id picks the slot: an id equal to the count appends an area line, and
        /// a smaller id moves that line.
        /// </summary>
        public void AddSelectPointLineItem(Point3D point1, Point3D point2, bool distance, int id)
        {
            var center = new Point3D((point1.X+point2.X)/2, (point1.Y+point2.Y)/2, (point1.Z+point2.Z)/2);
            if (distance)
            {
                double xDis = Math.Abs(point1.X - point2.X);
                double yDis = Math.Abs(point1.Y - point2.Y);
                double plDis = Math.Round(Math.Sqrt(xDis*xDis + yDis*yDis), 3);
                double zDis = Math.Round(Math.Abs(point1.Z - point2.Z), 3);
                string s = String.Format("水平距離 : {0}\\r\\n  鉛直距離 : {1}", plDis, zDis);
                if (_lineItemModel.Count == 0)
                {
                    _lineItemModel.Add(new LineItemModel(point1, point2, "SelectPointLine",s, this._scanTransform));
                    _lineItemModel[0].Id = _lineItemModel[0].AddLineToViewPort(this._viewport);
                }
                else
                {
                    _lineItemModel[0].Reset(point1, point2);
                }
            }
            else
            {
                if (_lineItemModel.Count == id )
                {
                    _lineItemModel.Add(new LineItemModel(point1, point2, "", "面積", this._scanTransform));
                    _lineItemModel[_lineItemModel.Count - 1].AddLineToViewPort(this._viewport);
                }
                else
                {
                    _lineItemModel[id].Reset(point1, point2);
                }
            }
            this._viewport.ReAttach();

        }

        /// <summary>
        /// Removes every select-point line from the viewport without disposing it or calling
        /// ReAttach, then empties the list.
        /// </summary>
        public void RemoveLine()
        {
            if (_lineItemModel.Count != 0)
            {
                foreach (var item in _lineItemModel)
                {
                    item.RemoveFromViewPort(this._viewport);
                }
                _lineItemModel.Clear();
            }
        }

        /// <summary>
        /// Removes only the last select-point line in the list, which is the one most recently
        /// appended.
        /// </summary>
        public void RemovePreviewLine()
        {
            if (_lineItemModel.Count != 0)
            {
                _lineItemModel[_lineItemModel.Count-1].RemoveFromViewPort(this._viewport);
                _lineItemModel.RemoveAt(_lineItemModel.Count-1);
            }
        }

        /// <summary>
        /// The contract every entry of _models meets: the handler looks models up by Name, and
        /// adds, removes and disposes them through it.
        /// </summary>
        private interface IItemModel : IDisposable
        {
            string Name { get; }
            void AddToViewPort(Viewport3DX viewport);
            void RemoveFromViewPort(Viewport3DX viewport);
        }

        /// <summary>
        /// Static, so select-point lines are shared by every handler instance and are not touched
        /// by RemoveAll.
        /// </summary>
        private static List<LineItemModel> _lineItemModel = new List<LineItemModel>();
        private static List<PointItemModel> _pointItemList = new List<PointItemModel>();
    }
}
