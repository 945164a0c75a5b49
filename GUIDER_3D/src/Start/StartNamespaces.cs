// Namespaces the start's files import (MainView.xaml.cs) of which they call nothing; declared so
// the imports resolve, like those in Namespaces.cs.
namespace Melvovex.NET.TotalStation { }
