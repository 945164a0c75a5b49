/*
 * Represents 3D rotations as a scalar plus a bivector (f, g, h), composes them with the & product
 * and applies them to Vector3D values as s & v & Reverse, which passes through SpinorDual3D and
 * keeps only its vector part. Angles move in and out through Exponential and Logarithm: the
 * BiVector3D constructor exponentiates half the bivector, so a bivector of length θ becomes a
 * spinor with scalar cos(θ/2), and GetAngle doubles the logarithm to get θ back. ComputeRotation
 * builds a spinor from two pairs of vectors by taking square roots of vector products, and the
 * static GetAngle applies it to the columns of a 3x3 matrix. X, Y and Z expose only the bivector
 * part, so the shared Vector3D helpers (Valid, InnerProduct, OuterProduct, Equals) ignore the
 * scalar, which each member checks or adds separately. A NaN component marks a spinor invalid, and
 * RotateCW, RotateCCW and MatrixCW then act as the identity.
 */
#region using directives

using System;
using System.Diagnostics;
using Brimeto.Geodetic.Math;
using DoubleComparer = Melvovex.TotalStation.Calc.Resection.DoubleComparer;

#endregion

namespace Brimeto.Oblerex.Geometry
{
  [DebuggerDisplay("Spinor3D = Scalar:{scalar}  BiVector:{f}, {g}, {h}")]
  public struct Spinor3D : IVector3D
  {
    /// <summary>
    /// Scalar part; for a unit spinor built by Exponential it is the cosine of half the rotation
    /// angle.
    /// </summary>
    public double scalar;
    /// <summary>
    /// Bivector components, also read back as X, Y and Z by the IVector3D helpers.
    /// </summary>
    public double f;
    public double g;
    public double h;

    public Spinor3D(Spinor3D spinor)
      : this(spinor.scalar, spinor.f, spinor.g, spinor.h)
    {
    }

    public Spinor3D(double scalar, double f, double g , double h)
    {
      this.scalar = scalar;
      this.f = f;
      this.g = g;
      this.h = h;
    }

    /// <summary>
    /// Reads the first three elements as f, g and h; a shorter array throws
    /// IndexOutOfRangeException and extra elements are ignored.
    /// </summary>
    public Spinor3D(double scalar, double[] values)
      : this(scalar, values[0], values[1], values[2])
    {
    }
    //********************************************************************
    public Spinor3D(BiVector3D biVector)
      : this(Exponential(0.5 * biVector))
    {
    }
    //********************************************************************
    public Spinor3D(double scalar, BiVector3D biVector)
      : this(scalar, biVector.f, biVector.g, biVector.h)
    {
    }
    //********************************************************************
    public Spinor3D Clone()
    {
      return new Spinor3D(scalar, f, g, h);
    }
    //********************************************************************
    public double Scalar
    {
      get { return scalar; }
      set { scalar = value; }
    }
    //********************************************************************
    public BiVector3D BiVector
    {
      get { return new BiVector3D(f, g, h); }
    }
    //********************************************************************
    public bool IsValid
    {
      // Only NaN makes a spinor invalid; infinite components pass.
      get { return !Double.IsNaN(scalar) && Vector3D.Valid(this); }
    }
    //********************************************************************

    public static Spinor3D Zero
    {
      // Returns the identity rotation: & with it on either side returns the other operand, and
      // RotateCW leaves vectors unchanged.
      get { return new Spinor3D(1.0, 0.0, 0.0, 0.0); }
    }
    //********************************************************************
    public Spinor3D Reverse
    {
      // For any spinor, s & s.Reverse has scalar s² + |b|² (Magnitude squared) and a zero
      // bivector, so for a unit spinor Reverse is the inverse rotation.
      get { return new Spinor3D(scalar, -f, -g, -h); }
    }
    //********************************************************************

