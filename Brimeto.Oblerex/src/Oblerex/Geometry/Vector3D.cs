/*
 * Stores a 3D vector as f, g and h (read back as X, Y, Z) and supplies the arithmetic, validity
 * tests and tolerant comparisons that Spinor3D and SpinorDual3D reuse through IVector3D. A NaN
 * component marks a vector invalid; the dot operator * then treats it as 2D and uses only f and g,
 * and Rotate leaves h untouched. The & operators lift vectors into Spinor3D or SpinorDual3D, and
 * Rotate turns an axis-angle BiVector3D into a spinor and applies it in place. OuterProduct
 * returns the cross product with its operands swapped, while CrossProduct and ^ keep the usual
 * order, so signs differ between these helpers.
 */
#region using directives

using System;
using System.Diagnostics;
using Brimeto.Geodetic.Math;
using DoubleComparer = Melvovex.TotalStation.Calc.Resection.DoubleComparer;

#endregion

namespace Brimeto.Oblerex.Geometry
{
  [DebuggerDisplay("Vector3D (X = {f}; Y = {g}; Z = {h})")]
  public struct Vector3D : IVector3D
  {
    public double f;
    public double g;
    public double h;

    //*****************************************************************
    public static Vector3D CrossProduct(ref Vector3D vector1, ref Vector3D vector2)
    {
      // Right-handed vector1 × vector2: x × y = z.
      return new Vector3D(vector1.g * vector2.h - vector1.h * vector2.g,
                              vector1.h * vector2.f - vector1.f * vector2.h,
                              vector1.f * vector2.g - vector1.g * vector2.f);
    }
    //********************************************************************

    public static double DotProduct(ref Vector3D vector1, ref Vector3D vector2)
    {
      return vector1.f * vector2.f + vector1.g * vector2.g + vector1.h * vector2.h;
    }
    //********************************************************************

    public bool Is3D
    {
      // A NaN in any component, not only h, makes the vector count as 2D.
      get { return !Double.IsNaN(f) && !Double.IsNaN(g) && !Double.IsNaN(h); }
    }
    //********************************************************************

    public Brimeto.Geodetic.Math.Vector Vector
    {
      get { return new Brimeto.Geodetic.Math.Vector(new double[] { f, g, h }); }
    }
    //********************************************************************

    public static Vector3D operator -(Vector3D vector)
    {
      return new Vector3D(-vector.f, -vector.g, -vector.h);
    }

    public static Vector3D operator -(Vector3D lhs, Vector3D rhs)
    {
      return new Vector3D(lhs.f - rhs.f, lhs.g - rhs.g, lhs.h - rhs.h);
    }

    public static Vector3D operator +(Vector3D lhs, Vector3D rhs)
    {
      return new Vector3D(lhs.f + rhs.f, lhs.g + rhs.g, lhs.h + rhs.h);
    }
    //********************************************************************

    // If one vector is 3D and the other is 2D, only the X and Y components are used.
    public static double operator *(Vector3D lhs, Vector3D rhs)
    {
      // If f or g is NaN the fallback still yields NaN.
      if (lhs.Is3D && rhs.Is3D)
        return Vector3D.DotProduct(ref lhs, ref rhs);
      else
        return lhs.f * rhs.f + lhs.g * rhs.g;
    }
    //********************************************************************

    public static Vector3D operator ^(Vector3D lhs, Vector3D rhs)
    {
      // Ai ^ Bi in Spinor3D relies on this being the normal of the plane of Ai and Bi.
      return Vector3D.CrossProduct(ref lhs, ref rhs);
    }
    //********************************************************************

    public static Matrix operator %(Vector3D lhs, Vector3D rhs)
    {
      return lhs.Vector % rhs.Vector;
    }
    //********************************************************************

    public static Vector3D operator *(double lhs, Vector3D rhs)
    {
      return new Vector3D(lhs * rhs.f, lhs * rhs.g, lhs * rhs.h);
    }

    public static Vector3D operator *(Vector3D lhs, double rhs)
    {
      return new Vector3D(lhs.f * rhs, lhs.g * rhs, lhs.h * rhs);
    }
    //********************************************************************

