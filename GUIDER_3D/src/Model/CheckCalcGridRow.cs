/*
 * One row of a check-calculation result grid: an item label and its result, both held as text
 * through public properties.
 */
using System.Windows;

using Melvovex.TotalStation.Calc.Resection;
using Melvovex.Calc;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using Melvovex.TotalStation.Calc;
using Melvovex.Database;

namespace ProjectSally.Model
{
    public class CheckCalcGridRow 
    {
        /// <summary>
        /// グリッドの項目目名
        /// </summary>
        public string Item { get; set; }

        /// <summary>
        /// グリッドの項目目標値
        /// </summary>
        public string Result { get; set; }

        public CheckCalcGridRow()
        {
        }
    }
}