    public Spinor3D Unit()
    {
      // Divides all four components by Magnitude; e.g. (0, 3, 0, 4) has Magnitude 5 and becomes
      // (0, 0.6, 0, 0.8).
      return (1.0 / Magnitude) * this;
    }
    //********************************************************************
    public double[,] MatrixCCW
    {
      // Reversing negates only the sf, sg and sh terms of MatrixCW, so this is always the
      // transpose of MatrixCW.
      get { return Reverse.MatrixCW; }
    }
    //********************************************************************
    public double[,] MatrixCW
    {
      get
      {
        // A new array is built on each access, so changing it does not affect the spinor.
        double[,] matrix = new double[3, 3];
        // A NaN component makes the whole matrix the identity instead of spreading NaN.
        if (IsValid)
        {
          // Every entry is quadratic in the components, so AlternateForm gives the same matrix and
          // a non-unit spinor scales every entry by Magnitude squared.
          double s2 = scalar * scalar;
          double f2 = f * f;
          double g2 = g * g;
          double h2 = h * h;
          double sf = scalar * f;
          double sg = scalar * g;
          double sh = scalar * h;
          double fg = f * g;
          double fh = f * h;
          double gh = g * h;

          // For (cos(θ/2), 0, 0, sin(θ/2)): [0,0] = cos θ, [0,1] = sin θ, [1,0] = -sin θ, [1,1] =
          // cos θ and [2,2] = 1.
          matrix[0, 0] = (s2 + f2) - g2 - h2;
          matrix[0, 1] = 2 * (fg + sh);
          matrix[0, 2] = 2 * (fh - sg);
          matrix[1, 0] = 2 * (fg - sh);
          matrix[1, 1] = (s2 - f2) + g2 - h2;
          matrix[1, 2] = 2 * (gh + sf);
          matrix[2, 0] = 2 * (fh + sg);
          matrix[2, 1] = 2 * (gh - sf);
          matrix[2, 2] = (s2 - f2) - g2 + h2;
        }
        else
        {
          matrix[0, 0] = 1.0;
          matrix[0, 1] = 0.0;
          matrix[0, 2] = 0.0;
          matrix[1, 0] = 0.0;
          matrix[1, 1] = 1.0;
          matrix[1, 2] = 0.0;
          matrix[2, 0] = 0.0;
          matrix[2, 1] = 0.0;
          matrix[2, 2] = 1.0;
        }
        return matrix;
      }
    }
    //********************************************************************
    public override bool Equals(Object comparison)
    {
      // Test whether the two objects are of compatible types.
      if (comparison is Spinor3D)
      {
        // 'comparison' is known only to be an object, so we have to  
        // cast it to a Spinor3D in order to compare to another Spinor3D.
        Spinor3D spinor = (Spinor3D) comparison;

        // Test whether the scalars are compatible: 
        if (!DoubleComparer.Equals(scalar, spinor.scalar, DoubleComparer.SignificantDigits._13, 1e-12))
          return false;

        // Test whether the BiVectors are compatible: 
        if (!Vector3D.Equals(this, spinor))
          return false;

        // If we get here, the objects are compatible.
        return true;
      }
      else
        return false;
    }
    //********************************************************************

    public override int GetHashCode()
    {
      return base.GetHashCode() + scalar.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
    }
    //********************************************************************

    public double Magnitude
    {
      get
      {
        // The InnerProduct covers only f, g and h because X, Y and Z map to them; the scalar is
        // added separately.
        return Math.Sqrt(scalar * scalar + Vector3D.InnerProduct(this, this));
      }
    }
    //********************************************************************

    public BiVector3D GetAngle()
    {
      // Logarithm's bivector is the half angle along the unit bivector, so doubling gives the full
      // angle: (cos 0.5, sin 0.5, 0, 0) gives 1.0 along f. Passing true turns a pure negative
      // scalar into a zero angle instead of NaN; the log-magnitude scalar is dropped.
      return 2 * Logarithm(true).BiVector;
    }
    //********************************************************************

