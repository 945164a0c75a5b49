// Stand-in for WPF's System.Windows.Application (PresentationFramework) under Mono, which has no WPF: the one
// application object, with its resources (empty, as no markup is loaded) and a dispatcher that runs on a thread of
// its own (there is no UI thread under test). It shows no window.
using System.Collections;
using System.Reflection;
using System.Threading;
using System.Windows.Threading;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Application : DispatcherObject
    {
        private static readonly Lazy<Application> _current = new Lazy<Application>(() =>
        {
            Application app = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                app = new Application();
                ready.Set();
                Dispatcher.Run();
            }) { IsBackground = true, Name = "Application" };
            thread.Start();
            ready.Wait();
            return app;
        });

        public static Application Current => _current.Value;

        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
    }

    public class ResourceDictionary : Hashtable
    {
    }
}
