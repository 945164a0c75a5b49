using System;
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.ContractAdapters;
using Brimeto.Sil.Interfaces;
using Brimeto.Sil.SpatialImageProvider;
using Xunit;

namespace Tests.Ssi
{
    public class SpatialImageTests
    {
        [Fact]
        public void ImageMapsAPointToAPixelAndBack()
        {
            double rx, ry, rz;
            SpatialImageFactory.CreateTelescopeToInstrumentRotationProperty(0.3, 1.4, out rx, out ry, out rz);
            ISpatialImage image = SpatialImageFactory.CreateSpatialImage(
                new IntrinsicProperty(2000, 1500, 1000, 750, 3000),
                new IntrinsicDistortionProperty(LensType.seDiagonal, 1.0, 0.01, 0.001, 0, 0, 0, 0),
                new ImageProperty(0, 0, 2000, 1500, 1000, 750),
                new ExtrinsicCameraRelativeToTelescopeProperty(0.01, 0.02, -0.05, Math.PI / 2 + 0.001, -0.002, 0.003, 0, 0),
                new ExtrinsicTelescopeRelativeToInstrumentProperty(0, 0, 0.2, rx, ry, rz, 0),
                new ExtrinsicEdmRelativeToTelescopeProperty(0, 0, 0, 0, 0, 0),
                new CameraProperty(0.0000022));

            // A point 40 m out along the telescope's line of sight (ha 0.3, va 1.4), slightly off the centre.
            double x, y, z;
            SurveyAngles.AnglesToPoint(0.31, 1.39, 40.0, out x, out y, out z);

            double column, row;
            image.PointToPixel(x, y, z, out column, out row);
            Assert.InRange(column, 0.0, 1.0);
            Assert.InRange(row, 0.0, 1.0);

            double bx, by, bz;
            image.PixelToPoint(column, row, 40.0, out bx, out by, out bz);
            Assert.Equal(x, bx, 6);
            Assert.Equal(y, by, 6);
            Assert.Equal(z, bz, 6);

            double ha, va;
            image.PixelToAngles(column, row, 40.0, out ha, out va);
            Assert.Equal(0.31, ha, 9);
            Assert.Equal(1.39, va, 9);
        }

        [Fact]
        public void TelescopeBeamLandsOnTheTrackerOffsetWithATiltedEdm()
        {
            // 20 px right and 15 px down of the centre in a 1000 x 750 image; the EDM is tilted
            // slightly against the telescope.
            ISpatialImage image = SpatialImageFactory.CreateSpatialImage(
                new IntrinsicProperty(2000, 1500, 1000, 750, 3000),
                new IntrinsicDistortionProperty(LensType.seDiagonal, 1.0, 0, 0, 0, 0, 0, 0),
                new ImageProperty(0, 0, 2000, 1500, 1000, 750),
                new ExtrinsicCameraRelativeToTelescopeProperty(0, 0, 0, Math.PI / 2, 0, 0, 20, 15),
                new ExtrinsicTelescopeRelativeToInstrumentProperty(0, 0, 0, 0, 0, 0, 0),
                new ExtrinsicEdmRelativeToTelescopeProperty(0, 0, 0, 0.002, 0, 0.003),
                new CameraProperty(0.0000022));

            double column, row;
            image.GetTelescopeBeam(out column, out row);
            Assert.Equal(0.5 + 20.0 / 1000, column, 9);
            Assert.Equal(0.5 + 15.0 / 750, row, 9);
        }

        [Fact]
        public void AdaptersCarryEveryPropertyOfTheirContract()
        {
            var intrinsic = new IntrinsicPropertyAdapter(new IntrinsicProperty(11, 12, 13.5, 14.5, 15.5));
            Assert.Equal(new object[] { 11, 12, 13.5, 14.5, 15.5 }, new object[] {
                intrinsic.WidthInPixel, intrinsic.HeightInPixel, intrinsic.PrincipalPointColumnInPixel,
                intrinsic.PrincipalPointRowInPixel, intrinsic.PrincipalDistanceInPixel });

            var distortion = new IntrinsicDistortionPropertyAdapter(
                new IntrinsicDistortionProperty(LensType.seFisheye, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0));
            Assert.Equal(new object[] { LensType.seFisheye, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0 }, new object[] {
                distortion.Lens, distortion.AngularMagnification, distortion.Symmetric2, distortion.Symmetric4,
                distortion.Symmetric6, distortion.Symmetric8, distortion.AsymmetricRow, distortion.AsymmetricCol });

            var cropping = new ImagePropertyAdapter(new ImageProperty(1, 2, 3, 4, 5, 6));
            Assert.Equal(new object[] { 1, 2, 3, 4, 5, 6 }, new object[] {
                cropping.SourceColumnInPixel, cropping.SourceRowInPixel, cropping.SourceWidthInPixel,
                cropping.SourceHeightInPixel, cropping.ImageWidth, cropping.ImageHeight });

            var camera = new ExtrinsicCameraRelativeToTelescopePropertyAdapter(
                new ExtrinsicCameraRelativeToTelescopeProperty(1, 2, 3, 4, 5, 6, 7, 8));
            Assert.Equal(new object[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0, 8.0 }, new object[] {
                camera.CameraPositionX, camera.CameraPositionY, camera.CameraPositionZ, camera.CameraRotationX,
                camera.CameraRotationY, camera.CameraRotationZ, camera.HorizontalTrackerOffset, camera.VerticalTrackerOffset });

            var telescope = new ExtrinsicTelescopeRelativeToInstrumentPropertyAdapter(
                new ExtrinsicTelescopeRelativeToInstrumentProperty(1, 2, 3, 4, 5, 6, 7));
            Assert.Equal(new object[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0, 7.0 }, new object[] {
                telescope.PositionX, telescope.PositionY, telescope.PositionZ, telescope.RotationX,
                telescope.RotationY, telescope.RotationZ, telescope.Trunnion });

            var edm = new ExtrinsicEdmRelativeToTelescopePropertyAdapter(
                new ExtrinsicEdmRelativeToTelescopeProperty(1, 2, 3, 4, 5, 6));
            Assert.Equal(new object[] { 1.0, 2.0, 3.0, 4.0, 5.0, 6.0 }, new object[] {
                edm.EdmPositionX, edm.EdmPositionY, edm.EdmPositionZ, edm.EdmRotationX, edm.EdmRotationY, edm.EdmRotationZ });

            Assert.Equal(0.0000022, new CameraPropertyAdapter(new CameraProperty(0.0000022)).PixelSize);
        }
    }
}