    public static BiVector3D GetAngle(double[,] matrixCCW)
    {
      // Our goal: for a given matrixCCW, return a rotation angle (BiVector3D)
      // such that matrixCCW = new Spinor3D(angle.Exponential()).RotateMatrixCCW().
      //
      // Sanity checking on the matrix.
      if (matrixCCW == null || matrixCCW.Rank != 2 || matrixCCW.GetUpperBound(0) != 2 || matrixCCW.GetUpperBound(1) != 2)
        throw new ArgumentException("Rotation matrix is not a 3x3");

      // Extract the local x, y and z vectors from the matrix:
      Vector3D Ai = new Vector3D(new double[] {matrixCCW[0, 0], matrixCCW[1, 0], matrixCCW[2, 0]});
      // Like Ai, Bi and Ci are columns, not rows, of matrixCCW: the images of the y and z axes.
      Vector3D Bi = new Vector3D(new double[] {matrixCCW[0, 1], matrixCCW[1, 1], matrixCCW[2, 1]});
      Vector3D Ci = new Vector3D(new double[] {matrixCCW[0, 2], matrixCCW[1, 2], matrixCCW[2, 2]});

      if ((!Ai.IsValid) || (!Bi.IsValid) || (!Ci.IsValid))
        throw new ArgumentException("Rotation matrix is not valid");

      // Make sure it's not the zero matrix and it's a pure rotation matrix:
      double magA = Ai.Magnitude;
      // Is the magnitude sufficiently close to zero?  Highly unlikely but test anyway:
      double ZERO = 1e-100; 
      // The relative tolerance below is scaled by magA, so a zero first column must be rejected
      // first.
      if (magA < ZERO )
        throw new ArgumentException("Rotation matrix is zero");
      // Is the matrix a pure rotation matrix?
      double MAX_ERROR_FROM_PURE_ROTATION_MATRIX_RATIO = 1e-7;
      // Only column lengths are compared, relative to the first: with magA = 2 the others must lie
      // within 2e-7 of 2. A uniformly scaled matrix passes because the columns are normalized
      // next.
      if (Math.Abs(Bi.Magnitude - magA) > MAX_ERROR_FROM_PURE_ROTATION_MATRIX_RATIO * magA ||
          Math.Abs(Ci.Magnitude - magA) > MAX_ERROR_FROM_PURE_ROTATION_MATRIX_RATIO * magA)
        throw new ArgumentException("Rotation matrix is not a pure rotation");

      // Compute Ai, Bi and Ci as unit vectors.
      Ai = Ai.Direction;
      Bi = Bi.Direction;
      Ci = Ci.Direction;

      // Define the x, y and z axes.
      Vector3D X = new Vector3D(new double[] {1.0, 0.0, 0.0});
      Vector3D Y = new Vector3D(new double[] {0.0, 1.0, 0.0});
      Vector3D Z = new Vector3D(new double[] {0.0, 0.0, 1.0});

      // Compute the rotation from three different pairs of axes (XY, XZ and YZ),
      // then take the two angles that lie closest to each other and average them.
      BiVector3D[] rotationAngleArray = new BiVector3D[3];

      // Each call matches one pair of axes to the corresponding pair of columns, giving three
      // estimates of the same rotation.
      Spinor3D spinorXY = ComputeRotation(X, Y, Ai, Bi);
      rotationAngleArray[0] = spinorXY.GetAngle();

      Spinor3D spinorXZ = ComputeRotation(X, Z, Ai, Ci);
      rotationAngleArray[1] = spinorXZ.GetAngle();

      Spinor3D spinorYZ = ComputeRotation(Y, Z, Bi, Ci);
      rotationAngleArray[2] = spinorYZ.GetAngle();

      // Starts above any finite difference so the first finite comparison always wins.
      double shortestPiDirectionMagnitudeDiff = double.PositiveInfinity;
      // Stays Invalid if every difference is NaN, since a NaN comparison is false.
      BiVector3D rotationAngle = BiVector3D.Invalid;

      // Visits the pairs (0,1), (0,2) and (1,2) once each.
      for (int ii = 0; ii < 2; ii++)
        for (int jj = (ii + 1); jj < 3; jj++)
        {
          double piDirectionMagnitudeDiff = (rotationAngleArray[ii] - rotationAngleArray[jj]).Magnitude;
          // Strict less-than keeps the earlier pair on a tie.
          if (piDirectionMagnitudeDiff < shortestPiDirectionMagnitudeDiff)
          {
            shortestPiDirectionMagnitudeDiff = piDirectionMagnitudeDiff;
            // The estimate farthest from the other two is left out of the average.
            rotationAngle = (rotationAngleArray[ii] + rotationAngleArray[jj]) / 2.0;
          }
        }

      return rotationAngle;
    }
    //********************************************************************

    public Spinor3D AlternateForm
    {
      get
      {
        // Negating all four components leaves MatrixCW unchanged, yet Equals treats the two forms
        // as different.
        return new Spinor3D(-scalar, -f, -g, -h);
      }
    }
    //********************************************************************
    public Spinor3D Minimum
    {
      get
      {
        // The non-negative-scalar form has a half angle of at most π/2, so GetAngle gives at most
        // π; a zero or NaN scalar returns this unchanged.
        if (scalar < 0.0)
          return this.AlternateForm;
        else
          return this;
      }
    }
    //********************************************************************

