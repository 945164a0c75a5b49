// Stand-in for HelixToolkit.Wpf.SharpDX: the viewport control and its cameras. The items and the
// camera are kept; the control draws nothing.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf.SharpDX
{
    public abstract class Camera : DependencyObject
    {
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
            nameof(Position), typeof(Point3D), typeof(Camera), new PropertyMetadata(new Point3D(0, 0, 5)));
        public static readonly DependencyProperty LookDirectionProperty = DependencyProperty.Register(
            nameof(LookDirection), typeof(Vector3D), typeof(Camera), new PropertyMetadata(new Vector3D(0, 0, -5)));
        public static readonly DependencyProperty UpDirectionProperty = DependencyProperty.Register(
            nameof(UpDirection), typeof(Vector3D), typeof(Camera), new PropertyMetadata(new Vector3D(0, 1, 0)));

        public Point3D Position
        {
            get { return (Point3D)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public Vector3D LookDirection
        {
            get { return (Vector3D)GetValue(LookDirectionProperty); }
            set { SetValue(LookDirectionProperty, value); }
        }

        public Vector3D UpDirection
        {
            get { return (Vector3D)GetValue(UpDirectionProperty); }
            set { SetValue(UpDirectionProperty, value); }
        }

        /// <summary>Moves the camera to the new pose (at once: nothing is animated here).</summary>
        public void AnimateTo(Point3D newPosition, Vector3D newDirection, Vector3D newUpDirection, double animationTime)
        {
            Position = newPosition;
            LookDirection = newDirection;
            UpDirection = newUpDirection;
        }

        /// <summary>Looks at target from target - direction.</summary>
        public void LookAt(Point3D target, Vector3D newLookDirection, Vector3D newUpDirection, double animationTime)
        {
            AnimateTo(target - newLookDirection, newLookDirection, newUpDirection, animationTime);
        }
    }

    public abstract class ProjectionCamera : Camera
    {
        public double NearPlaneDistance { get; set; } = 0.001;
        public double FarPlaneDistance { get; set; } = 100;
    }

    public class PerspectiveCamera : ProjectionCamera
    {
        public double FieldOfView { get; set; } = 45;
    }

    public class OrthographicCamera : ProjectionCamera
    {
        public double Width { get; set; } = 10;
    }

    /// <summary>
    /// The 3D view: its Items are the scene's elements. ReAttach detaches and attaches every
    /// element again, as the renderer does to pick up replaced geometry.
    /// </summary>
    public class Viewport3DX : ItemsControl, IRenderHost
    {
        public static readonly DependencyProperty CameraProperty = DependencyProperty.Register(
            nameof(Camera), typeof(Camera), typeof(Viewport3DX), new PropertyMetadata(null));

        public Viewport3DX()
        {
            Camera = new PerspectiveCamera();
            CameraController = new CameraController(this);
        }

        public Camera Camera
        {
            get { return (Camera)GetValue(CameraProperty); }
            set { SetValue(CameraProperty, value); }
        }

        public bool ShowViewCube { get; set; } = true;
        public bool ShowCoordinateSystem { get; set; }

        /// <summary>The techniques the models pick by name (none: nothing is drawn).</summary>
        public IRenderTechniquesManager RenderTechniquesManager => EffectsManager?.RenderTechniquesManager ?? _techniques;
        private readonly IRenderTechniquesManager _techniques = new RenderTechniquesManager();

        public EffectsManager EffectsManager { get; set; }

        /// <summary>The mouse/touch camera control of the viewport.</summary>
        public CameraController CameraController { get; }

        public bool IsRotationEnabled { get; set; } = true;
        public bool RotateAroundMouseDownPoint { get; set; }
        public bool ZoomAroundMouseDownPoint { get; set; }
        public double ZoomDistanceLimitNear { get; set; } = 0.001;
        public double ZoomDistanceLimitFar { get; set; } = double.PositiveInfinity;
        public bool ShowCameraInfo { get; set; }
        public bool ShowCameraTarget { get; set; }
        public bool ShowFieldOfView { get; set; }
        public bool ShowFrameRate { get; set; }
        public double ViewCubeWidth { get; set; } = 80;
        public double ViewCubeHeight { get; set; } = 80;
        public string ViewCubeFrontText { get; set; } = "F";
        public string ViewCubeBackText { get; set; } = "B";
        public string ViewCubeLeftText { get; set; } = "L";
        public string ViewCubeRightText { get; set; } = "R";
        public double CoordinateSystemWidth { get; set; } = 50;
        public double CoordinateSystemHeight { get; set; } = 50;
        public HorizontalAlignment CoordinateSystemHorizontalPosition { get; set; } = HorizontalAlignment.Left;
        public VerticalAlignment CoordinateSystemVerticalPosition { get; set; } = VerticalAlignment.Bottom;
        public string CoordinateSystemLabelX { get; set; } = "X";
        public string CoordinateSystemLabelY { get; set; } = "Y";
        public string CoordinateSystemLabelZ { get; set; } = "Z";

        /// <summary>Raised when rendering fails (never here: nothing is rendered).</summary>
        public event EventHandler<RelayExceptionEventArgs> RenderExceptionOccurred;

        public static readonly RoutedEvent CameraChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(CameraChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(Viewport3DX));

        /// <summary>Raised when the camera controller moves the camera.</summary>
        public event RoutedEventHandler CameraChanged
        {
            add { AddHandler(CameraChangedEvent, value); }
            remove { RemoveHandler(CameraChangedEvent, value); }
        }

        /// <summary>Asks for a new frame (none is drawn here).</summary>
        public void InvalidateRender()
        {
        }

        /// <summary>Detaches every element of the scene.</summary>
        public void Detach()
        {
            foreach (var item in Items)
            {
                (item as Element3D)?.Detach();
            }
        }

        public void ReAttach()
        {
            foreach (var item in Items)
            {
                var element = item as Element3D;
                if (element == null)
                    continue;
                element.Detach();
                element.Attach(this);
            }
        }
    }

    public class RenderTechniquesManager : IRenderTechniquesManager
    {
        public IDictionary<string, RenderTechnique> RenderTechniques { get; } = new Dictionary<string, RenderTechnique>();
    }

    public class RelayExceptionEventArgs : EventArgs
    {
        public RelayExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>The techniques and effects a viewport renders with.</summary>
    public class EffectsManager
    {
        public EffectsManager(IRenderTechniquesManager renderTechniquesManager)
        {
            RenderTechniquesManager = renderTechniquesManager;
        }

        public IRenderTechniquesManager RenderTechniquesManager { get; private set; }
    }

    /// <summary>
    /// The viewport's camera control: its commands, gestures and sensitivities, and the camera's
    /// target (the point Position + LookDirection).
    /// </summary>
    public class CameraController
    {
        public static readonly RoutedCommand RotateCommand = new RoutedCommand("Rotate", typeof(CameraController));
        public static readonly RoutedCommand PanCommand = new RoutedCommand("Pan", typeof(CameraController));

        private readonly Viewport3DX _viewport;

        public CameraController(Viewport3DX viewport)
        {
            _viewport = viewport;
        }

        public InputBindingCollection InputBindings { get; } = new InputBindingCollection();
        public double MoveSensitivity { get; set; } = 1;
        public double ZoomSensitivity { get; set; } = 1;
        public double RotationSensitivity { get; set; } = 1;
        public double LeftRightPanSensitivity { get; set; } = 1;
        public double UpDownPanSensitivity { get; set; } = 1;

        public Point3D CameraPosition
        {
            get { return _viewport.Camera.Position; }
            set { _viewport.Camera.Position = value; }
        }

        public Vector3D CameraLookDirection
        {
            get { return _viewport.Camera.LookDirection; }
            set { _viewport.Camera.LookDirection = value; }
        }

        public Point3D CameraTarget
        {
            get { return CameraPosition + CameraLookDirection; }
            set { CameraPosition = value - CameraLookDirection; }
        }

        /// <summary>Moves the camera along its look direction by delta times its length (positive: away).</summary>
        public void Zoom(double delta)
        {
            var target = CameraTarget;
            CameraLookDirection *= 1 + delta * ZoomSensitivity;
            CameraPosition = target - CameraLookDirection;
        }
    }
}
