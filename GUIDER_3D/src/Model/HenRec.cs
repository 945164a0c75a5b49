/*
 * Holds one ObserveType value together with one DbKyokaiBaseJoho record as a single editable unit.
 */
using System.Windows;

using ProjectSally.ViewModel.Define;
using ProjectSally.DatabaseExtensions;

using Melvovex.Database;

namespace ProjectSally.Model
{
    /// <summary>
    /// 計測記録の編集用の型
    /// </summary>
    class HenRec
    {
        public ObserveType Knd { get; set; }
        public DbKyokaiBaseJoho Joho { get; set; }
    }
}
