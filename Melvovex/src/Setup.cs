using Melvovex.Support;

namespace Melvovex {
    /// <summary>
    /// Process-wide services the library reaches without a reference to their implementation.
    /// The program sets fileSystem (for example Melvovex.Support.WindowsFileSystem) before it
    /// opens a Database or a Container; both take their root directory from it.
    /// </summary>
    public static class Setup {
        public static IFileSystem fileSystem;
    }
}
