// Stand-in for HelixToolkit.Wpf.SharpDX: namespaces GUIDER_3D imports.
namespace HelixToolkit.Wpf.SharpDX.Core { internal static class NamespaceHolder { } }
namespace HelixToolkit.Wpf.SharpDX.Utilities { internal static class NamespaceHolder { } }