    public static Spinor3D ComputeRotation(Vector3D Ai, Vector3D Bi, Vector3D Aw, Vector3D Bw)
    {
      if (!Ai.IsValid || !Bi.IsValid || !Aw.IsValid || !Bw.IsValid)
        // We want (invalid * valid = invalid) even if valid itself is invalid.
        return new Spinor3D(Double.NaN, BiVector3D.Invalid);

      // Rotation that takes Ai onto Aw.
      Spinor3D x = (Ai & Aw).Sqrt();

      // x above is the square root of Ai & Aw, carrying half the angle from Ai to Aw; its
      // magnitude is sqrt(|Ai||Aw|), not 1. AiFrom is the normal of the from plane.
      Vector3D AiFrom = Ai ^ Bi;

      // Sqrt goes through Logarithm(false), which returns NaN when Ai & Aw has no bivector and a
      // negative scalar, that is when Aw points opposite to Ai.
      if (!x.IsValid)
        // The solution diverged, so we rotate 180 degrees around the normal of the From plane.
        x = (AiFrom.Direction * Math.PI).Dual.GetRotation();

      BiVector3D aFrom = AiFrom.Dual;
      BiVector3D b = (Aw ^ Bw).Dual;

      // The negated to-plane normal is passed through x with RotateCW and turned back into a
      // bivector.
      BiVector3D aTo = x.RotateCW(-b.Dual).Dual;
      // Like x, y goes through Sqrt and Logarithm(false), so it also comes back NaN in the
      // opposite case handled next.
      Spinor3D y = (-aFrom & aTo).Sqrt();

      if (!y.IsValid)
        // When aFrom == -aTo we rotate 180 degrees about the From axis.
        y = (Ai.Direction * Math.PI).Dual.GetRotation();

      // x acts first and y second; the product is normalized because neither square root has unit
      // magnitude for general inputs.
      Spinor3D z = y & x;
      z = (1.0 / z.Magnitude) * z;
      // Equal rotations come back in one sign form.
      z = z.Minimum;

      return z;
    }
    //********************************************************************

    public static Spinor3D Exponential(BiVector3D biVector)
    {
      // The bivector's length becomes the half angle here; the BiVector3D constructor passes half
      // the rotation, so a quarter turn arrives as π/4.
      double rotationAngle = biVector.Magnitude;

      // Returns the identity for a near-zero length, avoiding 0/0 in sin(angle)/angle.
      if (rotationAngle < 2.2250738e-308)
        return new Spinor3D(1.0, BiVector3D.Zero);

      // Scaling by sin(angle)/angle gives the bivector length sin(angle), so the result has unit
      // magnitude.
      return new Spinor3D(Math.Cos(rotationAngle),
                             1.0 / rotationAngle * Math.Sin(rotationAngle) * biVector);
    }
    //********************************************************************

    public Spinor3D Exponential()
    {
      // The scalar becomes the factor e^scalar, undoing Logarithm: Logarithm of (2, 0, 0, 0) is
      // (ln 2, 0, 0, 0), and Exponential returns (2, 0, 0, 0).
      return Math.Exp(Scalar) * Exponential(BiVector);
    }
    //********************************************************************

    public Spinor3D Logarithm()
    {
      return Logarithm(false);
    }
    //********************************************************************

    private Spinor3D Logarithm(bool forcePiRotationsToZero)
    {
      BiVector3D biVector = BiVector;
      // Used as the bivector's length for the threshold test and the division below.
      double biVectorMagnitude = Math.Sqrt(-biVector * biVector);
      // Below this threshold the bivector has no usable direction, so the result carries only
      // log(Magnitude).
      if (biVectorMagnitude < 2.2250738e-15)
      {
        // A negative scalar here means a half angle of π with no defined axis; NaN is returned
        // unless a zero angle was requested.
        if (scalar < 0 && !forcePiRotationsToZero)
          return new Spinor3D(Double.NaN, BiVector3D.Invalid);
        // A zero spinor gives negative infinity from Math.Log(0).
        return new Spinor3D(Math.Log(Magnitude), BiVector3D.Zero);
      }

      // With a non-negative first argument atan2 returns 0 to π; e.g. scalar 0 and bivector length
      // 1 gives π/2.
      double angle = Math.Atan2(biVectorMagnitude, Scalar);

      return new Spinor3D(Math.Log(Magnitude), biVector *
                                                  (angle / biVectorMagnitude));
    }
    //********************************************************************

    public Spinor3D Sqrt()
    {
      return Pow(0.5);
    }
    //********************************************************************
    
    public Spinor3D Pow(double exponent)
    {
      // Scaling the logarithm multiplies both the half angle and log(Magnitude), so angle and
      // magnitude are raised to the power; NaN from Logarithm(false) passes through Exponential
      // unchanged.
      return (exponent * Logarithm(false)).Exponential();
    }
    //********************************************************************

    public Vector3D RotateCW(Vector3D vector)
    {
      // The trivector of the intermediate SpinorDual3D is dropped by Vector; an invalid spinor
      // returns the input unchanged.
      if (IsValid)
        return ((this & vector) & Reverse).Vector;
      else
        return vector;
    }
    //********************************************************************

