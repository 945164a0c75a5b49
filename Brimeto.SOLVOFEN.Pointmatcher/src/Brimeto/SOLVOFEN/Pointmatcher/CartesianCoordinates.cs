/*
 * Wraps a native coordinate object so that X, Y and Z reads and writes go straight to it; the
 * managed class stores no values of its own.
 */
namespace Brimeto.SOLVOFEN.Pointmatcher
{
    public class CartesianCoordinates
    {
        /// <summary>
        /// Internal so that PointMatcher can add this exact native object to the vector it sends
        /// for matching.
        /// </summary>
        internal CartesianCoordinatesProxy _cartesianCoordinatesProxy;

        public CartesianCoordinates()
        {
            _cartesianCoordinatesProxy = new CartesianCoordinatesProxy();
        }

        public double X
        {
            get { return _cartesianCoordinatesProxy.getX(); }
            set { _cartesianCoordinatesProxy.setX(value); }
        }

        public double Y
        {
            get { return _cartesianCoordinatesProxy.getY(); }
            set { _cartesianCoordinatesProxy.setY(value); }
        }

        public double Z
        {
            get { return _cartesianCoordinatesProxy.getZ(); }
            set { _cartesianCoordinatesProxy.setZ(value); }
        }

        public void Abs()
        {
            _cartesianCoordinatesProxy.abs();
        }
    }
}
