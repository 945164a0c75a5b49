/*
 * A Helix SharpDX model that draws an image produced by an external SDE view renderer as a
 * screen-space billboard and turns SDE picking results into Helix hit tests. Each render call
 * sends the Helix camera matrices to the SDE as OpenGL-style matrices, renders the client display
 * list there when needed, and copies the returned colour and depth buffers into dynamic GPU
 * textures. The billboard pass then samples those textures. The GPU textures, the stride buffer
 * and the cached width and height must always match the SDE view size, so attach, view-resize
 * events and a size check inside rendering all rebuild them. Mouse and touch handlers turn a
 * recent hit test into public click coordinates.
 */
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Utilities;
using ProjectSally.Sde;
using SharpDX;
using SharpDX.Direct3D11;
using SharpDX.Mathematics.Interop;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Brimeto.Sde;
using static Brimeto.Sde.Camera;
using ProjectSally.Sde.ModelObject;


using ProjectSally.DatabaseExtensions;

using Rect3D = System.Windows.Media.Media3D.Rect3D;


namespace ProjectSally.HelixCustomObjects;

public class ScanModelWithViewHandler : MaterialGeometryModel3D
{
    enum Direction
    {
        Right = 0,
        Down,
        Left,
        Up
    }

    /// <summary>
    /// Shared by every instance on the same thread, and reused between calls only when
    /// ReuseVertexArrayBuffer is set and the array is at least as long as the vertex count.
    /// </summary>
    [ThreadStatic] private static BillboardVertex[] vertexArrayBuffer;

    /// <summary>
    /// Height in world units of the orthographic volume built in OnCreateProjectionMatrix; the
    /// width is this times the aspect ratio.
    /// </summary>
    private static float VisibleRange = 140f;

    private EffectVectorVariable _viewportVectorVariable;
    private EffectScalarVariable _hasScanTextureVariable;


    private EffectScalarVariable _useDepthVariable;
    private ShaderResourceView _scanTextureView;

    private EffectShaderResourceVariable _scanTextureVariable;

    private BillboardType billboardType;
    private EffectScalarVariable _fixedSizeVariable;
    /// <summary>
    /// Frame-monitor time in milliseconds at the end of the previous OnRender, used to force an SDE
    /// render once more than 500 ms have passed.
    /// </summary>
    private long _lastMills = 0;
    public Func<List<DbCoordinateExt>> GetUnionPointListFunc { get; set; }

    protected EffectMatrixVariable viewMatrixVar;
    protected EffectMatrixVariable projectionMatrixVar;
    protected Matrix projectionMatrix;
    private EffectScalarVariable _hasDepthTextureVariable;
    private EffectScalarVariable _isScreenSpaceTexture;
    private EffectShaderResourceVariable _scanDepthTextureVariable;
    private SharpDX.Direct3D11.Texture2D _scanDepthTexture;
    private ShaderResourceView _scanDepthTextureView;
    private Matrix _lastViewMatrix;
    private Matrix _lastProjectionMatrix;
    private Texture2D _scanTexture;
    /// <summary>
    /// Holds the billboard vertices; it is rebuilt by OnCreateGeometryBuffers and disposed in
    /// OnDetach.
    /// </summary>
    private readonly ImmutableBufferProxy<BillboardVertex> vertexBuffer = new(BillboardVertex.SizeInBytes, BindFlags.VertexBuffer);
    private readonly Stopwatch _frameMonitor = new();
    /// <summary>
    /// Armed when OnRender skips the SDE render so that, if no further render call arrives within
    /// the interval, the tick requests one more frame.
    /// </summary>
    private readonly DispatcherTimer _skippedFrameRenderTimer = new();
    /// <summary>
    /// Last pointer position relative to the viewport, fed by PreviewMouseMove and used by hit
    /// testing and the touch-up distance check.
    /// </summary>
    private System.Windows.Point _currentMousePosition = new(0, 0);
    private int _width;
    private int _height;
    private int _scanStride;
    /// <summary>
    /// Scratch row of _scanStride bytes that carries one image row from the SDE buffer to the
    /// mapped texture.
    /// </summary>
    private byte[] _gpuStrideBuffer;

