/*
 * Builds spatial image objects that map between pixels and instrument coordinates, and offers
 * helpers that combine rotations given as X/Y/Z rotation triples. Every CreateSpatialImage
 * overload first calls CheckLicense, then passes its arguments to a SpatialImageTbc constructor,
 * using null for any part it does not take. The id stored by SetApplicationId is static state
 * shared by all callers, and the license check reads it, so it has to be set before creating
 * images. The rotation helpers wrap each triple in a Spinor3D, combine them with the & operator
 * and read the result back with GetAngle.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Sil.Interfaces;
using Brimeto.Oblerex.Geometry;

namespace Brimeto.Sil.SpatialImageProvider
{
    /// <summary>
    /// Create implementation for ISpatialImage.
    /// </summary>
    public class SpatialImageFactory
    {

        /// <summary>
        /// Reports the license state by running CheckLicense and turning any exception into false;
        /// it does not read the bool that isLicenseOk returns.
        /// </summary>
        public static bool IsLicensed()
        {
            try
            {
                CheckLicense();
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overwrites the single static id that isLicenseOk compares, for every caller in the
        /// process; the value is not checked here.
        /// </summary>
        public static void SetApplicationId(string applicationId)
        {
            appGuid = applicationId;
        }


        /// <summary>
        /// Creates the spatial image.
        /// </summary>
        /// <param name="intrinsic">The intrinsic data.</param>
        /// <param name="extrinsic">The extrinsic data.</param>
        /// <param name="optionalProperties">The optional properties.</param>
        /// <returns>
        /// A ISpatialImage implementation.
        /// </returns>
        public static ISpatialImage CreateSpatialImage(
            IIntrinsicProperty intrinsic,
            IExtrinsicCameraRelativeToTelescopeProperty extrinsic,
            params IOptionalSpatialImagingProperty[] optionalProperties)
        {
            CheckLicense();
            // Each optional kind is found by interface type with SingleOrDefault. A kind that is
            // absent becomes null, and the constructor replaces it with a default. Two items of
            // the same kind throw InvalidOperationException. An object that implements several of
            // these interfaces fills several slots.
            return new SpatialImageTbc(
                intrinsic,
                optionalProperties.OfType<IIntrinsicDistortionProperty>().SingleOrDefault(),
                optionalProperties.OfType<IImageProperty>().SingleOrDefault(),
                extrinsic,
                optionalProperties.OfType<IExtrinsicTelescopeRelativeToInstrumentProperty>().SingleOrDefault(),
                optionalProperties.OfType<IExtrinsicEdmRelativeToTelescopeProperty>().SingleOrDefault(),
                optionalProperties.OfType<ICameraProperty>().SingleOrDefault());
        }

        /// <summary>
        /// Creates an instance of SpatialImageTbc.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="extrinsic">The extrinsic.</param>
        /// <returns>An instance of SpatialImageTbc</returns>
        public static ISpatialImage CreateSpatialImage(
            IIntrinsicProperty intrinsic,
            IExtrinsicCameraRelativeToTelescopeProperty extrinsic)
        {
            CheckLicense();
            // Distortion, cropping, telescope pose and camera come from the constructor's
            // defaults, and no EDM pose is set.
            return new SpatialImageTbc(intrinsic, extrinsic);
        }

        /// <summary>
        /// Creates an instance of SpatialImageTbc.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="distortion">The distortion.</param>
        /// <param name="extrinsic">The extrinsic.</param>
        /// <param name="telescopeRelativeToInstrument">The telescope relative to instrument.</param>
        /// <param name="camera">The camera.</param>
        /// <returns>An instance of SpatialImageTbc</returns>
        public static ISpatialImage CreateSpatialImage(
            IIntrinsicProperty intrinsic,
            IIntrinsicDistortionProperty distortion,
            IExtrinsicCameraRelativeToTelescopeProperty extrinsic,
            IExtrinsicTelescopeRelativeToInstrumentProperty telescopeRelativeToInstrument,
            ICameraProperty camera)
        {
            CheckLicense();
            // A null cropping makes the constructor use the full intrinsic width and height as the
            // image. No EDM pose is passed.
            return new SpatialImageTbc(
                intrinsic, distortion, null, extrinsic, telescopeRelativeToInstrument, camera);
        }

        /// <summary>
        /// Creates an instance of SpatialImageTbc.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="distortion">The distortion.</param>
        /// <param name="cropping">The cropping.</param>
        /// <param name="extrinsic">The extrinsic.</param>
        /// <param name="telescopeRelativeToInstrument">The telescope relative to instrument.</param>
        /// <param name="edmRelativeToTelescope">The edm relative to telescope.</param>
        /// <param name="camera">The camera.</param>
        /// <returns>An instance of SpatialImageTbc</returns>
        public static ISpatialImage CreateSpatialImage(
            IIntrinsicProperty intrinsic,
            IIntrinsicDistortionProperty distortion,
            IImageProperty cropping,
            IExtrinsicCameraRelativeToTelescopeProperty extrinsic,
            IExtrinsicTelescopeRelativeToInstrumentProperty telescopeRelativeToInstrument,
            IExtrinsicEdmRelativeToTelescopeProperty edmRelativeToTelescope,
            ICameraProperty camera)
        {
            CheckLicense();
            // Apart from the params overload, this is the only overload that passes an EDM pose.
            // With an EDM pose, the constructor resets the cross offsets and computes them again
            // from the EDM beam.
            return new SpatialImageTbc(
                intrinsic,
                distortion,
                cropping,
                extrinsic,
                telescopeRelativeToInstrument,
                edmRelativeToTelescope,
                camera);
        }

        /// <summary>
        /// Creates an instance of SpatialImageTbc.
        /// </summary>
        /// <param name="intrinsic">The intrinsic.</param>
        /// <param name="distortion">The distortion.</param>
        /// <param name="cropping">The cropping.</param>
        /// <param name="extrinsic">The extrinsic.</param>
        /// <param name="telescopeRelativeToInstrument">The telescope relative to instrument.</param>
        /// <param name="camera">The camera.</param>
        /// <returns>An instance of SpatialImageTbc</returns>
        public static ISpatialImage CreateSpatialImage(
            IIntrinsicProperty intrinsic,
            IIntrinsicDistortionProperty distortion,
            IImageProperty cropping,
            IExtrinsicCameraRelativeToTelescopeProperty extrinsic,
            IExtrinsicTelescopeRelativeToInstrumentProperty telescopeRelativeToInstrument,
            ICameraProperty camera)
        {
            CheckLicense();
            // Same as the seven-argument overload, but it uses the constructor without EDM data.
            return new SpatialImageTbc(
                intrinsic, distortion, cropping, extrinsic, telescopeRelativeToInstrument, camera);
        }

        #region License Check

        private static readonly Guid silComponentGuid = new Guid("4BEC3006-EE57-4472-90E2-E7BB309D5A82");
        /// <summary>
        /// Stays empty until SetApplicationId is called, and isLicenseOk compares it against a
        /// fixed string.
        /// </summary>
        private static string appGuid = "";

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it stays a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckLicense()
        {
            isLicenseOk();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool isLicenseOk()
        {
            // Uses ordinal string equality, so a null id gives false rather than throwing.
            if (appGuid == "YOUR-APPLICATION-ID")
            {
                return true;
            }
            return false;
        }
        #endregion
        #region Obsolete methods

        /// <summary>
        /// Takes horizontal angle ha and vertical angle va in radians. It tilts about X by π/2 − va
        /// and turns about Z by −ha, then combines the two into one rotation. The out values are
        /// that rotation's X, Y and Z angle components, in the same triple form the other helpers
        /// accept.
        /// </summary>
        public static void CreateTelescopeToInstrumentRotationProperty(
            double ha,
            double va,
            out double rotationX,
            out double rotationY,
            out double rotationZ)
        {
            Spinor3D telescopeRotation =
                new Spinor3D(new BiVector3D(Math.PI / 2 - va, 0, 0));

            Spinor3D instrumentRotation = new Spinor3D(new BiVector3D(0, 0, -ha));

            // Rotations about different axes do not commute, so swapping the operands of & gives a
            // different pose.
            var rot = telescopeRotation & instrumentRotation;
            var angle = rot.GetAngle();

            rotationX = angle.X;
            rotationY = angle.Y;
            rotationZ = angle.Z;
        }

        /// <summary>
        /// Adds a rotation about Y by angle, in radians, to an existing rotation triple. It
        /// overwrites all three ref arguments with the combined result.
        /// </summary>
        public static void RotateArroundY(ref double rotationX, ref double rotationY, ref double rotationZ, double angle)
        {
            Spinor3D rotation = new Spinor3D(new BiVector3D(rotationX, rotationY, rotationZ));
            Spinor3D rotationArroundY = new Spinor3D(new BiVector3D(0, angle, 0));

            // The added rotation is the left operand here, and also in RotateArroundZ. Keep this
            // order so both helpers apply the extra turn the same way relative to the existing
            // pose.
            var rot = rotationArroundY & rotation;

            var angles = rot.GetAngle();
            rotationX = angles.X;
            rotationY = angles.Y;
            rotationZ = angles.Z;
        }

        /// <summary>
        /// Same as RotateArroundY, but the extra rotation is about Z, and the three ref values are
        /// replaced with the combined triple.
        /// </summary>
        public static void RotateArroundZ(ref double rotationX, ref double rotationY, ref double rotationZ, double angle)
        {
            Spinor3D rotation = new Spinor3D(new BiVector3D(rotationX, rotationY, rotationZ));
            Spinor3D rotationArroundZ = new Spinor3D(new BiVector3D(0, 0, angle));

            var rot = rotationArroundZ & rotation;

            var angles = rot.GetAngle();
            rotationX = angles.X;
            rotationY = angles.Y;
            rotationZ = angles.Z;
        }

        #endregion
    }
}