    public static Vector3D operator /(Vector3D vector, double scalar)
    {
      // Multiplies by the reciprocal; a zero divisor gives infinite or NaN components under IEEE
      // rules.
      double ooscalar = 1 / scalar;
      return new Vector3D(vector.f * ooscalar,
                              vector.g * ooscalar,
                              vector.h * ooscalar);
    }
    //********************************************************************

    public static Spinor3D operator &(Vector3D lhs, Vector3D rhs)
    {
      // OuterProduct(rhs, lhs) equals lhs × rhs, so x & y gives (0, 0, 0, 1); for 3D inputs the
      // magnitude is |lhs||rhs|.
      return new Spinor3D(lhs * rhs, OuterProduct(rhs, lhs));
    }
    //********************************************************************

    public static SpinorDual3D operator &(Vector3D lhs, BiVector3D rhs)
    {
      // Vector part is OuterProduct(v, b), which equals b × v; trivector part is v · b.
      return new SpinorDual3D(OuterProduct(lhs, rhs), InnerProduct(lhs, rhs));
    }
    //********************************************************************

    public static SpinorDual3D operator &(Vector3D lhs, Spinor3D rhs)
    {
      double[] outer = OuterProduct(lhs, rhs);
      return new SpinorDual3D(lhs.f * rhs.scalar + outer[0],
                                 lhs.g * rhs.scalar + outer[1],
                                 lhs.h * rhs.scalar + outer[2],
                                 InnerProduct(lhs, rhs));
    }
    //********************************************************************

    public Vector3D(double f, double g, double h)
    {
      this.f = f;
      this.g = g;
      this.h = h;
    }
    //********************************************************************

    public Vector3D(Vector3D vector)
      : this(vector.f, vector.g, vector.h)
    {
    }
    //********************************************************************

    public Vector3D(double[] values)
      : this(values[0], values[1], values[2])
    {
    }
    //********************************************************************

    public double X
    {
      get { return f; }
    }
    //********************************************************************

    public double Y
    {
      get { return g; }
    }
    //********************************************************************

    public double Z
    {
      get { return h; }
    }
    //********************************************************************

    public bool IsValid
    {
      get { return Valid(this); }
    }
    //********************************************************************

    public double Magnitude
    {
      get { return Vector3D.GetMagnitude(this); }
    }
    //********************************************************************

    public Vector3D Direction
    {
      // A zero or NaN vector gives an all-NaN direction, which IsValid reports as invalid.
      get { return new Vector3D(Vector3D.GetDirection(this)); }
    }
    //********************************************************************

    public BiVector3D Dual
    {
      // Relabels the same three numbers as a BiVector3D; no values change.
      get { return new BiVector3D(f, g, h); }
    }
    //********************************************************************

