// Stand-in for HelixToolkit.Wpf.SharpDX: the viewport control and its cameras. The items and the
// camera are kept; the control draws nothing.
using System.Windows;
using System.Windows.Controls;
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
        }

        public Camera Camera
        {
            get { return (Camera)GetValue(CameraProperty); }
            set { SetValue(CameraProperty, value); }
        }

        public bool ShowViewCube { get; set; } = true;
        public bool ShowCoordinateSystem { get; set; }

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
}
