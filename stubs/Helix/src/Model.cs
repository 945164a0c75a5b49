// Stand-in for HelixToolkit.Wpf.SharpDX: the scene elements GUIDER_3D builds. They hold their data
// as WPF dependency properties so bindings work; nothing is sent to a Direct3D device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media.Media3D;
using SharpDX;
using SharpDX.Direct3D11;

namespace HelixToolkit.Wpf.SharpDX
{
    /// <summary>Base of everything placed in a viewport.</summary>
    public abstract class Element3D : FrameworkElement, IDisposable
    {
        public static readonly DependencyProperty TransformProperty = DependencyProperty.Register(
            nameof(Transform), typeof(Transform3D), typeof(Element3D), new PropertyMetadata(Transform3D.Identity));

        public Transform3D Transform
        {
            get { return (Transform3D)GetValue(TransformProperty); }
            set { SetValue(TransformProperty, value); }
        }

        /// <summary>True between Attach and Detach.</summary>
        public bool IsAttached { get; private set; }

        public void Attach(IRenderHost host)
        {
            IsAttached = OnAttach(host);
        }

        public void Detach()
        {
            if (IsAttached)
                OnDetach();
            IsAttached = false;
        }

        protected virtual bool OnAttach(IRenderHost host)
        {
            return true;
        }

        protected virtual void OnDetach()
        {
        }

        public virtual void Dispose()
        {
            Detach();
        }
    }

    public abstract class Model3D : Element3D
    {
    }

    public abstract class GeometryModel3D : Model3D
    {
        public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register(
            nameof(Geometry), typeof(Geometry3D), typeof(GeometryModel3D), new PropertyMetadata(null));

        public Geometry3D Geometry
        {
            get { return (Geometry3D)GetValue(GeometryProperty); }
            set { SetValue(GeometryProperty, value); }
        }

        public int DepthBias { get; set; }
        public CullMode CullMode { get; set; } = CullMode.Back;
        public FillMode FillMode { get; set; } = FillMode.Solid;
        public bool IsThrowingShadow { get; set; }
        public bool IsScissorEnabled { get; set; } = true;
        public Matrix ModelMatrix { get; set; } = Matrix.Identity;
        protected Matrix modelMatrix => ModelMatrix;
        public BoundingBox Bounds { get; set; }
        public bool ReuseVertexArrayBuffer { get; set; } = true;

        // What a device-bound model renders with; without a device they stay empty.
        protected Geometry3D geometryInternal => Geometry;
        protected Device Device { get; set; }
        protected Effect effect = new Effect();
        protected EffectTechnique effectTechnique = new EffectTechnique();
        protected InputLayout vertexLayout;
        protected EffectTransformVariables EffectTransforms = new EffectTransformVariables();
        protected RasterizerState RasterState { get; set; }

        public virtual IBufferProxy VertexBuffer => null;
        public virtual IBufferProxy IndexBuffer => null;

        protected virtual RenderTechnique SetRenderTechnique(IRenderHost host) => null;
        protected virtual bool CheckGeometry() => Geometry != null;
        protected virtual RasterizerState CreateRasterState() => null;
        protected virtual void OnCreateGeometryBuffers() { }
        protected virtual void OnRender(RenderContext renderContext) { }
        protected virtual bool OnHitTest(IRenderMatrices context, Ray rayWS, ref List<HitTestResult> hits) => false;

        protected void OnRasterStateChanged()
        {
            RasterState = CreateRasterState();
        }

        /// <summary>Asks the host for a new frame (none is drawn here).</summary>
        public void InvalidateRender()
        {
        }
    }

    public abstract class MaterialGeometryModel3D : GeometryModel3D
    {
        public static readonly DependencyProperty MaterialProperty = DependencyProperty.Register(
            nameof(Material), typeof(Material), typeof(MaterialGeometryModel3D), new PropertyMetadata(null));

        public Material Material
        {
            get { return (Material)GetValue(MaterialProperty); }
            set { SetValue(MaterialProperty, value); }
        }
    }