    public override bool Equals(Object comparison)
    {
      // Test whether the two objects are of compatible types.
      if (comparison is Vector3D)
      {
        // 'comparison' is known only to be an object, so we have to  
        // cast it to a Vector3D in order to compare to another Vector3D.
        Vector3D vector = (Vector3D)comparison;

        // Test whether the vectors are compatible:
        if (!Vector3D.Equals(this, vector))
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
      return base.GetHashCode() + f.GetHashCode() + g.GetHashCode() + h.GetHashCode();
    }
    //********************************************************************

    public void Negate()
    {
      // Mutates in place; called on a copy, such as a returned property value, the original is
      // untouched.
      f = -f;
      g = -g;
      h = -h;
    }
    //********************************************************************

    public static BiVector3D AngleBetween(Vector3D fromVec, Vector3D intoVec)
    {
      // Normalizing keeps product and crossMag within cosine and sine range; a zero input makes
      // both NaN, and the angle comes out NaN.
      Vector3D fromNorm = fromVec.Direction;
      Vector3D intoNorm = intoVec.Direction;

      double product = fromNorm * intoNorm;
      Vector3D cross = fromNorm ^ intoNorm;
      double crossMag = cross.Magnitude;

      // This is the zero-angle case for parallel inputs. For opposite inputs the cross product is
      // also near 0, but the product is -1, so a half turn about any axis at right angles is used.
      if (Math.Abs(crossMag) < 2.220446049250313e-16)
      {
        if (product > 0.0)
          return BiVector3D.Zero;
        // When |f| ≥ 0.9 fromNorm lies close to x, so y is used instead and the cross product
        // stays clear of zero.
        Vector3D axis = fromNorm ^ (Math.Abs(fromNorm.f) < 0.9 ? new Vector3D(1.0, 0.0, 0.0) : new Vector3D(0.0, 1.0, 0.0));
        return Math.PI * axis.Dual.Direction;
      }

      // crossMag is non-negative, so atan2 returns 0 to π; from x into y gives product 0, crossMag
      // 1 and π/2 along the h bivector.
      double radians = Math.Atan2(crossMag, product);
      BiVector3D biVector = cross.Dual.Direction;

      return radians * biVector;
    }
    //********************************************************************

    public override string ToString()
    {
      return string.Format("Vector:{0}, {1}, {2}", f, g, h);
    }
    //********************************************************************

    public static bool Valid(IVector3D vector)
    {
      // Only NaN counts; reading through X, Y and Z means a Spinor3D is checked on its bivector
      // alone.
      return !Double.IsNaN(vector.X) && !Double.IsNaN(vector.Y) && !Double.IsNaN(vector.Z);
    }
    //********************************************************************

    public void Rotate(Vector3D rotationAxis, double rotationAngle)
    {
      Rotate(new BiVector3D(rotationAxis, rotationAngle));
    }
    //********************************************************************

    public void Rotate(BiVector3D rotationAxisAndAngle)
    {
      Vector3D rotatedVector;
      // The axis-angle bivector becomes a spinor whose RotateCCW is applied.
      Spinor3D theRotation = rotationAxisAndAngle.GetRotation();
      // For a 2D vector the rotation acts on (f, g, 0) and h keeps its old value.
      if (this.Is3D)
      {
        rotatedVector = theRotation.RotateCCW(this);
        h = rotatedVector.h;
      }
      else
        rotatedVector = theRotation.RotateCCW(new Vector3D(f, g, 0));


      f = rotatedVector.f;
      g = rotatedVector.g;
    }
    //********************************************************************

    public static bool Equals(IVector3D vec1, IVector3D vec2)
    {
      // Only X, Y and Z take part, each compared by DoubleComparer at 13 significant digits with
      // 1e-12.
      return DoubleComparer.Equals(vec1.X, vec2.X, DoubleComparer.SignificantDigits._13, 1e-12) &&
             DoubleComparer.Equals(vec1.Y, vec2.Y, DoubleComparer.SignificantDigits._13, 1e-12) &&
             DoubleComparer.Equals(vec1.Z, vec2.Z, DoubleComparer.SignificantDigits._13, 1e-12);
    }
    //********************************************************************

    public static Vector3D Zero
    {
      get { return new Vector3D(0.0, 0.0, 0.0); }
    }
    //********************************************************************

    public static Vector3D Invalid
    {
      // All-NaN value for which IsValid and Is3D are false.
      get { return new Vector3D(Double.NaN, Double.NaN, Double.NaN); }
    }

    public static double InnerProduct(IVector3D vector1, IVector3D vector2)
    {
      // Plain three-term sum over X, Y and Z, without the 2D fallback of operator *.
      return vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z;
    }

    public static double[] OuterProduct(IVector3D vector1, IVector3D vector2)
    {
      // Returns vector2 × vector1: OuterProduct(x, y) is (0, 0, -1).
      return new double[] { vector1.Z * vector2.Y - vector1.Y * vector2.Z,
                                vector1.X * vector2.Z - vector1.Z * vector2.X,
                                vector1.Y * vector2.X - vector1.X * vector2.Y };
    }
    //********************************************************************

    public static double GetMagnitude(IVector3D vector)
    {
      return Math.Sqrt(Vector3D.InnerProduct(vector, vector));
    }

    public static double[] GetDirection(IVector3D vector)
    {
      double magnitude = Vector3D.GetMagnitude(vector);
      // Any magnitude above Double.Epsilon, the smallest positive double, is normalized; zero and
      // NaN give an all-NaN triple.
      if (!Double.IsNaN(magnitude) && magnitude > Double.Epsilon)
      {
        double ooMagnitude = 1.0 / magnitude;
        return new double[] { ooMagnitude * vector.X, ooMagnitude * vector.Y, ooMagnitude * vector.Z };
      }
      else
        return new double[] { Double.NaN, Double.NaN, Double.NaN };
    }
  }  // End struct
}
