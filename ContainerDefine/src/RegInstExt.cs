/*
 * Holds an extra instrument flag for bottom notch use, defaulting off, in Common scope.
 */
using Melvovex.Container;

namespace ContainerDefine
{
    public class RegInstExt : ICustomContainerData
    {
        /// <summary>底部ノッチを使用しているか</summary>
        public bool IsBottomNotch { get; set; } = false;

        public SaveTo SaveTo { get { return SaveTo.Common; } } // Common
    }
}