    /// <summary>
    /// Last camera matrices passed to the SDE; reset to identity whenever the scan buffers are
    /// rebuilt.
    /// </summary>
    private GlMatrix _sdeCameraMatrix;
    protected float screenRatio = 1f;
    public ClientModelList ClientDisplayList { get; set; } = new();
    private int _runCount = 0;
    private Viewport3DX _mouseController = null;
    /// <summary>
    /// Aperture size handed to the SDE point picker.
    /// </summary>
    private int _pickerSize = 10;
    private TimeSpan _skippedFrameRenderTimespan = new TimeSpan(0, 0, 0, 0, 500);

    //hitTest
    private double HitX { get; set; }

    private double HitY { get; set; }
    private double HitZ { get; set; }
    public double X { get; private set; }
    public double Y { get; private set; }
    public double Z { get; private set; }

    private bool _hit = false;
    /// <summary>
    /// Set to true by the mouse and touch handlers when a quick click lands on a hit; nothing in
    /// this class sets it back to false.
    /// </summary>
    public bool MouseClick { get; set; } = false;
    public bool UseDepth { get; set; } = true;

    /// <summary>
    /// When true, the SDE render is skipped while the view and projection matrices are unchanged
    /// and the SDE reports its render complete.
    /// </summary>
    public bool RenderOnlyWhenCameraChanges { get; set; } = true;
    /// <summary>
    /// When true and the left mouse button is held, the SDE is rendered once per frame without the
    /// retry loop for uniform images.
    /// </summary>
    public bool MouseSingleOK { get; set; } = false;
    double _hitTestMousePosX = 0;
    double _hitTestMousePosY = 0;
    Stopwatch _stopwatch = new Stopwatch();
    Stopwatch _touchupTimer = new Stopwatch();

    public override IBufferProxy VertexBuffer => vertexBuffer;

    public override IBufferProxy IndexBuffer => null;

    /// <summary>
    /// The viewport supplies the mouse and touch input used for click detection and mouse tracking.
    /// </summary>
    public ScanModelWithViewHandler(Viewport3DX element)
    {
        _mouseController = element;
        _mouseController.MouseLeftButtonUp += _mouseController_MouseLeftButtonUp;
        _mouseController.TouchUp += _mouseController_TouchUp;
    }

    private void _mouseController_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // Compared with the position captured at the last hit test; a move of 20 pixels or more on
        // either axis is treated as a drag, not a click.
        var p = e.GetPosition(this);
        var distX = Math.Abs(p.X - _hitTestMousePosX);
        var distY = Math.Abs(p.Y - _hitTestMousePosY);
        if (distX < 20 && distY < 20)
        {
            // The stopwatch starts in OnHitTest, so this accepts only releases within 500 ms of
            // the hit test; it is reset below whatever the outcome.
            if (_stopwatch.ElapsedMilliseconds < 500)
            {
                if (_hit)
                {
                    X = HitX;
                    Y = HitY;
                    Z = HitZ;
                    MouseClick = true;
                    _hit = false;
                }
            }
        }

