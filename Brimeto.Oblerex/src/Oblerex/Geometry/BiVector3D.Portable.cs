using System;

namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// A three-component bivector stored in f, g, h, which are also what X, Y and Z return; the
    /// spinor, matrix and lens code all pass it as an IVector3D.
    /// </summary>
    public struct BiVector3D:IVector3D
    {
        #region Vector Components

        public double f;
        public double g;
        public double h;

        #endregion

        #region Constructors
        public BiVector3D(BiVector3D vector) : this(vector.f, vector.g, vector.h) { }

        public BiVector3D(double f, double g, double h)
        {
            this.f = f;
            this.g = g;
            this.h = h;
        }

        /// <summary>
        /// values must hold at least three elements, and only the first three are read.
        /// </summary>
        public BiVector3D(double[] values) : this(values[0], values[1], values[2]) {}
        #endregion

        #region Rotation
        /// <summary>
        /// The bivector represents the plane of rotation about 'rotationAxis', scaled by 'rotationAngle'.
        /// </summary>
        /// <param name="rotationAxis"></param>
        /// <param name="rotationAngle"></param>
        public BiVector3D(Vector3D rotationAxis, double rotationAngle)
        {
            // The axis is normalised first, so only its direction counts and the length of the
            // result equals rotationAngle; for example an axis (0,0,5) with angle 0.3 gives
            // (0,0,0.3).
            Vector3D rotationDirection = rotationAxis.Direction;
            f = rotationAngle*rotationDirection.f;
            g = rotationAngle*rotationDirection.g;
            h = rotationAngle*rotationDirection.h;
        }
        #endregion

        #region Implementatation and Overrides
        public BiVector3D Clone()
        { return new BiVector3D(f, g, h); }

        /// <summary>
        /// Returns 'true' if all the components are valid double values, otherwise
        /// 'false'.
        /// </summary>
        public bool IsValid
        { get { return Vector3D.Valid(this); } }
        #endregion

        #region Special Vector
        /// <summary>
        /// Get a zero vector, that is a vector whose components are all 0.0.
        /// </summary>
        public static BiVector3D Zero
        {get { return new BiVector3D(0.0, 0.0, 0.0);}}
 
        /// <summary>
        /// Get an invalid vector, that is a vector whose components are all NaN.
        /// </summary>
        public static BiVector3D Invalid
        {get { return new BiVector3D(Double.NaN, Double.NaN, Double.NaN);}}

        /// <summary>
        /// The dual of the BiVector (which is a vector)
        /// </summary>
        public Vector3D Dual
        { get { return new Vector3D(-f, -g, -h); }}

        #endregion

        #region Equality and Hashing
        /// <summary>
        /// Returns 'true' when the 'object' is a BiVector3D that equals this,
        /// 'false' otherwise.
        /// 
        /// Calls the Vector3D.Equals() static member function for the comparison.
        /// </summary>
        /// <param name="comparison">
        /// the 'object' to be compare for equality with this
        /// BiVector3D.
        ///
        /// This is required for the BiVector3D class to function correctly as
        /// a key for collections.
        /// </param>  
        /// <returns>
        /// Returns 'true' if the 'object' is a BiVector3D that equals this,
        /// 'false' otherwise.
        /// </returns>
        public override bool Equals(object comparison)
        {
            // Only a boxed BiVector3D can be equal; a Vector3D with the same components is never
            // equal to it.
            return !(comparison is BiVector3D)?false
                                             :Vector3D.Equals((IVector3D)this, (IVector3D)comparison);
        }

        /// <summary>
        /// Returns the sum of the base hash code and the x, y and z
        /// double data members::GetHashCode()
        /// 
        /// This function is used to be able to use the BiVector3D class as a
        /// key.
        /// </summary>                 
        /// <returns>
        /// The sum of the base hash code and the x, y and z double
        /// data members::GetHashCode().
        /// </returns>
        public override int GetHashCode()
        { return base.GetHashCode()+f.GetHashCode()+g.GetHashCode()+h.GetHashCode(); }
        #endregion
 
        #region Basic Properties
        /// <summary>
        /// This property calculates the magnitude of the BiVector3D.
        /// </summary>
        public double Magnitude
        { get { return Vector3D.GetMagnitude(this); }}

        /// <summary>
        /// Returns the spinor required to rotate about the plane of the BiVector by
        /// the angle defined by the magnitude of the BiVector
        /// </summary>
        public Spinor3D GetRotation()
        { return Spinor3D.Exponential(0.5 * this); }

        /// <summary>
        /// Normalises through the IVector3D helper and wraps the result, so a zero bivector gives
        /// whatever Vector3D.GetDirection returns for zero length.
        /// </summary>
        public BiVector3D Direction
        { get { return new BiVector3D(Vector3D.GetDirection(this));} }
        #endregion

        #region Basic Operations
        /// <summary>
        /// Negates all the components of the vector.
        /// </summary>
        public void Negate()
        {
            f = -f;
            g = -g;
            h = -h;
        }

        /// <summary>
        /// Returns the minimal angle represented by the bivector using the Exponential Mapping to define
        /// the interpolating rotaitons.
        /// </summary>
        public BiVector3D Minimum
        {
            // Halving the bivector before taking the exponential gives the spinor of a rotation by
            // the full magnitude; Minimum then brings that spinor to its least-angle form before
            // it is turned back into an angle.
            get { return Spinor3D.Exponential(0.5 * this).Minimum.GetAngle(); }
        }

        #endregion

        #region Operators
    
        public static BiVector3D operator *(double lhs, BiVector3D rhs)
        { return new BiVector3D(lhs*rhs.f, lhs*rhs.g, lhs*rhs.h); }

        public static BiVector3D operator *(BiVector3D lhs, double rhs)
        { return new BiVector3D(rhs*lhs.f, rhs*lhs.g, rhs*lhs.h); }

        /// <summary>
        /// Divides a BiVector by a scalar value to return a new BiVector.
        /// </summary>
        /// <param name="vector">The BiVector to be divided.</param>
        /// <param name="scalar">The scalar value to divide by.</param>
        /// <returns>A new BiVector whose components are the result of the division.</returns>
        public static BiVector3D operator /(BiVector3D vector, double scalar)
        {
            // One division and three multiplications; a scalar of 0 gives infinite or NaN
            // components and does not throw.
            double inverse = 1.0 / scalar;
            return new BiVector3D(vector.f * inverse, vector.g * inverse, vector.h * inverse);
        }

        /// <summary>
        /// Returns a SpinorDual whose components are the result of the geometric product of
        /// the left hand side BiVector with the right hand side Vector.
        /// </summary>
        public static SpinorDual3D operator & (BiVector3D lhs, Vector3D rhs)
        {
            return new SpinorDual3D(
                Vector3D.OuterProduct(lhs, rhs), 
                Vector3D.InnerProduct(lhs, rhs)
               );
        }

        /// <summary>
        /// Returns a Spinor3D volicity that results from the geometric product of this with another bivector.
        /// </summary>
        public static Spinor3D  operator & (BiVector3D lhs, BiVector3D rhs)
        {
            // The scalar part is negated because the inner product of two bivectors is minus that
            // of their vector components; for example (0,0,1) & (0,0,1) has scalar -1.
            return new Spinor3D( -Vector3D.InnerProduct(lhs, rhs),
                                  Vector3D.OuterProduct(lhs, rhs));
        }

        /// <summary>
        /// Geometric product of the bivector quantity against a volicity to give result in both.
        /// </summary>
        public static Spinor3D operator &(BiVector3D lhs, Spinor3D rhs)
        {
            // The scalar part of the spinor scales lhs directly, and the outer product with the
            // spinor's bivector part is added component by component.
            double[] bivector = Vector3D.OuterProduct(lhs, rhs);
            return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs),
                                 lhs.f * rhs.Scalar + bivector[0],
                                 lhs.g * rhs.Scalar + bivector[1],
                                 lhs.h * rhs.Scalar + bivector[2]);
        }

        /// <summary>
        /// Returns a double whose value is the result of the inner product of two BiVectors lhs and rhs.
        /// </summary>
        public static double operator *(BiVector3D lhs, BiVector3D rhs)
        {
            // Same sign rule as the geometric product: two equal unit bivectors give -1.
            return -Vector3D.InnerProduct(lhs, rhs);
        }

        public static BiVector3D operator ^ (BiVector3D lhs, BiVector3D rhs)
        {
            // Uses the array constructor, so OuterProduct has to return at least three values.
            return new BiVector3D(Vector3D.OuterProduct(lhs, rhs));
        }

  
        /// <summary>
        /// Returns a new BiVector3D whose components are the sum of the
        /// two BiVector3D's.
        /// </summary>
        public static BiVector3D operator +(BiVector3D lhs, BiVector3D rhs)
        { return new BiVector3D(lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h); }
 
        /// <summary>
        /// Returns a new BiVector3D whose components are the difference of the
        /// two BiVector3D's.
        /// </summary>
        public static BiVector3D operator -(BiVector3D lhs, BiVector3D rhs)
        { return new BiVector3D(lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h); }
        public static BiVector3D operator -(BiVector3D rhs)
        { return new BiVector3D(-rhs.f, -rhs.g, -rhs.h); }
 
        #endregion
 
        #region Diagnostic
        /// <summary>
        /// Produces a string of the form "BiVector:x, y, z" from all the components of the
        /// bivector.
        /// </summary>
        /// <returns>
        /// A string of the form "BiVector:x, y, z", where x, y, z represent the double
        /// component values of this BiVector3D.
        /// </returns>
        public override string ToString()
        { return "BiVector:"+f+", "+g+", "+h; }

        #endregion

        #region IVector3D Members

        public double X
        {
            get { return this.f; }
        }

        public double Y
        {
            get { return this.g; }
        }

        public double Z
        {
            get { return this.h; }
        }
        #endregion

    }

}
