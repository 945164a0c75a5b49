/*
 * A DbTableBase record with a PartId column marked unique, an Order value and four point ids.
 * Every constructor overload funnels into the six-argument one and fills any omitted argument with
 * 0.
 */
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbRodeInfo : DbTableBase
    {
        public DbRodeInfo() : this(0, 0, 0, 0, 0, 0) { }

        public DbRodeInfo(int p) : this(p, 0, 0, 0, 0, 0) { }

        public DbRodeInfo(int p, int o, int s, int b, int e) : this(p, o, s, b, e, 0) { }

        /// <summary>
        /// Arguments map in order p, o, s, b, e, m to PartId, Order, StartPointId, BackPointId,
        /// EndPointId and MountPointId. For example, new DbRodeInfo(5, 1, 10, 11, 12) yields
        /// MountPointId 0.
        /// </summary>
        public DbRodeInfo(int p, int o, int s, int b, int e, int m)
            : base()
        {
            PartId = p;
            Order = o;
            StartPointId = s;
            BackPointId = b;
            EndPointId = e;
            MountPointId = m;
        }

        /// <summary>
        /// PartId has a protected setter, so outside subclasses it is fixed by the constructor.
        /// </summary>
        [DbColumn(Column = DbColumn.Int32, IsNotNull = true, IsUnique = true)]
        public int PartId { protected set; get; }

        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int Order { set; get; }

        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int StartPointId { set; get; }

        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int BackPointId { set; get; }

        [DbColumn(Column = DbColumn.Int32, IsNotNull = true)]
        public int EndPointId { set; get; }

        /// <summary>
        /// MountPointId is the only column here without the not-null mark, though as an int it
        /// still holds 0 by default.
        /// </summary>
        [DbColumn(Column = DbColumn.Int32)]
        public int MountPointId { set; get; }

    }
}
