/*
 * Holds the result of multiplying a Spinor3D by a Vector3D: a vector part (f, g, h) and a
 * trivector coefficient. Spinor3D.RotateCW and RotateCCW create one with the & operators, multiply
 * it on the right by a Spinor3D through the & defined here, and read back Vector, dropping the
 * trivector. Unlike the two structs it is a class, so instances are shared by reference and its
 * public fields can be changed through any reference.
 */
#region using directives

using System;
using System.Diagnostics;
using Brimeto.Geodetic.Math;
using DoubleComparer = Melvovex.TotalStation.Calc.Resection.DoubleComparer;

#endregion

namespace Brimeto.Oblerex.Geometry
{
  [DebuggerDisplay("SpinorDual3D = Vector:{f}, {g}, {h}  TriVector:{triVector}")]
  public class SpinorDual3D : IVector3D
  {
    /// <summary>
    /// Vector part; read back through X, Y and Z by the IVector3D helpers.
    /// </summary>
    public double f;
    public double g;
    public double h;
    /// <summary>
    /// Kept apart from X, Y and Z, so Vector3D helpers ignore it.
    /// </summary>
    public double triVector;

    public SpinorDual3D(SpinorDual3D spinorDual)
      : this(spinorDual.f, spinorDual.g, spinorDual.h, spinorDual.triVector)
    {
    }
    //********************************************************************

    public SpinorDual3D(double f, double g, double h, double triVector)
    {
      this.f = f;
      this.g = g;
      this.h = h;
      this.triVector = triVector;
    }
    //********************************************************************

    public SpinorDual3D(double[] values, double triVector)
      : this(values[0], values[1], values[2], triVector)
    {
    }
    //********************************************************************

    public SpinorDual3D(Vector3D vector, double triVector)
      : this(vector.f, vector.g, vector.h, triVector)
    {
    }
    //********************************************************************

    public SpinorDual3D Clone()
    {
      return new SpinorDual3D(f, g, h, triVector);
    }
    //********************************************************************

    public double TriVector
    {
      get { return triVector; }
    }
    //********************************************************************

    public Vector3D Vector
    {
      // A new Vector3D; the rotate methods of Spinor3D read their result from here.
      get { return new Vector3D(f, g, h); }
    }
    //********************************************************************

    public bool IsValid
    {
      // NaN in any of the four values makes it invalid; infinities pass.
      get { return Vector3D.Valid(this) && !Double.IsNaN(triVector); }
    }
    //********************************************************************

    public override bool Equals(Object comparison)
    {
      // Test whether the two objects are of compatible types.
      if (comparison is SpinorDual3D)
      {
        // 'comparison' is known only to be an object, so we have to  
        // cast it to a SpinorDual3D in order to compare to another SpinorDual3D.
        SpinorDual3D spinorDual = (SpinorDual3D)comparison;

        // Test whether the vectors are compatible: 
        if (!Vector3D.Equals(this, spinorDual))
          return false;

        // Test whether the trivectors are compatible: 
        if (!DoubleComparer.Equals(triVector, spinorDual.triVector, DoubleComparer.SignificantDigits._13, 1e-12))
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
      // Like Spinor3D, this is consistent with Equals only for bitwise-identical values. The hash
      // is built from the components alone, so copies with identical values hash alike.
      return f.GetHashCode() + g.GetHashCode() + (h).GetHashCode() + triVector.GetHashCode();
    }
    //********************************************************************

    public double Magnitude
    {
      get
      {
        // Euclidean length over all four values, trivector included.
        return Math.Sqrt(Vector3D.InnerProduct(this, this) + triVector * triVector);
      }
    }
    //********************************************************************

    public static SpinorDual3D operator &(SpinorDual3D lhs, Spinor3D rhs)
    {
      // Vector part is v·s - t·b plus OuterProduct(v, b), which equals b × v; trivector part is
      // t·s + v·b.
      double[] outer = Vector3D.OuterProduct(lhs, rhs);
      return new SpinorDual3D(lhs.f * rhs.Scalar - lhs.TriVector * rhs.f + outer[0],
                                 lhs.g * rhs.Scalar - lhs.TriVector * rhs.g + outer[1],
                                 lhs.h * rhs.Scalar - lhs.TriVector * rhs.h + outer[2],
                                 lhs.TriVector * rhs.Scalar + Vector3D.InnerProduct(lhs, rhs));
    }
    //********************************************************************

    public override string ToString()
    {
      return String.Format("{0}, TriVector:{1}", Vector, TriVector);
    }
    //********************************************************************

    public double X
    {
      // Read-only, unlike Spinor3D's setters, though the fields stay publicly writable.
      get { return f; }
    }

    public double Y
    {
      get { return g; }
    }

    public double Z
    {
      get { return h; }
    }
    //********************************************************************
  } // End class
}
