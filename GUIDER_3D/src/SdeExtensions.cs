using System.Windows.Media.Media3D;
using Brimeto.Sde;

namespace ProjectSally
{
    /// <summary>
    /// SDE関連拡張メソッド集
    /// </summary>
    internal static class SdeExtensions
    {
        #region CloudId
        /// <summary>
        /// クラウドが保持する1回目の点群情報を返す.
        /// </summary>
        /// <param name="cloudId" />
        /// <returns>1回目の点群情報</returns>
        public static string GetFilePath(this CloudId cloudId)
        {
            // Only the first scan is read; an empty ScanList throws.
            return cloudId.ScanList[0].FilePath;
        }

        /// <summary>
        /// クラウドが保持する全ての点群情報に対して, 位置情報を設定する.
        /// </summary>
        /// <param name="cloudId" />
        /// <param name="position">位置情報</param>
        public static void SetPositionInMeter(this CloudId cloudId, Point3D position)
        {
            // Every scan in the cloud gets the same position, so scans never disagree after this
            // call.
            foreach (ScanId scan in cloudId.ScanList)
            {
                scan.PositionInMeter = position;
            }
        }

        /// <summary>
        /// クラウドが保持する全ての点群情報に対して, 向き情報を設定する.
        /// </summary>
        /// <param name="cloudId" />
        /// <param name="orientation">向き情報</param>
        public static void SetOrientation(this CloudId cloudId, ScanId.CoordinateSystem orientation)
        {
            foreach (ScanId scan in cloudId.ScanList)
            {
                scan.Orientation = orientation;
            }
        }

        /// <summary>
        /// クラウドが保持する1回目の点群情報の向きを返す.
        /// </summary>
        /// <param name="cloudId" />
        /// <returns>1回目の向き情報</returns>
        public static ScanId.CoordinateSystem GetOrientation(this CloudId cloudId)
        {
            // Assumes all scans share one orientation, as SetOrientation makes them; throws if
            // ScanList is empty.
            return cloudId.ScanList[0].Orientation;
        }
        #endregion

        #region Cloud

        /// <summary>
        /// クラウドに登録された1回目の点群情報を返す.
        /// </summary>
        /// <param name="cloud" />
        /// <returns>
        /// 1回目の点群情報
        /// </returns>
        public static string GetFilePath(this Cloud cloud)
        {
            // Same first-scan rule as the CloudId overload; an empty ScanList throws.
            return cloud.ScanList[0].FilePath;
        }

        /// <summary>
        /// クラウドに登録された全ての点群情報に対して, 位置情報を設定する.
        /// </summary>
        /// <param name="cloud" />
        /// <param name="position">位置情報</param>
        public static void SetPositionInMeter(this Cloud cloud, Point3D position)
        {
            // All scans receive one shared position value.
            foreach (ScanId scan in cloud.ScanList)
            {
                scan.PositionInMeter = position;
            }
        }

        /// <summary>
        /// クラウドに保持された全ての点群情報に対して, 向き情報を設定する.
        /// </summary>
        /// <param name="cloud" />
        /// <param name="orientation">向き情報</param>
        public static void SetOrientation(this Cloud cloud, ScanId.CoordinateSystem orientation)
        {
            foreach (ScanId scan in cloud.ScanList)
            {
                scan.Orientation = orientation;
            }
        }

        /// <summary>
        /// クラウドに保持された1回目の点群情報の向きを返す.
        /// </summary>
        /// <param name="cloud" />
        /// <returns>1回目の向き情報</returns>
        public static ScanId.CoordinateSystem GetOrientation(this Cloud cloud)
        {
            // Reads only the first scan and throws on an empty ScanList.
            return cloud.ScanList[0].Orientation;
        }
        #endregion
    }
}
