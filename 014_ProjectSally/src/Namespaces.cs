// Namespaces the program's files import but whose types (if any) are not part of this build:
// either parts of the program that come later, or the framework namespaces the brief names
// (Melvovex.NET, Melvovex.Shared, ...), of which these files call nothing. Declared here so the
// imports resolve; types go into them as callers need them. GUIDER_3D is the assembly name,
// which some converters import.
namespace ProjectSally.AccessObject { }
namespace ProjectSally.Common.Data { }
namespace ProjectSally.DataEdit.ExportData { }
namespace ProjectSally.Manager { }
namespace ProjectSally.Model.SlideShow { }
namespace ProjectSally.Service { }
namespace ProjectSally.Utils { }
namespace ProjectSally.ViewModel.Define { }

namespace Melvovex.C { }
namespace Melvovex.Database.Portable { }
namespace Melvovex.NET.Framework { }
namespace Melvovex.Sde.Container.Registration { }
namespace Melvovex.Shared { }
namespace Melvovex.Shared.Manifest { }
namespace Melvovex.Survey { }
namespace Melvovex.Survey.Unit { }
namespace Melvovex.TotalStation.Calc.MeasureInfo { }
namespace Melvovex.TotalStation.Def { }
namespace Melvovex.Trimweb.Contracts { }
namespace Melvovex.Trimweb.Contracts.Portable { }
namespace Melvovex.Trimweb.Contracts.Portable.Melvovex.Entity { }
namespace Melvovex.Types { }
namespace Melvovex.Vision.Interface { }
namespace GUIDER_3D { }
namespace ProjectSally.Service { public static class Manager { } }
namespace ProjectSally.Components.VideoCrossHair { }
namespace ProjectSally.Models { }
namespace ProjectSally.Ssi.Panorama { }
namespace Melvovex.Framework.Extension { }
namespace ProjectSally.Device { }
namespace ProjectSally.TotalStation.Calc { }
namespace ProjectSally.Logic { }
