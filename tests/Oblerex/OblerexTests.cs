using System;
using Brimeto.Oblerex.Data.RawData;
using Brimeto.Oblerex.Geometry;
using Xunit;

namespace Tests.Oblerex
{
    public class OblerexTests
    {
        private static RDImage MakeImage()
        {
            var camera = new RDCamera
            {
                Optics = new OpticLens(OpticLens.LensType.Rectilinear, new double[] { 0, 0, 0, 0.02, 0, 0.001 }, BiVector3D.Zero, 1.0),
                MaxRows = 1000,
                MaxColumns = 800,
                PrincipalCenterPixels = new Vector3D(500, 400, -2000),
                VectorOffset = new Vector3D(0.01, 0.02, 0.03),
                BiVectorAngle = new BiVector3D(0.02, -0.01, 0.03),
            };
            return new RDImage(new Vector3D(1, 2, 3), new BiVector3D(0.1, 0.0, 0.4))
            {
                Camera = camera,
                SourceWidth = 800,
                SourceHeight = 1000,
                WidthPixels = 400,
                HeightPixels = 500,
            };
        }

        private static void AssertClose(Vector3D expected, Vector3D actual, double tolerance)
        {
            Assert.True((expected - actual).Magnitude < tolerance, $"expected {expected}, got {actual}");
        }

        [Fact]
        public void PixelToAngleThenAngleToPixelGivesTheSamePixel()
        {
            RDImage image = MakeImage();
            var pixel = new Vector3D(120, 300, 0);

            // A point 50 m out along the pixel's ray, seen from the lens.
            Vector3D point = image.LensPosition() + 50.0 * image.PixelToAngle(pixel);

            AssertClose(pixel, image.AngleToPixel(point), 1e-6);
        }

        [Fact]
        public void RayOutsideTheFieldOfViewHasNoPixel()
        {
            RDImage image = MakeImage();
            Vector3D behind = image.LensPosition() - 50.0 * image.PixelToAngle(new Vector3D(120, 300, 0));

            Assert.False(image.AngleToPixel(behind).IsValid);
        }

        [Fact]
        public void TransformMatricesAgreeWithSpinorRotation()
        {
            Spinor3D spinor = new BiVector3D(0.3, -0.2, 0.5).GetRotation();
            var v = new Vector3D(1, 2, 3);
            var shift = new Vector3D(4, 5, 6);
            var normal = new Matrix4D(Matrix4D.TransformType.Normal, 1.0, spinor, shift);
            var inverse = new Matrix4D(Matrix4D.TransformType.Inverse, 1.0, spinor, shift);

            AssertClose(spinor.RotateCCW(v) + shift, normal.TransformVector(v), 1e-12);
            AssertClose(v, inverse.TransformVector(normal.TransformVector(v)), 1e-12);
        }

        [Fact]
        public void AngleBetweenXAndYIsAQuarterTurnThatTakesXOntoY()
        {
            var x = new Vector3D(1, 0, 0);
            var y = new Vector3D(0, 1, 0);
            BiVector3D angle = Vector3D.AngleBetween(x, y);

            Assert.Equal(Math.PI / 2, angle.Magnitude, 12);
            AssertClose(y, OpticLens.RotateVector(x, angle), 1e-12);
            x.Rotate(angle);
            AssertClose(y, x, 1e-12);
        }

        [Fact]
        public void AngleBetweenOppositeVectorsIsAHalfTurn()
        {
            var x = new Vector3D(1, 0, 0);
            BiVector3D angle = Vector3D.AngleBetween(x, -x);

            Assert.Equal(Math.PI, angle.Magnitude, 12);
            AssertClose(-x, OpticLens.RotateVector(x, angle), 1e-12);
        }

        [Fact]
        public void RotateVectorKeepsThePartAlongTheAxis()
        {
            BiVector3D quarterTurnAboutZ = Vector3D.AngleBetween(new Vector3D(1, 0, 0), new Vector3D(0, 1, 0));

            AssertClose(new Vector3D(0, 1, 1), OpticLens.RotateVector(new Vector3D(1, 0, 1), quarterTurnAboutZ), 1e-12);
        }

        [Fact]
        public void SqrtOfTheIdentitySpinorIsTheIdentity()
        {
            Spinor3D root = new Spinor3D(1.0, BiVector3D.Zero).Sqrt();

            Assert.Equal(1.0, root.Scalar, 12);
        }

        private static RDCamera MakeCamera()
        {
            // The mounting is set before the sensor and principal center.
            return new RDCamera
            {
                Optics = new OpticLens(OpticLens.LensType.Rectilinear, new double[] { 0, 0, 0, 0 }, BiVector3D.Zero, 1.0),
                VectorOffset = Vector3D.Zero,
                BiVectorAngle = BiVector3D.Zero,
                MaxRows = 1000,
                MaxColumns = 800,
                PrincipalCenterPixels = new Vector3D(500, 400, -2000),
            };
        }

        [Fact]
        public void FieldOfViewFollowsASensorSetAfterTheMounting()
        {
            // About 84 degrees off the optical axis, far outside the sensor's field of view.
            Assert.False(MakeCamera().AngleToPixel(new Vector3D(1, 0, -0.1)).IsValid);
        }

        [Fact]
        public void CamerasWithTheSameFieldsAreEqualAndHashAlike()
        {
            RDCamera a = MakeCamera(), b = MakeCamera();

            Assert.True(a.Equals(b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
        }
    }
}
