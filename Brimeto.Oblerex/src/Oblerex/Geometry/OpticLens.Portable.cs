using System;
using Brimeto.Geodetic.Math;
using DoubleComparer = Melvovex.TotalStation.Calc.Resection.DoubleComparer;

namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// This class defines a Lens to be used in the SIL definition.  It abstracts the forward and reverse
    /// projections for rays from 3D object points onto an image space and vice versa.
    /// </summary>
    public class OpticLens
    {
        public enum LensType
        {
            Unknown =0,
            Rectilinear =1,
            FTheta =2

        }


        #region members
        protected LensType  m_LensType;
        /// <summary>
        /// The default is five zero coefficients; ExitAngle only reads indices 3, 5, 7 and so on.
        /// </summary>
        protected double[]  m_LensDistortion = new Double[5] { 0, 0, 0, 0, 0 };
        protected BiVector3D m_DecenteringAngle = new BiVector3D(0, 0, 0);
        protected double m_AngularMagnification = 1.0;
        private const double m_Epsilon = 1e-12;
        #endregion

        #region factories
        /// <summary>
        /// Both the distortion array and the lens type are kept as given; the array is not copied,
        /// so the caller's array stays linked to this lens.
        /// </summary>
        public OpticLens(LensType lensType, double[] lensDistortion, BiVector3D decenteringAngle, double angularMagnification)
        {
            // In order to keep this a right handed coordinate system, we must have the decentering angle
            // only have rotations in x and y, otherwise we veer into world. Could allow rotation into Z,
            // however this would rotate us from camera system into projective space.
            if (decenteringAngle.Z != 0)
                throw new System.ArgumentOutOfRangeException("The decentering angle for the Z axis must be 0");
            
            // Ensure the lens distortion has ample values in it.
            if (lensDistortion.Length < 4)
                throw new System.ArgumentOutOfRangeException("The lens distortion parameters are too few");

            // Everything appears okay, copy the variables into the member variables
            m_LensType = lensType;
            // Held by reference, so later changes the caller makes to lensDistortion change this
            // lens.
            m_LensDistortion = lensDistortion;
            m_DecenteringAngle = decenteringAngle;
            m_AngularMagnification = angularMagnification;
        }

        /// <summary>
        /// Default Constructor required for inheritors
        /// </summary>
        public OpticLens(){}

        /// <summary>
        /// Copy constructor
        /// </summary>
        public OpticLens(OpticLens optics)
        {
            m_LensType = optics.m_LensType;
            // The copy constructor copies the array, unlike the main constructor.
            m_LensDistortion = (Double[])optics.m_LensDistortion.Clone();
            m_DecenteringAngle = optics.m_DecenteringAngle.Clone();
            m_AngularMagnification = optics.m_AngularMagnification;
        }

        public OpticLens Clone()
        {
            return new OpticLens(this);
        }
        #endregion

        #region properties
        public bool IsValid
        {
            get{
                bool validDistortion = true;
                foreach (double d in m_LensDistortion)
                {
                    if (double.IsNaN(d))
                    {
                        validDistortion = false;
                        break;
                    }
                }
                // A lens created with the default constructor has type Unknown and so is never
                // valid.
                return m_LensType != LensType.Unknown && validDistortion && m_DecenteringAngle.IsValid && !double.IsNaN(m_AngularMagnification);
            }
        }

        public OpticLens.LensType Type
        {
            get {return m_LensType;}

        }
        public Double AngularMagnification
        {
            get { return m_AngularMagnification; }
        }

        public Double[] LensDistortion
        {
            get { return (Double[])m_LensDistortion.Clone(); }
        }

        public BiVector3D DecenteringAngle
        {
            get { return m_DecenteringAngle.Clone(); }
        }
        #endregion

        #region methods

        /// <summary>
        /// Reflect the ray defined by fromVec, where the normal is defined as the normal rotated by
        /// angle.
        /// </summary>
        /// <param name="fromVec">defines the vector to rotate.</param>
        /// <param name="angle">defines the angle to rotate fromVec and the "reflection" vector.</param>
        /// <returns>Returns a 3D vector that is the reflection of the fromVec around the angle</returns>
        public static Vector3D RotateVector(Vector3D fromVec, BiVector3D angle)
        {
            if (!fromVec.IsValid || !angle.IsValid) return Vector3D.Invalid;
            // Below double machine epsilon the rotation is taken as zero, which avoids normalising
            // a zero-length dual.
            if (angle.Magnitude < 2.220446049250313e-16) return fromVec;
            
            // Create the normal vector to the rotation plane
            Vector3D normal = -angle.Dual.Direction;
            
            // Store the magnitude of the rotation angle
            Double magnitude = angle.Magnitude;
            
            // For this we take the trignometric angles wrt the angular magnitude
            Vector3D term1 = Math.Cos(magnitude) * fromVec;
            // The cosine, cross and axial terms together give a true rotation about the normal.
            Vector3D term2 = Math.Sin(magnitude) * (normal ^ fromVec);
            Vector3D term3 = (1.0 - Math.Cos(magnitude)) * (fromVec + (normal ^ (normal ^ fromVec)));
            return term1 + term2 + term3;
        }

        /// <summary>
        /// Converts the given object angles into output image frame angles using the polynomials/constants defined in the constructors.
        /// </summary>
        /// <param name="objectAngle">A Vector in position space representing the incoming ray path described by the polynomial</param>
        /// <returns>constAngles Vector in velocity space represnting the object angles converted to image space by the respective polynomials</returns>
        public BiVector3D ExitAngle(BiVector3D objectAngle)
        {
            // Ensure the lens and object angle are all valid
            if (!this.IsValid || !objectAngle.IsValid) return BiVector3D.Invalid;

            // Get the object angle & common exponent
            Double angle = objectAngle.Magnitude;
            // -theta squared is the base for the powers in the radial series, so each term
            // alternates in sign.
            Double commonExp = -angle * angle;

            // Get the magnification related term and if not calculated above then get the magnitude of the
            // FTheta and linear terms.
            BiVector3D term1 = BiVector3D.Zero;
            // Zero input skips the magnification term, so Atan and Direction are never called on a
            // zero vector.
            if (!objectAngle.Equals(BiVector3D.Zero))
            {
                switch(m_LensType)
                {
                    case LensType.Rectilinear:
                        term1 = m_AngularMagnification * objectAngle;
                        break;
                    case LensType.FTheta:
                        // The f-theta mapping uses the magnitude through Atan and keeps the
                        // input's direction; for example theta = 1 with magnification 2 gives a
                        // length of about 1.571.
                        term1 = m_AngularMagnification * System.Math.Atan(angle) * objectAngle.Direction;
                        break;
                    default:
                        throw new System.InvalidOperationException("The LensType is invalid for this operation");
                }
            }

            // Get the summation values required for the radial distortion.
            Double radialExpression = 0.0;
            Double scaledRadialDistance = commonExp;
            // The coefficient at index 3 multiplies -theta^2, the one at index 5 multiplies
            // theta^4, and so on; indices 0 to 2 and the even ones are never used here.
            for (int k = 3; k < m_LensDistortion.Length; k += 2)
            {
                radialExpression += m_LensDistortion[k] * scaledRadialDistance;
                scaledRadialDistance *= commonExp;
            }

            // Determine radial distortion, decentering and floating term angles based on common exponent
            BiVector3D term2 = radialExpression * objectAngle;
            // The decentering term grows as -2 * theta^2 * d.
            BiVector3D term3 = 2.0 * commonExp * m_DecenteringAngle;
            Spinor3D term4 = objectAngle & m_DecenteringAngle & objectAngle;
            // A sandwich of bivectors in the form a & d & a should have no scalar part; anything
            // above machine epsilon throws instead of being quietly dropped.
            if (Math.Abs(term4.Scalar) > 2.220446049250313e-16)
            {
                throw new System.InvalidOperationException("Decentering angle math error");
            }
            
            // Float out the bivector from the Spinor
            BiVector3D term5 = term4.BiVector;

            // Return the image angle
            return term1 + term2 + term3 + term5;
        }

        /// <summary>
        /// Converts the given image angles into input frame angles using the combined polynomials/constants defined in the constructors.
        /// </summary>
        /// <param name="imageAngle">A Vector in the velocity space representing the image angle to convert back</param>
        /// <returns>Vector in velocity space represnting the input/object space angles received by the camera</returns>
        public BiVector3D EntranceAngle(BiVector3D imageAngle)
        {
            // Check the lens and image angle are both valid
            if (!this.IsValid || !imageAngle.IsValid) return BiVector3D.Invalid;
            // Zero input returns at once; the Jacobian step size would otherwise be zero.
            if (imageAngle.Equals(BiVector3D.Zero)) return BiVector3D.Zero;
            
            // The iteration makes use of an initial guess of the object angle from imageAngle
            BiVector3D objectAngle = imageAngle;

            // Determine the magnitude of the entry vector
            Double imageAngleMag = objectAngle.Magnitude;
            BiVector3D imageDirection = objectAngle.Direction;

            // Guess that the object angle is the image angle corrected by magnification
            BiVector3D guess;
            if (this.m_LensType == LensType.Rectilinear)
            {
                // Rectilinear is linear in magnification, so dividing the image angle by it gives
                // the starting estimate.
                guess = objectAngle / m_AngularMagnification;
            }
            else if (this.m_LensType == LensType.FTheta)
            {
                if (imageAngleMag <= 2.220446049250313e-16)
                {
                    guess = BiVector3D.Zero;
                }
                else
                {
                    // Inverts the Atan mapping term: tan(|image| / magnification) along the image
                    // direction.
                    guess = System.Math.Tan(imageAngleMag / m_AngularMagnification) * imageDirection;
                }
            }
            else
            {
                throw new System.InvalidOperationException("The lens type is undefined");
            }

            //! Determine the change in the object angle magnitudes that we need for computing
            //! Jacobian angles and calculating an error value
            Double fracDelta = System.Math.Sqrt(2.220446049250313e-16);
            // The stop threshold is relative to the size of the first estimate, about 1.5e-8 of
            // it.
            Double minMag = fracDelta * guess.Magnitude;

            // Iterate though inverting the equation until output is in bounds
            for (int i = 0; i < 25; i++)
            {
                // The Jacobian is computed again at every step, which is a full Newton iteration
                // in x and y only; z is held at 0, in line with the constructor rule on
                // decentering.
                double[,] inverseJacobian = this.InverseJacobian(guess, fracDelta);

                BiVector3D errorAngle = (imageAngle - ExitAngle(guess));
                BiVector3D deltaAngle = new BiVector3D(
                    inverseJacobian[0, 0] * errorAngle.X + inverseJacobian[0, 1] * errorAngle.Y, 
                    inverseJacobian[1, 0] * errorAngle.X + inverseJacobian[1, 1] * errorAngle.Y, 
                    0.0
                    );
                
                guess += deltaAngle;
                // The loop stops after 25 steps even if it has not converged, and returns the last
                // estimate without saying so.
                if (deltaAngle.Magnitude < minMag)
                {
                    // We have iterated enough times.
                    break;
                }
            }
            return guess;
        }

        /// <summary>
        /// This function calculates the inverse of the Jacobian matrix that describes the object (entrance) angles
        /// to image protection angles as a Taylor's expansion around the given point. 
        /// </summary>
        /// <param name="objectAngle">A Vector in the velocity space representing the incoming entrance angle to move out.</param>
        /// <returns>2x2 matrix giving relation of angular errors along x and y object angles to angular errors along x and y image angles.</returns>
        private double[,] InverseJacobian(BiVector3D objectAngle, double fracDelta)
        {
            // Determine the magnitude of small change in object angle
            Double minMag = objectAngle.Magnitude * fracDelta;
            
            // Calculate the derivatives for angle error with respect to change in x and y angular errors 
            // from the exit angle to the input angle
            BiVector3D deltaObjectX = new BiVector3D(minMag, 0, 0);
            // The step is the magnitude times sqrt(eps), so the step is zero for a zero angle and
            // invDelta becomes infinite.
            BiVector3D deltaObjectY = new BiVector3D(0, minMag, 0);
            Double invDelta = 1.0 / (2.0 * minMag);
            // Central differences: (E(a+d) - E(a-d)) / 2d for each axis.
            BiVector3D dRx = new BiVector3D(ExitAngle(objectAngle + deltaObjectX) - ExitAngle(objectAngle - deltaObjectX));
            BiVector3D dRy = new BiVector3D(ExitAngle(objectAngle + deltaObjectY) - ExitAngle(objectAngle - deltaObjectY));
            BiVector3D dX = invDelta * dRx;
            BiVector3D dY = invDelta * dRy;

            // Calculate the Jacobian for the 2D case from the input space into 3D image space.
            double[,] j = { { dX.X, dX.Y },
                            { dY.X, dY.Y } };
            
            // Now Determine the Inverse of J
            double k = j[0, 0] * j[1, 1] - j[0, 1] * j[1, 0];
            double invK = 1.0 / k;
            // Double.MinValue is the most negative double, so this test passes for any k that is
            // not NaN; a zero k reaches the division above and gives infinities.
            if (System.Math.Abs(k) > System.Double.MinValue )
            {
                // Closed-form 2x2 inverse: the adjugate divided by the determinant.
                return new double[,] { { j[1, 1] * invK, -j[0, 1] * invK }, { -j[1, 0] * invK, j[0, 0] * invK } };
            }
            else
            {
                return new double[,] { { Double.NaN, Double.NaN }, { Double.NaN, Double.NaN } };
            }
        }
        #endregion

        #region overrides
        public override bool Equals(object obj)
        {
            var rhs = obj as OpticLens;
            if (rhs == null) return false;
            bool eq;

            // Magnification is compared with a tolerance of 1e-12; the distortion terms are
            // compared exactly.
            eq = DoubleComparer.Equals(this.m_AngularMagnification, rhs.m_AngularMagnification, m_Epsilon);
            if (!eq) return false;
            eq = this.m_DecenteringAngle.Equals(rhs.m_DecenteringAngle);
            if (!eq) return false;
            if (this.m_LensDistortion.Length != rhs.m_LensDistortion.Length) return false;
            for (int i = 0; i < this.m_LensDistortion.Length; ++i)
            {
                // LensDistortion returns a copy of the array every time it is read inside this
                // loop.
                if (this.m_LensDistortion[i] != rhs.LensDistortion[i]) return false;
            }

            if (this.m_LensType != rhs.m_LensType) return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            // Only fields that Equals compares exactly by value are used, so equal lenses give the
            // same hash code.
            return this.m_LensDistortion.Length
                + this.m_LensType.GetHashCode();
        }
        #endregion
    }
}
