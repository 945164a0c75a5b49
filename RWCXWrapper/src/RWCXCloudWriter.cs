/*
 * Opens a native cloud writer for a file name and hands it PointList contents.
 */
namespace RWCXWrapper
{
    public class RWCXCloudWriter : Wrapper
    {
        public RWCXCloudWriter(string fileName) : base(
            RWCXPInvoker.new_RWCXCloudWriter(fileName),
            RWCXPInvoker.delete_RWCXCloudWriter)
        {
        }

        /// <summary>
        /// Passes pointList's handle, which is IntPtr.Zero once that list is disposed.
        /// </summary>
        public bool AddPointToCloud(PointList pointList)
        {
            return RWCXPInvoker.RWCXCloudWriter_AddPointToCloud(Ptr, pointList.Ptr);
        }
    }
}
