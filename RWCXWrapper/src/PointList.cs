/*
 * Owns a native point list, created on construction and freed by Wrapper, and appends colored 3D
 * points to it.
 */
namespace RWCXWrapper
{
    public class PointList : Wrapper
    {
        public PointList() : base(
            RWCXPInvoker.new_PointList(),
            RWCXPInvoker.delete_PointList)
        {
        }

        public void Add(float x, float y, float z, byte r, byte g, byte b)
        {
            RWCXPInvoker.PointList_AddPoint(Ptr, x, y, z, r, g, b);
        }
    }
}
