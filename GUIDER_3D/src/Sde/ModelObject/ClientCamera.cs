/*
 * Stores a camera's zoom, position, target and two 4×4 matrices, the model view and the
 * projection. Each matrix can also be read or written as a flat array of sixteen doubles. Each
 * array getter builds a new array from the stored Matrix3D, and each setter rebuilds the whole
 * matrix from an array, so a get followed by a set returns the same matrix.
 */
using System.Windows.Media.Media3D;

namespace ProjectSally.Sde.ModelObject
{
    public class ClientCamera
    {
        public ClientCamera()
        {
            // Only the position gets a starting value, so CameraTarget starts at (0,0,0) and Zoom
            // at 0, which puts the camera 10 units along negative Y from its target.
            CameraPosition = new Point3D(0, -10, 0);
        }

        public double Zoom { get; set; }

        public Point3D CameraPosition { get; set; }

        public Point3D CameraTarget { get; set; }

        /// <summary>
        /// Backing field shared by ModelViewMatrix and ModelViewMatrixArray, so writing either one
        /// changes what the other returns.
        /// </summary>
        Matrix3D modelViewMatrix;
        public Matrix3D ModelViewMatrix
        {
            get => modelViewMatrix;
            set => modelViewMatrix = value;
        }

        /// <summary>
        /// Sixteen values in row order: M11 to M14, then M21 to M24, then M31 to M34, then OffsetX,
        /// OffsetY, OffsetZ, M44. The setter reads them back in the same order.
        /// </summary>
        public double[] ModelViewMatrixArray
        {
            get
            {
                // A fresh array is built on each read, so editing its entries does not change the
                // matrix until the array is assigned back through the setter.
                return new double[]
                {
                    modelViewMatrix.M11,
                    modelViewMatrix.M12,
                    modelViewMatrix.M13,
                    modelViewMatrix.M14,
                    modelViewMatrix.M21,
                    modelViewMatrix.M22,
                    modelViewMatrix.M23,
                    modelViewMatrix.M24,
                    modelViewMatrix.M31,
                    modelViewMatrix.M32,
                    modelViewMatrix.M33,
                    modelViewMatrix.M34,
                    modelViewMatrix.OffsetX,
                    modelViewMatrix.OffsetY,
                    modelViewMatrix.OffsetZ,
                    modelViewMatrix.M44
                };
            }
            set
            {
                // A null array is ignored; the array needs at least 16 entries, or an
                // IndexOutOfRangeException is thrown.
                if (value != null)
                {
                    // The Matrix3D constructor takes its arguments in the same order the getter
                    // writes them. Entries past index 15 are ignored.
                    modelViewMatrix = new Matrix3D(value[0], value[1], value[2], value[3],
                                                   value[4], value[5], value[6], value[7],
                                                   value[8], value[9], value[10], value[11],
                                                   value[12], value[13], value[14], value[15]);
                }
            }
        }

        Matrix3D projectionMatrix;
        public Matrix3D ProjectionMatrix
        {
            get => projectionMatrix;
            set => projectionMatrix = value;
        }

        /// <summary>
        /// Uses the same sixteen-value row order as ModelViewMatrixArray, with OffsetX, OffsetY,
        /// OffsetZ and M44 as the last four.
        /// </summary>
        public double[] ProjectionMatrixArray
        {
            get
            {
                return new double[]
                {
                    projectionMatrix.M11,
                    projectionMatrix.M12,
                    projectionMatrix.M13,
                    projectionMatrix.M14,
                    projectionMatrix.M21,
                    projectionMatrix.M22,
                    projectionMatrix.M23,
                    projectionMatrix.M24,
                    projectionMatrix.M31,
                    projectionMatrix.M32,
                    projectionMatrix.M33,
                    projectionMatrix.M34,
                    projectionMatrix.OffsetX,
                    projectionMatrix.OffsetY,
                    projectionMatrix.OffsetZ,
                    projectionMatrix.M44
                };
            }
            set
            {
                // A null array is ignored, and an array shorter than 16 throws
                // IndexOutOfRangeException, as in the model view setter.
                if (value != null)
                {
                    projectionMatrix = new Matrix3D(value[0], value[1], value[2], value[3],
                                                   value[4], value[5], value[6], value[7],
                                                   value[8], value[9], value[10], value[11],
                                                   value[12], value[13], value[14], value[15]);
                }
            }
        }
    }
}
