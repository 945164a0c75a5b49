// Stand-in for HelixToolkit.Wpf.SharpDX: the markup namespace the views name.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://helix-toolkit.org/wpf/SharpDX", "HelixToolkit.Wpf.SharpDX")]
