using System;

namespace Brimeto.Oblerex.Geometry
{
    /// <summary>
    /// This class is a basic struct used to represent a volicity by providing access to scalar, vector, bivector, spinor, spinordual and trivector subsets
    /// </summary>
    public class MultiVector3D
    {
        // MultiVector Components
        private readonly Double m_Scalar;
        /// <summary>
        /// Can refer to the shared m_Zero array, so elements must never be written in place.
        /// </summary>
        private readonly Double[] m_Vector;
        private readonly Double[] m_BiVector;
        private readonly Double m_TriVector;

        /// <summary>
        /// These flags record which parts were NaN when the object was built; the stored value for
        /// a NaN part is zero.
        /// </summary>
        private Boolean m_ScalarInvalid;
        private Boolean m_VectorInvalid;
        private Boolean m_BiVectorInvalid;
        private Boolean m_TriVectorInvalid;

        // We use a single zero vector member variable and re-use it when a vector is zero
        private static Double[] m_Zero = new Double[3] { 0, 0, 0 };

        #region Constructor
        public MultiVector3D()
        {
            // The default instance is all zeros with every part marked invalid.
            m_Scalar  = m_TriVector = 0;
            m_BiVector = m_Vector = m_Zero;
            m_ScalarInvalid = m_VectorInvalid = m_BiVectorInvalid = m_TriVectorInvalid = true;
        }
        /// <summary>
        /// Constructor accepting Spinor arguments
        /// </summary>
        /// <param name="scalar"></param>
        /// <param name="vector"></param>
        /// <param name="biVector"></param>
        /// <param name="triVector"></param>
        public MultiVector3D(Double scalar, Vector3D vector, BiVector3D biVector, Double triVector)
        {
            // The assignment inside the condition sets the flag and picks the stored value at
            // once: NaN gives 0 for the value and true for the flag.
            if (m_ScalarInvalid = Double.IsNaN(scalar))  m_Scalar = 0; else m_Scalar = scalar;
            // A vector counts as invalid as a whole through its IsValid check, and then it shares
            // m_Zero.
            if (m_VectorInvalid = !vector.IsValid)       m_Vector   = m_Zero; else   m_Vector   = new[] { vector.f,  vector.g,  vector.h };
            if (m_BiVectorInvalid = !biVector.IsValid)   m_BiVector = m_Zero; else   m_BiVector = new[] { biVector.f, biVector.g, biVector.h};
            if (m_TriVectorInvalid = Double.IsNaN(triVector))  m_TriVector = 0; else m_TriVector = triVector;
        }

        /// <summary>
        /// Constructor accepting individual member arguments
        /// </summary>
        /// <param name="scalar"></param>
        /// <param name="vector0">x-component of Vector</param>
        /// <param name="vector1">y-component of Vector</param>
        /// <param name="vector2">z-component of Vector</param>
        /// <param name="biVector0">x-component of BiVector</param>
        /// <param name="biVector1">y-component of BiVector</param>
        /// <param name="biVector2">z-component of BiVector</param>
        /// <param name="triVector"></param>
        public MultiVector3D(Double scalar, Double vector0, Double vector1, Double vector2, Double biVector0, Double biVector1, Double biVector2, Double triVector)
        {
            if (m_ScalarInvalid = Double.IsNaN(scalar))  m_Scalar = 0; else m_Scalar = scalar;
            // A NaN in any one component discards all three.
            if (m_VectorInvalid = Double.IsNaN(vector0) ||    Double.IsNaN(vector1) ||    Double.IsNaN(vector2))    m_Vector   = m_Zero; else   m_Vector   = new[] { vector0,  vector1,  vector2 };
            if (m_BiVectorInvalid = Double.IsNaN(biVector0) || Double.IsNaN(biVector1) || Double.IsNaN(biVector2))  m_BiVector = m_Zero; else   m_BiVector = new[] { biVector0, biVector1, biVector2};
            if (m_TriVectorInvalid = Double.IsNaN(triVector))  m_TriVector = 0; else m_TriVector = triVector;
        }
        #endregion

        #region Properties
        /// <summary>
        /// GetProperty that returns the Scalar component of the MultiVector3D
        /// </summary>
        public Double Scalar { get { return m_Scalar; } }

        /// <summary>
        /// GetProperty that returns the Vector component of the MultiVector3D
        /// </summary>
        public Vector3D Vector { get { return new Vector3D(m_Vector); } }

        /// <summary>
        /// GetProperty that returns the BiVector component of the MultiVector3D
        /// </summary>
        public BiVector3D BiVector { get { return new BiVector3D(m_BiVector); } }

        /// <summary>
        /// GetProperty that returns a Spinor3D composed of the Scalar and BiVector components of this MultiVector3D
        /// </summary>
        public Spinor3D Spinor { get { return new Spinor3D(m_Scalar, m_BiVector[0], m_BiVector[1], m_BiVector[2]); } }