    public class MeshGeometryModel3D : MaterialGeometryModel3D
    {
    }

    /// <summary>Text or image shown facing the camera.</summary>
    public class BillboardTextModel3D : MaterialGeometryModel3D
    {
        /// <summary>Keeps its size on screen whatever the distance.</summary>
        public bool FixedSize { get; set; } = true;
    }

    public class LineGeometryModel3D : GeometryModel3D
    {
        public Color Color { get; set; } = Color.Black;
        public double Thickness { get; set; } = 1;
        public double Smoothness { get; set; }
    }

    public class PointGeometryModel3D : GeometryModel3D
    {
        public Color Color { get; set; } = Color.Black;
        public Size Size { get; set; } = new Size(1, 1);
    }

    public abstract class Light3D : Element3D
    {
        public static readonly DependencyProperty DirectionProperty = DependencyProperty.Register(
            nameof(Direction), typeof(Vector3), typeof(Light3D), new PropertyMetadata(new Vector3(0, 0, -1)));

        public Vector3 Direction
        {
            get { return (Vector3)GetValue(DirectionProperty); }
            set { SetValue(DirectionProperty, value); }
        }

        public Color4 Color { get; set; } = new Color4(0.2f, 0.2f, 0.2f, 1f);
    }

    public class AmbientLight3D : Light3D
    {
    }

    public class DirectionalLight3D : Light3D
    {
    }

    public abstract class Material
    {
    }

    public class PhongMaterial : Material
    {
        public Color4 AmbientColor { get; set; }
        public Color4 DiffuseColor { get; set; }
        public Color4 EmissiveColor { get; set; }
        public Color4 ReflectiveColor { get; set; }
        public Color4 SpecularColor { get; set; }
        public float SpecularShininess { get; set; }
    }

    public class Vector3Collection : List<Vector3>
    {
        public Vector3Collection() { }
        public Vector3Collection(IEnumerable<Vector3> items) : base(items) { }
    }

    public class Vector2Collection : List<Vector2>
    {
        public Vector2Collection() { }
        public Vector2Collection(IEnumerable<Vector2> items) : base(items) { }
    }

    public class IntCollection : List<int>
    {
        public IntCollection() { }
        public IntCollection(IEnumerable<int> items) : base(items) { }
    }

    public abstract class Geometry3D
    {
        public Vector3Collection Positions { get; set; }
        public IntCollection Indices { get; set; }
    }

    public class MeshGeometry3D : Geometry3D
    {
        /// <summary>Three indices per triangle; the same list as Indices.</summary>
        public IntCollection TriangleIndices
        {
            get { return Indices; }
            set { Indices = value; }
        }

        public Vector3Collection Normals { get; set; }
        public Vector2Collection TextureCoordinates { get; set; }
    }

    public class LineGeometry3D : Geometry3D
    {
    }

    public class PointGeometry3D : Geometry3D
    {
    }

    public class TextInfo
    {
        public string Text { get; set; }
        public Vector3 Origin { get; set; }
    }

    public class BillboardSingleText3D : Geometry3D
    {
        public TextInfo TextInfo { get; set; }
        public Color4 FontColor { get; set; }
        public Color4 BackgroundColor { get; set; }
        public float FontSize { get; set; } = 12;
        public FontWeight FontWeight { get; set; } = FontWeights.Normal;
    }

    public class BillboardSingleImage3D : Geometry3D
    {
        public BillboardSingleImage3D(Stream image, float width, float height)
        {
            Image = image;
            Width = width;
            Height = height;
        }

        public Stream Image { get; private set; }
        public float Width { get; private set; }
        public float Height { get; private set; }
        public Vector3 Center { get; set; }
        public Color4 MaskColor { get; set; }
    }

    /// <summary>Connection to the device a model renders on.</summary>
    public interface IRenderHost
    {
        IRenderTechniquesManager RenderTechniquesManager { get; }
    }
}
