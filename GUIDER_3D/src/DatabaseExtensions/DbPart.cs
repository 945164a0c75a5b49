/*
 * A DbTableBase record for a part holding a name, a model text, a ProgramType enum value, and
 * create and update timestamps. Construction sets both timestamps from the local clock and sets
 * Model only while a sensor connection is reported.
 */
using System;
using System.Linq;
using Melvovex.Database;

namespace ProjectSally.DatabaseExtensions
{
    public class DbPart : DbTableBase
    {
        /// <summary>
        /// Defaults to an empty name and ProgramType.PlaneSurvey.
        /// </summary>
        public DbPart() : this("", ProgramType.PlaneSurvey) { }

        public DbPart(string name, ProgramType programType)
            : base()
            {
            Name = name;
            this.ProgramType = programType;
            // CreateDate and UpdateDate each read DateTime.Now separately, so they can differ by a
            // few ticks.
            CreateDate = System.DateTime.Now;
            UpdateDate = System.DateTime.Now;

            // With no connection Model keeps its "" initializer; when connected, any model string
            // containing "SX12" maps to BrimetoSX12 and every other string to BrimetoSX10.
            if( Ssi.ConnectionManager.IsConnected )
                this.Model = Ssi.SensorManager.Model.Contains("SX12") ? "BrimetoSX12" : "BrimetoSX10";
        }

        [DbColumn(Column = DbColumn.String)]
        public string Name { get; set; }
        [DbColumn(Column = DbColumn.Text)]
        public string Model { get; private set; } = "";
        /// <summary>
        /// ProgramType's setter is private, so the value passed to the constructor is the only way
        /// to choose it.
        /// </summary>
        [DbColumn(Column = DbColumn.Enum, IsNotNull = true)]
        public ProgramType ProgramType { get; private set; }
        [DbColumn(Column = DbColumn.DateTime)]
        public DateTime CreateDate { get; private set; }
        /// <summary>
        /// UpdateDate keeps a public setter while CreateDate's is private, so only the update time
        /// can be changed after construction.
        /// </summary>
        [DbColumn(Column = DbColumn.DateTime)]
        public DateTime UpdateDate { get; set; }
    }

}
