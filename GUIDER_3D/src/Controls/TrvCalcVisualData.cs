/*
 * Plain data holder grouping an index, caption, coordinate, two related objects and a second
 * index, with no behavior of its own.
 */
using ProjectSally.DatabaseExtensions;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace ProjectSally.Controls
{
    public class TrvCalcVisualData
    {
        public int Index { get; set; }

        public string Caption { get; set; }

        public DbCoordinateExt Coordinate { get; set; }

        public TrvCalcDesign Design { get; set; }

        public TrvCalcConnect Line { get; set; }

        public int LineIndex { get; set; }

        /// <summary>
        /// The empty constructor leaves the integers at zero and the reference properties null
        /// until callers assign them.
        /// </summary>
        public TrvCalcVisualData()
        {
        }
    }
}