        /// <summary>
        /// GetProperty that returns a SpinorDual3D composed of the Vector and TriVector components of this MultiVector3D
        /// </summary>
        public SpinorDual3D SpinorDual { get { return new SpinorDual3D(m_Vector[0], m_Vector[1], m_Vector[2], m_TriVector); } }

        /// <summary>
        /// GetProperty that returns the TriVector component of the MultiVector3D
        /// </summary>
        public Double TriVector { get { return m_TriVector; } }  
        #endregion

        #region Geometric Product
        /// <summary>
        /// Geometric product operator creates a new volicity quantity that is the product of the lhs and rhs volicities.
        /// </summary>
        public static MultiVector3D operator & (MultiVector3D lhs, MultiVector3D rhs)
        {
            // Full 3D geometric product with eight outputs: scalar, vector, bivector and trivector
            // in constructor order. BiVector.f and m_BiVector[0] hold the same value. The validity
            // flags are not checked, so a part that was invalid takes part as zero.
            return new MultiVector3D(lhs.Scalar * rhs.Scalar + lhs.m_Vector[0] * rhs.m_Vector[0] + lhs.m_Vector[1] * rhs.m_Vector[1] + lhs.m_Vector[2] * rhs.m_Vector[2] - lhs.BiVector.f * rhs.BiVector.f - lhs.m_BiVector[1] * rhs.m_BiVector[1] - lhs.m_BiVector[2] * rhs.m_BiVector[2] - lhs.TriVector * rhs.TriVector,
                                     lhs.Scalar * rhs.m_Vector[0] + lhs.m_Vector[0] * rhs.Scalar - lhs.m_Vector[1] * rhs.m_BiVector[2] + lhs.m_Vector[2] * rhs.m_BiVector[1] - lhs.BiVector.f * rhs.TriVector - lhs.m_BiVector[1] * rhs.m_Vector[2] + lhs.m_BiVector[2] * rhs.m_Vector[1] - lhs.TriVector * rhs.BiVector.f,
                                     lhs.Scalar * rhs.m_Vector[1] + lhs.m_Vector[0] * rhs.m_BiVector[2] + lhs.m_Vector[1] * rhs.Scalar - lhs.m_Vector[2] * rhs.BiVector.f + lhs.BiVector.f * rhs.m_Vector[2] - lhs.m_BiVector[1] * rhs.TriVector - lhs.m_BiVector[2] * rhs.m_Vector[0] - lhs.TriVector * rhs.m_BiVector[1],
                                     lhs.Scalar * rhs.m_Vector[2] - lhs.m_Vector[0] * rhs.m_BiVector[1] + lhs.m_Vector[1] * rhs.BiVector.f + lhs.m_Vector[2] * rhs.Scalar - lhs.BiVector.f * rhs.m_Vector[1] + lhs.m_BiVector[1] * rhs.m_Vector[0] - lhs.m_BiVector[2] * rhs.TriVector - lhs.TriVector * rhs.m_BiVector[2],
                                     lhs.Scalar * rhs.BiVector.f + lhs.m_Vector[0] * rhs.TriVector + lhs.m_Vector[1] * rhs.m_Vector[2] - lhs.m_Vector[2] * rhs.m_Vector[1] + lhs.BiVector.f * rhs.Scalar - lhs.m_BiVector[1] * rhs.m_BiVector[2] + lhs.m_BiVector[2] * rhs.m_BiVector[1] + lhs.TriVector * rhs.m_Vector[0],
                                     lhs.Scalar * rhs.m_BiVector[1] - lhs.m_Vector[0] * rhs.m_Vector[2] + lhs.m_Vector[1] * rhs.TriVector + lhs.m_Vector[2] * rhs.m_Vector[0] + lhs.BiVector.f * rhs.m_BiVector[2] + lhs.m_BiVector[1] * rhs.Scalar - lhs.m_BiVector[2] * rhs.BiVector.f + lhs.TriVector * rhs.m_Vector[1],
                                     lhs.Scalar * rhs.m_BiVector[2] + lhs.m_Vector[0] * rhs.m_Vector[1] - lhs.m_Vector[1] * rhs.m_Vector[0] + lhs.m_Vector[2] * rhs.TriVector - lhs.BiVector.f * rhs.m_BiVector[1] + lhs.m_BiVector[1] * rhs.BiVector.f + lhs.m_BiVector[2] * rhs.Scalar + lhs.TriVector * rhs.m_Vector[2],
                                     lhs.Scalar * rhs.TriVector + lhs.m_Vector[0] * rhs.BiVector.f + lhs.m_Vector[1] * rhs.m_BiVector[1] + lhs.m_Vector[2] * rhs.m_BiVector[2] + lhs.BiVector.f * rhs.m_Vector[0] + lhs.m_BiVector[1] * rhs.m_Vector[1] + lhs.m_BiVector[2] * rhs.m_Vector[2] + lhs.TriVector * rhs.Scalar);
        }
        #endregion
    }
}
