using System;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using Melvovex.Calc;

namespace ProjectSally.ViewModel
{
    /// <summary>
    /// Helpers the view models call on themselves.
    /// </summary>
    public static class ViewModelExtensions
    {
        /// <summary>
        /// The name of the calling property (used as this.GetPropertyName() in setters).
        /// </summary>
        public static string GetPropertyName(this object self, [CallerMemberName] string name = null)
        {
            return name;
        }

        /// <summary>
        /// The point with X and Y swapped (survey north/east to the drawing's x/y).
        /// </summary>
        public static Xyz InverseXY(this Xyz p)
        {
            return new Xyz(p.Y, p.X, p.Z);
        }

        /// <summary>
        /// Runs the action on the object and returns the object (for use in initializers).
        /// </summary>
        public static T Apply<T>(this T self, Action<T> action)
        {
            action(self);
            return self;
        }

        public static Point3D ToPoint3D(this Xyz p)
        {
            return new Point3D(p.X, p.Y, p.Z);
        }
    }
}
