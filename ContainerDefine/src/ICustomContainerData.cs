/*
 * Extends container data with a SaveTo choice between common and per-project scope.
 */
using Melvovex.Container;

namespace ContainerDefine
{
    public interface ICustomContainerData : IContainerData
    {
        SaveTo SaveTo { get; }
    }

    public enum SaveTo
    {
        Common,     //! 共通
        Project,    //! プロジェクトごと
    }
}