    public Vector3D RotateCCW(Vector3D vector)
    {
      // Applies Reverse first, so for a unit spinor it undoes RotateCW.
      if (IsValid)
        return ((Reverse & vector) & this).Vector;
      else
        return vector;
    }
    //********************************************************************

    public static Spinor3D operator *(Spinor3D lhs, double rhs)
    {
      return new Spinor3D(lhs.scalar * rhs, lhs.BiVector * rhs);
    }
    //********************************************************************

    public static Spinor3D operator *(double lhs, Spinor3D rhs)
    {
      return new Spinor3D(rhs.scalar * lhs, rhs.BiVector * lhs);
    }
    //********************************************************************

    public static SpinorDual3D operator &(Spinor3D lhs, Vector3D rhs)
    {
      // Vector part is scalar times v plus OuterProduct(b, v), which equals v × b; trivector part
      // is b · v.
      double[] outer = Vector3D.OuterProduct(lhs, rhs);
      return new SpinorDual3D(lhs.Scalar * rhs.f + outer[0],
                                 lhs.Scalar * rhs.g + outer[1],
                                 lhs.Scalar * rhs.h + outer[2],
                                 Vector3D.InnerProduct(lhs, rhs));
    }
    //********************************************************************

    public static Spinor3D operator &(Spinor3D lhs, BiVector3D rhs)
    {
      double[] outer = Vector3D.OuterProduct(lhs, rhs);
      // Scalar part is the negated dot product of the two bivectors.
      return new Spinor3D(-Vector3D.InnerProduct(lhs, rhs),
                              lhs.Scalar * rhs.f + outer[0],
                              lhs.Scalar * rhs.g + outer[1],
                              lhs.Scalar * rhs.h + outer[2]);
    }
    //********************************************************************

    public static Spinor3D operator &(Spinor3D lhs, Spinor3D rhs)
    {
      double[] outer = Vector3D.OuterProduct(lhs, rhs);
      // (0,1,0,0) & (0,0,1,0) gives (0,0,0,-1), while the reverse order gives (0,0,0,1), because
      // OuterProduct swaps the cross product; the product is not commutative.
      return new Spinor3D(lhs.Scalar * rhs.Scalar - Vector3D.InnerProduct(lhs, rhs),
                              lhs.Scalar * rhs.f + lhs.f * rhs.Scalar + outer[0],
                              lhs.Scalar * rhs.g + lhs.g * rhs.Scalar + outer[1],
                              lhs.Scalar * rhs.h + lhs.h * rhs.Scalar + outer[2]);
    }
    //********************************************************************

    public static SpinorDual3D operator &(Spinor3D lhs, SpinorDual3D rhs)
    {
      // The trivector of rhs enters the vector part with a minus sign and the scalar of lhs scales
      // it in the trivector part.
      return new SpinorDual3D(
                              lhs.Scalar * rhs.f - lhs.f * rhs.TriVector + Vector3D.OuterProduct(lhs, rhs)[0],
                              lhs.Scalar * rhs.g - lhs.g * rhs.TriVector + Vector3D.OuterProduct(lhs, rhs)[1],
                              lhs.Scalar * rhs.h - lhs.h * rhs.TriVector + Vector3D.OuterProduct(lhs, rhs)[2],
                              lhs.Scalar * rhs.TriVector + Vector3D.InnerProduct(lhs, rhs));
    }
    //********************************************************************

    public static Spinor3D operator +(Spinor3D lhs, Spinor3D rhs)
    {
      return new Spinor3D(lhs.Scalar + rhs.Scalar, lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h);
    }
    //********************************************************************

    public static Spinor3D operator -(Spinor3D lhs, Spinor3D rhs)
    {
      return new Spinor3D(lhs.Scalar - rhs.Scalar, lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h);
    }
    //********************************************************************

    public static Spinor3D operator -(Spinor3D rhs)
    {
      // Same values as AlternateForm.
      return new Spinor3D(-rhs.scalar, -rhs.f, -rhs.g, -rhs.h);
    }
    //********************************************************************

    public override string ToString()
    {
      return String.Format("Scalar:{0} {1}", scalar, BiVector);
    }
    //********************************************************************

    public double X
    {
      // X, Y and Z return bivector components, so IVector3D helpers applied to a spinor never see
      // the scalar.
      get { return f; }
      // Setters are private; outside code writes the public fields directly.
      private set { f = value; }
    }

    public double Y
    {
      get { return g; }
      private set { g = value; }
    }

    public double Z
    {
      get { return h; }
      private set { h = value; }
    }
    //********************************************************************
  } // End class
}
