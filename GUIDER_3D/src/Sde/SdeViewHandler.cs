using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Brimeto.Sde;
using Camera = Brimeto.Sde.Camera;

namespace ProjectSally.Sde
{
    using View = Brimeto.Sde.View;

    /// <summary>
    /// Holds one off-screen view, its camera and the pixel buffers it renders into.
    /// </summary>
    public static class SdeViewHandler
    {
        /// <summary>
        /// The buffers hold one int per pixel, width × height; for example 640 × 480 gives 307,200
        /// entries.
        /// </summary>
        private static int[] _colorBuffer;
        private static int[] _depthBuffer;

        private static View _sdeView;
        private static Camera _sdeCamera;

        public static EventHandler ViewResized;

        /// <summary>
        /// Returns the width in pixels of the view.
        /// </summary>
        public static long Width => _sdeView == null ? (long)App.CaptureImageWidth : _sdeView.Width;

        /// <summary>
        /// Returns the height in pixels of the view.
        /// </summary>
        public static long Height => _sdeView == null ? (long)App.CaptureImageHeight : _sdeView.Height;

        /// <summary>
        /// Returns a Boolean True or False if the rendering of the view has completed.
        /// </summary>
        public static bool IsRenderComplete => _sdeView != null && _sdeView.IsRenderComplete();

        /// <summary>
        /// Gets a SdeViewBuffer containing the ColorBuffer and DepthBuffer.
        /// </summary>
        public static SdeViewBuffer CurrentBuffer => new SdeViewBuffer(_colorBuffer, _depthBuffer);

        /// <summary>
        /// Initialize Sde Render View.
        /// </summary>
        /// <returns>True or False if was initialized successfully.</returns>
        public static bool Initialize()
        {
            if (_sdeView == null)
            {
                // Size comes from the capture settings; Resize changes it later.
                _sdeView = new View((long)App.CaptureImageWidth, (long)App.CaptureImageHeight, 50000000, SdeBufferType.Colordepth, 0);
                _colorBuffer = new int[(int)App.CaptureImageWidth * (int)App.CaptureImageHeight];
                _depthBuffer = new int[(int)App.CaptureImageWidth * (int)App.CaptureImageHeight];
                _sdeCamera = new Camera();

                return true;
            }

            return false;
        }