        _stopwatch.Stop();
        _stopwatch.Reset();
    }

    private void _mouseController_TouchUp(object sender, TouchEventArgs e)
    {
        var p = e.GetTouchPoint(this).Position;
        // Touch input is compared against the last mouse position reported by PreviewMouseMove
        // rather than against the hit-test position.
        var distX = Math.Abs(p.X - _currentMousePosition.X);
        var distY = Math.Abs(p.Y - _currentMousePosition.Y);


        if (distX < 20 && distY < 20)
        {
            // Requires more than 300 ms on the touch-up timer, which is restarted on every
            // touch-up, in addition to the 500 ms hit-test window.
            if (this._touchupTimer.ElapsedMilliseconds > 300)
                if (this._stopwatch.ElapsedMilliseconds < 500)
                {
                    if (this._hit)
                    {
                        this.X = this.HitX;
                        this.Y = this.HitY;
                        this.Z = this.HitZ;
                        this.MouseClick = true;
                        this._hit = false;
                    }
                }
        }

        this._stopwatch.Stop();
        this._stopwatch.Reset();
        this._touchupTimer.Restart();
    }

    /// <summary>
    /// When true, the next RenderPointCloud renders the SDE even if the camera has not moved; it is
    /// cleared after that call unless the SDE returns no buffer.
    /// </summary>
    public bool ForceRender { get; set; } = false;

    protected override bool OnHitTest(IRenderMatrices context, Ray rayWS, ref List<HitTestResult> hits)
    {
        // Without a known view size the mouse position cannot be mapped to texture coordinates.
        if (_width == 0 || _height == 0)
        {
            return false;
        }

        // Starts the click window that the button-up and touch-up handlers check; it keeps running
        // across repeated hit tests until one of them resets it.
        _stopwatch.Start();
        var mousePos = _currentMousePosition;

        double x = mousePos.X;
        double y = mousePos.Y;
        _hitTestMousePosX = x;
        _hitTestMousePosY = y;
        // Maps the pixel to UV in [0,1] with V flipped because screen Y grows downward; with an
        // 800 by 600 view, the point (200, 150) gives u = 0.25 and v = 1 - 0.25 = 0.75.
        var pointUv = new PointUV(Math.Max(0, Math.Min(x / _width, 1)), Math.Max(0, Math.Min(1 - (y / _height), 1)));
        var aperturePointPicker = new AperturePointPicker(pointUv)
        {
            Size = _pickerSize,
            Strategy = SdePickerStrategy.AllTextures
        };
        try
        {
            // A picking failure in the SDE is swallowed, leaving the result unset so the method
            // reports no hit.
            SdeViewHandler.Pick(aperturePointPicker);
        }
        catch (SdeException)
        {
        }

        if (aperturePointPicker.PickingResult != null && aperturePointPicker.PickingResult.IsPickingFound)

        {
            var pr = aperturePointPicker.PickingResult;
            // The SDE point is taken through the model matrix into world space, and Distance is
            // measured from the ray origin to that transformed point.
            hits.Add(new HitTestResult
            {
                ModelHit = this,
                PointHit = ModelMatrix.ToMatrix3D().Transform(pr.Point3D),
                Tag = pr.Scan,
                NormalAtHit = pr.Normal,
                Distance = (rayWS.Position.ToPoint3D() - ModelMatrix.ToMatrix3D().Transform(pr.Point3D)).Length,
                IsValid = true
            });
            // The hit just added is the last entry; hits may already hold results of other models.
            HitX = hits[hits.Count - 1].PointHit.X;
            HitY = hits[hits.Count - 1].PointHit.Y;
            HitZ = hits[hits.Count - 1].PointHit.Z;
            _hit = true;

            return true;
        }

        return false;
    }

    /// <summary>
    ///     Sets the render technique.
    /// </summary>
    /// <param name="host">The host.</param>
    /// <returns></returns>
    protected override RenderTechnique SetRenderTechnique(IRenderHost host) => host.RenderTechniquesManager.RenderTechniques["RenderBillboard"];

    /// <summary>
    ///     Checks the geometry.
    /// </summary>
    /// <returns></returns>
    protected override bool CheckGeometry() => geometryInternal is IBillboardText;

    /// <summary>
    ///     Creates the raster state.
    /// </summary>
    /// <returns></returns>
    protected override RasterizerState CreateRasterState()
    {
        // Culling is off so the billboard quad shows regardless of winding, and scissoring is used
        // only when the model is not throwing shadows.
        var rasterDesc = new RasterizerStateDescription
        {
            FillMode = FillMode.Solid,
            CullMode = CullMode.None,
            DepthBias = DepthBias,
            DepthBiasClamp = -1000,
            SlopeScaledDepthBias = 0,
            IsDepthClipEnabled = true,
            IsFrontCounterClockwise = false,
            IsMultisampleEnabled = false,
            IsScissorEnabled = !IsThrowingShadow && IsScissorEnabled
        };
        return new RasterizerState(Device, rasterDesc);
    }

    /// <summary>
    ///     Called when [create geometry buffers].
    /// </summary>
    protected override void OnCreateGeometryBuffers()
    {
        _width = (int)SdeViewHandler.Width;
        _height = (int)SdeViewHandler.Height;

        // 如果 Scan Image 大小改變，則創建一個新的 GeometryModel3D
        if (Geometry is ScanGeometry scan && (_width != scan.Width || _height != scan.Height))
        {
            // The new geometry keeps the previous Center so only its size follows the SDE view.
            var newGeometry = new ScanGeometry(_width, _height);
            newGeometry.Center = (Geometry as ScanGeometry).Center;
            Geometry = newGeometry;
        }

        // Only the first Positions.Count entries are uploaded, since the shared array returned may
        // be longer.
        if (geometryInternal != null && geometryInternal.Positions != null)
            vertexBuffer.CreateBufferFromDataArray(Device, CreateBillboardVertexArray(), geometryInternal.Positions.Count);
    }

    /// <summary>
    ///     Called when [attach].
    /// </summary>
    /// <param name="host">The host.</param>
    protected override bool OnAttach(IRenderHost host)
    {
        // Removing before adding keeps a single handler when the model is attached more than once;
        // the same pattern is used for ViewResized below.
        _skippedFrameRenderTimer.Tick -= SkippedFrameRenderTimer_Tick;
        _skippedFrameRenderTimer.Tick += SkippedFrameRenderTimer_Tick;
        _skippedFrameRenderTimer.Interval = _skippedFrameRenderTimespan;

        // The base attach runs only on the first attach; later calls rebind the effect variables
        // and rebuild the buffers.
        if (!IsAttached)
            if (!base.OnAttach(host))
                return false;


        SdeViewHandler.ViewResized -= SdeViewHandler_ViewResized;
        SdeViewHandler.ViewResized += SdeViewHandler_ViewResized;

        if (_mouseController != null)
        {
            _mouseController.PreviewMouseMove += MouseCountroller_PreviewMouse;
        }


        // These effect variables must be fetched before OnCreateGeometryBuffers and
        // OnCreateScanBuffers, and before any render call, which writes to them.
        _viewportVectorVariable = effect.GetVariableByName("vViewport").AsVector();
        _fixedSizeVariable = effect.GetVariableByName("bBillboardFixedSize").AsScalar();
        _hasDepthTextureVariable = effect.GetVariableByName("bHasDepthTexture").AsScalar();
        _isScreenSpaceTexture = effect.GetVariableByName("screenSpaceBillboard").AsScalar();
        _useDepthVariable = effect.GetVariableByName("useDepth").AsScalar();
        viewMatrixVar = effect.GetVariableByName("mView").AsMatrix();
        projectionMatrixVar = effect.GetVariableByName("mProjection").AsMatrix();

        // Attaching with any other geometry throws, so later code can treat the geometry as
        // IBillboardText.
        if (geometryInternal is not IBillboardText geometry)
        {
            throw new Exception("Geometry must implement IBillboardText");
        }

        _hasScanTextureVariable = effect.GetVariableByName("bHasTexture").AsScalar();
        _scanTextureVariable = effect.GetVariableByName("billboardTexture").AsShaderResource();
        _scanDepthTextureVariable = effect.GetVariableByName("depthTexture").AsShaderResource();



        OnCreateGeometryBuffers();
        OnRasterStateChanged();

        // Creates the colour and depth textures sized to the current SDE view, which
        // RenderPointCloud writes into each frame.
        OnCreateScanBuffers();

        return true;
    }

    /// <summary>
    /// Rebuilds the textures and views from scratch and refreshes _width, _height and the stride;
    /// every caller runs it after OnCreateGeometryBuffers so both use the same size.
    /// </summary>
    private void OnCreateScanBuffers()
    {
        // 刪除舊的引用
        Disposer.RemoveAndDispose(ref _scanTextureView);
        Disposer.RemoveAndDispose(ref _scanDepthTextureView);
        Disposer.RemoveAndDispose(ref _scanTexture);
        Disposer.RemoveAndDispose(ref _scanDepthTexture);

        // 創建新的引用
        _width = (int)SdeViewHandler.Width;
        _height = (int)SdeViewHandler.Height;
        // Four bytes per 32-bit pixel, so an 800-pixel-wide view gives a 3200-byte row.
        _scanStride = _width * 4;
        _gpuStrideBuffer = new byte[_scanStride];
        _sdeCameraMatrix = new GlMatrix(Matrix3D.Identity, Matrix3D.Identity);
        if (geometryInternal is IBillboardText geometry)
        {
            // Dynamic usage with CPU write access lets the texture be mapped with WriteDiscard on
            // each frame; the 32-bit depth values are copied unchanged and read by the GPU as
            // floats.
            _scanDepthTexture = new SharpDX.Direct3D11.Texture2D(Device, new Texture2DDescription
            {
                Format = SharpDX.DXGI.Format.R32_Float,
                ArraySize = 1,
                MipLevels = 1,
                Width = _width,
                Height = _height,
                SampleDescription = new SharpDX.DXGI.SampleDescription(1, 0),
                Usage = ResourceUsage.Dynamic,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.Write,
                OptionFlags = ResourceOptionFlags.None
            });
            _scanDepthTextureView = new ShaderResourceView(Device, _scanDepthTexture);

            // Each 32-bit colour value from the SDE is stored byte for byte as an R8G8B8A8 pixel.
            _scanTexture = new Texture2D(Device, new Texture2DDescription
            {
                Format = SharpDX.DXGI.Format.R8G8B8A8_UNorm,
                ArraySize = 1,
                MipLevels = 1,
                Width = _width,
                Height = _height,
                SampleDescription = new SharpDX.DXGI.SampleDescription(1, 0),
                Usage = ResourceUsage.Dynamic,
                BindFlags = BindFlags.ShaderResource,
                CpuAccessFlags = CpuAccessFlags.Write,
                OptionFlags = ResourceOptionFlags.None
            });
            _scanTextureView = new ShaderResourceView(Device, _scanTexture);
        }
    }

    /// <summary>
    /// Unions the bounding boxes of every item in the client display list and returns a box from
    /// the union's location to its far corner mapped through the inverse model matrix.
    /// </summary>
    private SharpDX.BoundingBox GetBoundingBox()
    {
        var rect = new Rect3D();
        foreach (var item in ClientDisplayList)
        {
            rect.Union(item.BoundingBox);
        }

        var mat = ModelMatrix.ToMatrix3D();
        mat.Invert();
        var p1 = mat.Transform(rect.Location);
        var p2 = new Vector3D(rect.X + rect.SizeX, rect.Y + rect.SizeY, rect.Z + rect.SizeZ);
        p2 = mat.Transform(p2);
        return new SharpDX.BoundingBox(rect.Location.ToVector3(), p2.ToVector3());
    }

    /// <summary>
    ///     Called when [detach].
    /// </summary>
    protected override void OnDetach()
    {
        // Unhooks the timer, view-resize and mouse-move handlers so a detached model gets no
        // further callbacks, then frees the GPU resources.
        _skippedFrameRenderTimer.Tick -= SkippedFrameRenderTimer_Tick;

        SdeViewHandler.ViewResized -= SdeViewHandler_ViewResized;
        if (_mouseController != null)
        {
            _mouseController.PreviewMouseMove -= MouseCountroller_PreviewMouse;
        }

        Disposer.RemoveAndDispose(ref _viewportVectorVariable);
        Disposer.RemoveAndDispose(ref _scanTextureVariable);
        Disposer.RemoveAndDispose(ref _useDepthVariable);
        Disposer.RemoveAndDispose(ref _scanTextureView);
        Disposer.RemoveAndDispose(ref _scanDepthTextureView);
        Disposer.RemoveAndDispose(ref _scanDepthTextureVariable);
        Disposer.RemoveAndDispose(ref _hasDepthTextureVariable);
        Disposer.RemoveAndDispose(ref _hasScanTextureVariable);
        Disposer.RemoveAndDispose(ref _fixedSizeVariable);
        Disposer.RemoveAndDispose(ref _isScreenSpaceTexture);
        Disposer.RemoveAndDispose(ref _scanDepthTexture);
        Disposer.RemoveAndDispose(ref viewMatrixVar);
        Disposer.RemoveAndDispose(ref projectionMatrixVar);
        Disposer.RemoveAndDispose(ref _scanTexture);
        // The vertex buffer proxy is disposed directly because it is a readonly field and cannot
        // go through Disposer.
        vertexBuffer.Dispose();
        base.OnDetach();
    }

    /// <summary>
    ///     Called when [create projection matrix].
    /// </summary>
    protected virtual void OnCreateProjectionMatrix(float scale)
    {
        // Orthographic volume of VisibleRange scaled by aspect ratio; for ratio 1.5 and scale 1 it
        // is 210 by 140 units with depth from 1 to 200000.
        projectionMatrix = Matrix.OrthoRH(VisibleRange * screenRatio / scale, VisibleRange / scale, 1f, 200000f);
        // Clearing M41 and M42 removes any X and Y translation from the projection.
        projectionMatrix.M41 = 0f;
        projectionMatrix.M42 = 0f;
    }

    protected void UpdateProjectionMatrix(double width, double height)
    {
        var ratio = (float)(width / height);
        // The projection is rebuilt only when the aspect ratio changes, so most frames keep the
        // stored matrix.
        if (screenRatio == ratio)
            return;
        screenRatio = ratio;
        OnCreateProjectionMatrix(1);
    }

    /// <summary>
    ///     Called when [render].
    /// </summary>
    /// <param name="renderContext">The render context.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected override void OnRender(RenderContext renderContext)
    {
        // Any pending skipped-frame timer is cancelled because this render call has arrived.
        _skippedFrameRenderTimer.IsEnabled = false;
        if (!_frameMonitor.IsRunning)
            _frameMonitor.Start();

        // Bounds is filled lazily on render while its maximum is still the zero vector.
        if (Bounds.Maximum == Vector3.Zero)
            Bounds = GetBoundingBox();

        if (geometryInternal is not IBillboardText billboard)
        {
            throw new Exception("Geometry must implement IBillboardText");
        }

        // Keeps the orthographic projection in step with the render target's aspect ratio.
        UpdateProjectionMatrix(renderContext.ActualWidth, renderContext.ActualHeight);

        // 重置 scroll 動作
        var matrix = renderContext.WorldMatrix;
        //here we rip out scroll info, allowing radar to not scroll with the 3d cloud
        matrix.Row4 = new Vector4(0, 0, 0, 1);

        EffectTransforms.mWorld.SetMatrix(ref matrix);
        // The billboard pass uses its own view and projection; both are put back to the scene's
        // matrices at the end of the method.
        viewMatrixVar.SetMatrix(CreateViewMatrix(renderContext));
        projectionMatrixVar.SetMatrix(projectionMatrix);

        // Fixed size, screen-space billboard and depth texture are always on; only the use of
        // depth follows UseDepth.
        _fixedSizeVariable?.Set(true);
        _isScreenSpaceTexture?.Set(true);
        _hasDepthTextureVariable?.Set(true);
        _useDepthVariable?.Set(UseDepth);

        renderContext.DeviceContext.InputAssembler.InputLayout = vertexLayout;
        renderContext.DeviceContext.InputAssembler.PrimitiveTopology = SharpDX.Direct3D.PrimitiveTopology.TriangleStrip;


        var fm = _frameMonitor.ElapsedMilliseconds - _lastMills;
        // The SDE is rendered on every third call or once more than 500 ms have passed since the
        // previous one; with _runCount 0, 1, 2, 3 and quick frames, calls 0 and 3 render and calls
        // 1 and 2 arm the timer.
        if (_runCount % 3 == 0 || fm > 500)
        {
            RenderPointCloud(renderContext);
        }
        else
        {
            // The timer ensures the latest camera state is still rendered by the SDE if rendering
            // goes idle after a skipped call.
            _skippedFrameRenderTimer.IsEnabled = true;
        }
        _runCount++;


        renderContext.DeviceContext.Rasterizer.State = RasterState;
        renderContext.DeviceContext.InputAssembler.SetVertexBuffers(0,
            new VertexBufferBinding(VertexBuffer.Buffer, VertexBuffer.StructureSize, 0));

        // The textures are bound on every call, including calls that did not update them, so the
        // last uploaded image is drawn again.
        _hasScanTextureVariable.Set(true);
        _scanTextureVariable.SetResource(_scanTextureView);
        _scanDepthTextureVariable.SetResource(_scanDepthTextureView);
        // Pass 2 is applied and drawn twice: first four vertices, then all vertices of the
        // geometry.
        effectTechnique.GetPassByIndex(2).Apply(renderContext.DeviceContext);
        renderContext.DeviceContext.Draw(4, 0);
        var count = geometryInternal.Positions.Count;
        effectTechnique.GetPassByIndex(2).Apply(renderContext.DeviceContext);
        renderContext.DeviceContext.Draw(count, 0);

        // Restores the scene's view and projection so other models are unaffected by the billboard
        // matrices.
        viewMatrixVar.SetMatrix(renderContext.ViewMatrix);
        projectionMatrixVar.SetMatrix(renderContext.ProjectionMatrix);
        _lastMills = _frameMonitor.ElapsedMilliseconds;
    }

    protected Matrix CreateViewMatrix(RenderContext renderContext)
    {
        // The eye sits 20 units back along the negated look direction and aims at the origin, so
        // only the camera's orientation, not its position, affects this view.
        return Matrix.LookAtRH(-renderContext.Camera.LookDirection.ToVector3().Normalized() * 20, Vector3.Zero,
            renderContext.Camera.UpDirection.ToVector3());
    }

    /// <summary>
    /// Sends the current camera to the SDE, renders it if needed, and uploads the resulting colour
    /// and depth buffers into the GPU textures.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private void RenderPointCloud(RenderContext renderContext)
    {
        // OpenGL and DirectX use different propertys for Y axis in projection matrix, Lets match them up
        var converted = renderContext.ProjectionMatrix.ToMatrix3D();
        // Flipping Y in the projection is applied before the matrices are packed for the SDE.
        converted.Scale(new Vector3D(1, -1, 1));

        // Mount as GlMatrixClass
        _sdeCameraMatrix = new GlMatrix(
            (renderContext.WorldMatrix * modelMatrix * renderContext.ViewMatrix).ToMatrix3D(),
            converted);
        // The model-view passed combines world, model and view matrices, so the SDE sees the same
        // camera as the Helix scene.
        SdeViewHandler.SetMatrixGlInMeter(_sdeCameraMatrix);

        double[] modelViewMatrix = _sdeCameraMatrix.ModelView;
        double[] projectionMatrix = _sdeCameraMatrix.Projection;

        // The SDE render is skipped only when both Helix matrices equal those saved on the
        // previous call and the SDE reports its last render complete.
        var bSkipRender = RenderOnlyWhenCameraChanges && SdeViewHandler.IsRenderComplete && renderContext.ViewMatrix == _lastViewMatrix &&
                          renderContext.ProjectionMatrix == _lastProjectionMatrix;
        if (ForceRender)
        {
            bSkipRender = false;
        }

        // 如果 SdeView 大小有改變則重新創建 OnCreateGeometryBuffers() 和 OnCreateScanBuffers()
        var width = (int)SdeViewHandler.Width;
        var height = (int)SdeViewHandler.Height;
        // A size change is handled here as well as in the resize event, so the textures match the
        // buffer about to be copied; a zero or negative size is ignored.
        if (width > 0 && height > 0 && (width != _width || height != _height))
        {
            OnCreateGeometryBuffers();
            OnCreateScanBuffers();
        }

        // When rendering is skipped, the SDE's current buffer is uploaded instead.
        var sdeViewBuffer = SdeViewHandler.CurrentBuffer;
        if (bSkipRender == false)
        {
            if (this.MouseSingleOK && InputHelper.IsLeftMousePressed)
            {
                sdeViewBuffer = SdeViewHandler.Render(ClientDisplayList.SdeList);
            }
            else
            {
                // An image whose pixels all equal the first pixel is rendered again; at most four
                // render calls are made before the last result is kept.
                var errorCount = 0;
                while (true)
                {
                    sdeViewBuffer = SdeViewHandler.Render(ClientDisplayList.SdeList);
                    if (sdeViewBuffer == null || sdeViewBuffer.ColorBuffer == null)
                    {
                        return;
                    }

                    int[] buffer = sdeViewBuffer.ColorBuffer;
                    // A null buffer returns at once, leaving ForceRender and the saved matrices
                    // untouched so the next call tries again.
                    if (buffer.Count(x => x == buffer[0]) != buffer.Length)
                    {
                        break;
                    }
                    else
                    {
                        errorCount += 1;
                        if (errorCount > 3)
                        {
                            break;
                        }
                    }
                }
            }
        }

        // Saving the matrices is done after the render decision so the next call compares against
        // this frame's camera.
        ForceRender = false;
        // Save mtx's to see if camera has moved on the next call to OnRender
        _lastViewMatrix = renderContext.ViewMatrix;
        _lastProjectionMatrix = renderContext.ProjectionMatrix;

        // A buffer whose length differs from the texture size is not uploaded, so the textures
        // keep their previous contents.
        if (sdeViewBuffer == null || sdeViewBuffer.ColorBuffer == null || sdeViewBuffer.ColorBuffer.Length != _width * _height)
        {
            return;
        }

        // WriteDiscard replaces the whole texture, so every row is written by
        // CopyBufferToMappedTexture.
        var box = renderContext.DeviceContext.MapSubresource(_scanTexture, 0, MapMode.WriteDiscard, MapFlags.None);
        CopyBufferToMappedTexture(box.DataPointer, box.RowPitch, sdeViewBuffer.ColorBuffer);
        renderContext.DeviceContext.UnmapSubresource(_scanTexture, 0);

        var depthBox =
            renderContext.DeviceContext.MapSubresource(_scanDepthTexture, 0, MapMode.WriteDiscard, MapFlags.None);
        // Depth is copied only when it is enabled and its size matches; the depth texture is still
        // mapped and unmapped either way.
        if (UseDepth && sdeViewBuffer.DepthBuffer != null && sdeViewBuffer.DepthBuffer.Length == _width * _height)
        {
            CopyBufferToMappedTexture(depthBox.DataPointer, depthBox.RowPitch, sdeViewBuffer.DepthBuffer);
        }

        renderContext.DeviceContext.UnmapSubresource(_scanDepthTexture, 0);
    }

    /// <summary>
    /// Copies an int buffer of _width by _height pixels into a mapped texture one row at a time,
    /// because the GPU row pitch may be larger than the packed row size.
    /// </summary>
    private void CopyBufferToMappedTexture(IntPtr destination, int rowPitch, int[] sourceBuffer)
    {
        if (sourceBuffer == null || sourceBuffer.Length != _width * _height)
            return;

        // The scratch row is reallocated only if it is missing or shorter than one row.
        if (_gpuStrideBuffer == null || _gpuStrideBuffer.Length < _scanStride)
            _gpuStrideBuffer = new byte[_scanStride];
        for (int i = 0; i < _height; i++)
        {
            // BlockCopy offsets are in bytes, so row i starts at i * _scanStride; with width 800,
            // row 2 starts at byte 6400, which is int index 1600.
            var y = i * _scanStride;
            System.Buffer.BlockCopy(sourceBuffer, y, _gpuStrideBuffer, 0, _scanStride);
            // Each row is written at its own row-pitch offset in the destination, leaving any
            // padding after _scanStride bytes untouched.
            Utilities.Write(destination + (i * rowPitch), _gpuStrideBuffer, 0, _scanStride);
        }
    }

    /// <summary>
    /// Builds one billboard vertex per geometry position, packing texture coordinates and
    /// per-vertex offsets into a single Vector4.
    /// </summary>
    private BillboardVertex[] CreateBillboardVertexArray()
    {
        var geometry = geometryInternal as IBillboardText;

        billboardType = geometry.Type;
        // DrawTexture is called on the geometry before its positions and texture data are read.
        geometry.DrawTexture();
        var positions = geometry.Positions;
        var count = geometry.Positions.Count;

        // The returned array may be longer than count when the thread-static buffer is reused;
        // callers pass the count explicitly.
        var vertexBuffer = ReuseVertexArrayBuffer && vertexArrayBuffer != null && vertexArrayBuffer.Length >= count ? vertexArrayBuffer : new BillboardVertex[count];
        if (ReuseVertexArrayBuffer)
        {
            vertexArrayBuffer = vertexBuffer;
        }

        var offsets = geometry.TextureOffsets;
        for (var i = 0; i < count; ++i)
        {
            var texc = geometry.TextureCoordinates[i];
            vertexBuffer[i].Position = new Vector4(positions[i], 1);
            vertexBuffer[i].Color = geometry.Colors[i];
            // XY hold the texture coordinate and ZW the texture offset of the same vertex.
            vertexBuffer[i].TexCoord = new Vector4(texc.X, texc.Y, offsets[i].X, offsets[i].Y);
        }

        return vertexBuffer;
    }

    public override void Dispose()
    {
        // Unhooking the mouse-move handler and dropping the viewport reference also makes OnAttach
        // and OnDetach skip the mouse hookup afterwards.
        if (_mouseController != null)
        {
            _mouseController.PreviewMouseMove -= MouseCountroller_PreviewMouse;
            _mouseController = null;
        }

        base.Dispose();
    }

    private void SkippedFrameRenderTimer_Tick(object sender, EventArgs e)
    {
        // Once the model is detached the timer is unhooked and stopped, though the render request
        // below still goes out.
        if (IsAttached == false)
        {
            _skippedFrameRenderTimer.Tick -= SkippedFrameRenderTimer_Tick;
            _skippedFrameRenderTimer.Stop();
        }

        // Disabling makes the timer one-shot; OnRender enables it again only after another skipped
        // SDE render.
        _skippedFrameRenderTimer.IsEnabled = false;
        InvalidateRender();
    }

    private void SdeViewHandler_ViewResized(object sender, EventArgs e)
    {
        // A non-positive view size detaches the model, and the buffers are not rebuilt.
        if (SdeViewHandler.Width <= 0 || SdeViewHandler.Height <= 0)
        {
            Detach();
            return;
        }

        // Geometry buffers are rebuilt before scan buffers so both use the new SDE size.
        OnCreateGeometryBuffers();
        OnCreateScanBuffers();
        // Resetting the counter makes the next render call a multiple of three, so the SDE renders
        // at the new size right away.
        _runCount = 0;
        InvalidateRender();
    }

    /// <summary>
    /// Records the pointer relative to the viewport for hit testing and the touch-up distance
    /// check.
    /// </summary>
    private void MouseCountroller_PreviewMouse(object sender, MouseEventArgs e)
    {
        _currentMousePosition = e.GetPosition(_mouseController);
    }
}
