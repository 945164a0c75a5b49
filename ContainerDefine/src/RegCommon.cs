/*
 * Holds connected-device and job-name settings, each starting as an empty string, in the Common
 * save scope.
 */
using Melvovex.Container;

namespace ContainerDefine
{
    public class RegCommon : ICustomContainerData
    {
        /// <summary>接続先デバイス</summary>
        public string ConnectDevice { get; set; } = "";
        /// <summary>作業名</summary>
        public string JobName { get; set; } = "";
        public SaveTo SaveTo { get { return SaveTo.Common; } } // Common

    }
}