        public static void Dispose()
        {
            _sdeView?.Dispose();
            _sdeView = null;
            _sdeCamera?.Dispose();
            _sdeCamera = null;
            _colorBuffer = null;
            _depthBuffer = null;

            // Forces native view resources to be released now rather than at a later collection.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Set the view frustrum like gluPerspective.
        /// Call this method before to call the render method.
        /// </summary>
        /// <param name="fov">Field of view angle in degree.</param>
        /// <param name="nearPlane">Z near distance in meter.</param>
        /// <param name="farPlane">Z far distance in meter.</param>
        public static void ToPerspective(double fov, double nearPlane, double farPlane)
        {
            if (_sdeCamera != null)
            {
                // A zero argument leaves the earlier projection in place.
                if (fov != 0 && nearPlane != 0 && farPlane != 0)
                {
                    // The aspect ratio comes from the current view size, so call this again after
                    // Resize.
                    _sdeCamera.PerspectiveRightHanded = new Camera.PerspectiveProperty
                    {
                        AspectRatio = (double)Width / Height,
                        VerticalFOfViewAngleInDegree = fov,
                        NearInMeter = nearPlane,
                        FarInMeter = farPlane
                    };
                }
            }
        }

        /// <summary>
        /// Set the view frustrum like glOrthographic.
        /// Call this method before to call the render method.
        /// </summary>
        /// <param name="nearPlane">Z near distance in meter.</param>
        /// <param name="farPlane">Z far distance in meter.</param>
        /// <param name="height">Depth of box.</param>
        public static void ToOrthographic(double nearPlane, double farPlane, double height)
        {
            if (_sdeCamera != null)
            {
                if (height != 0 && nearPlane != 0 && farPlane != 0)
                {
                    _sdeCamera.OrthographicRightHanded = new Camera.OrthographicProperty
                    {
                        AspectRatio = (double)Width / Height,
                        NearInMeter = nearPlane,
                        FarInMeter = farPlane,
                        HeightInMeter = height
                    };
                }
            }
        }

        /// <summary>
        /// Resize the view when the rendering window is resized.
        /// </summary>
        /// <returns>True or False if view was resized.</returns>
        public static bool Resize(long width, long height, double fov = 60, double nearPlane = 1, double farPlane = 10000)
        {
            if (_sdeView != null)
            {
                _sdeView.Resize(width, height);

                // The buffers must match the new pixel count before the next Render, which writes
                // into them.
                _colorBuffer = new int[(int)width * (int)height];
                _depthBuffer = new int[(int)width * (int)height];

                try
                {   //SSE-2398 OpenGL Render Border
                    // Rebuilt with the arguments given, which replaces any projection set earlier
                    // with ToPerspective or ToOrthographic. Errors here are ignored so the resize
                    // still finishes.
                    _sdeCamera.PerspectiveRightHanded = new Camera.PerspectiveProperty
                    {
                        AspectRatio = (double)width / height,
                        FarInMeter = farPlane,
                        NearInMeter = nearPlane,
                        VerticalFOfViewAngleInDegree = fov
                    };
                }
                catch { }

                FireEvent(ViewResized);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Renders the view from the list of Sde object given.
        /// </summary>
        /// <returns>SdeViewBuffer if successful, null if failed.</returns>
        public static SdeViewBuffer Render(List sdeList)
        {
            if (_sdeView != null)
            {
                try
                {
                    // Render may replace the arrays passed by ref, which is why the fields are
                    // read again when building the result.
                    _sdeView.Render(_sdeCamera, sdeList, ref _colorBuffer, ref _depthBuffer);

                    return new SdeViewBuffer(_colorBuffer, _depthBuffer);

                }
                catch
                {
                    // After any render failure, the view is rebuilt at the capture size, not the
                    // size set by Resize. The caller gets null.
                    Dispose();
                    Initialize();
                }
            }
            return null;
        }

        public static void ClearBuffers()
        {
            // Throws if the view has been disposed.
            _colorBuffer = new int[(int)_sdeView.Width * (int)_sdeView.Height];
            _depthBuffer = new int[(int)_sdeView.Width * (int)_sdeView.Height];
        }

        /// <summary>
        /// Cancels the current SDE rendering process.
        /// </summary>
        /// <returns>True or False if the render process were cancelled.</returns>
        public static bool CancelRender()
        {
            if (_sdeView == null)
            {
                return false;
            }

            return _sdeView.CancelRender();
        }

        /// <summary>
        /// Sets the camera projection and model view matrices.
        /// </summary>
        public static void SetMatrixGlInMeter(Camera.GlMatrix matrix)
        {
            if (_sdeCamera != null)
            {
                _sdeCamera.MatrixGlInMeter = matrix;
            }
        }

        /// <summary>
        /// Sets the background color of the view.
        /// </summary>
        /// <param name="color">Color struct</param>
        public static void SetBackgroundColor(Color color)
        {
            if (_sdeView != null)
            {
                _sdeView.SetBackgroundColor(color);
            }
        }

        public static void SetDefaultBackgroundColor()
        {
            if (_sdeView != null)
            {
                _sdeView.SetBackgroundColor(Color.FromRgb(63, 63, 63));
            }
        }

        public static void SetRenderHeight(double period)
        {
            if (_sdeView != null)
            {
                // Height colouring runs along the vertical axis through the origin, repeating
                // every period.
                _sdeView.SetRenderByHeightParameters(new Point3D(0, 0, 0), new Vector3D(0, 0, 1), period, true);
            }
        }

        public static void Pick(Picker picker)
        {
            _sdeView?.Pick(picker);
        }

        private static void FireEvent(EventHandler e, EventArgs args = null)
        {
            if (e == null)
                return;

            e(typeof(SdeViewHandler), args);
        }
    }

    /// <summary>
    /// Pairs a colour and a depth array of the same length for one rendered frame.
    /// </summary>
    public class SdeViewBuffer
    {
        public int[] ColorBuffer { get; }
        public int[] DepthBuffer { get; }

        public SdeViewBuffer(int[] colorBuffer, int[] depthBuffer)
        {
            ColorBuffer = colorBuffer;
            DepthBuffer = depthBuffer;
        }

        private SdeViewBuffer() { }
    }
}
