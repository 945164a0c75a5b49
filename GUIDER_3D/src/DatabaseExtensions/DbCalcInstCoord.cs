/*
 * Defines a DbStationBase subtype whose constructors set the part id, the coordinate id and the
 * height; the parameterless one sets all three to zero.
 */
using Brimeto.Ssi.Sil.Portable.Database.Psv;

namespace ProjectSally.DatabaseExtensions
{
    public class DbCalcInstCoord : DbStationBase
    {
        #region [ 生成処理 ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DbCalcInstCoord() : this(0, 0, 0.0000)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="partid">品番id</param>
        /// <param name="instCoordNo">器械点座標番号</param>
        /// <param name="hi">器械高</param>
        public DbCalcInstCoord(int partid, int instCoordNo, double hi)
        {
            // These three properties are not declared here and come from DbStationBase; the
            // instCoordNo argument lands in InstCoordId.
            PartId = partid;
            InstCoordId = instCoordNo;
            Hi = hi;
        }

        #endregion
    }
}
