// Stand-in for WPF's System.Windows.Application (PresentationFramework) under Mono, which has no WPF: only the
// class itself, so that a derived application class loads and its static members can be called. It runs nothing.
using System.Reflection;
using System.Windows.Threading;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        /// <summary>No application runs here.</summary>
        public static Application Current => null;
    }
}
