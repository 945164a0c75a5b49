/*
 * Wraps one stored observation record for display and builds fixed-width label strings from it.
 * The record holds the instrument, backsight and collimated point ids, plus the horizontal angle,
 * vertical angle and slope distance. Point numbers and names are looked up by id through
 * CoordDataModel each time a property is read. The selection flag is stored through BaseModel's
 * Set.
 */
using ProjectSally.DatabaseExtensions;
using ProjectSally.Properties;
using Melvovex.Calc;
using Melvovex.Database;

namespace ProjectSally.Model
{
    /// <summary>
    /// 観測データ（器械点、後視点、視準点）を保持した画面表示クラス
    /// </summary>
    public class DbFieldBookProvider : BaseModel
    {
        bool _isSelected = false;

        public DbFieldBook FieldBook
        {
            get;
            private set;
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { Set(ref _isSelected, value); }
        }

        public string InstrumentRow
        {
            // The point number is right-aligned in five characters and the name is padded on the
            // right to sixteen, so point 12 named A shows as [   12][A followed by fifteen
            // spaces].
            get { return Resources.InstrumentPoint + "[" + InstrumentNo.ToString().PadLeft(5) + "][" + InstrumentName.PadRight(16) + "]"; }
        }

        public string BacksightRow
        {
            get { return Resources.BacksightPoint + "[" + BacksightNo.ToString().PadLeft(5) + "][" + BacksightName.PadRight(16) + "]"; }
        }

        public string CollimationRow
        {
            get { return Resources.CollimatedPoint + "[" + CollimationNo.ToString().PadLeft(5) + "][" + CollimationName.PadRight(16) + "]"; }
        }

        public string HARow
        {
            // Stored angles are in radians; they are converted with AngUtil.RadToDms and shown
            // with four decimals, right-aligned in eight characters.
            get { return Resources.HorizontalAngle + "[" + AngUtil.RadToDms(FieldBook.HorizontalAngle).ToString("F4").PadLeft(8) + "]"; }
        }

        public string VARow
        {
            get { return Resources.VerticalAngle + "[" + AngUtil.RadToDms(FieldBook.VerticalAngle).ToString("F4").PadLeft(8) + "]"; }
        }

        public string SDRow
        {
            // The distance is shown with three decimals, right-aligned in eight characters,
            // followed by m.
            get { return Resources.SlopeDistance + "[" + FieldBook.SlopeDistance.ToString("F3").PadLeft(8) + "]m"; }
        }

        /// <summary>
        /// A point id with no matching coordinate gives the number -1 and an empty name, so the
        /// labels above still format.
        /// </summary>
        public int InstrumentNo => GetPoint(FieldBook.InstrumentId)?.No ?? -1;
        public int BacksightNo => GetPoint(FieldBook.BacksightId)?.No ?? -1;
        public int CollimationNo => GetPoint(FieldBook.CollimationId)?.No ?? -1;
        public string InstrumentName => GetPoint(FieldBook.InstrumentId)?.Name ?? "";
        public string BacksightName => GetPoint(FieldBook.BacksightId)?.Name ?? "";
        public string CollimationName => GetPoint(FieldBook.CollimationId)?.Name ?? "";

        public DbCoordinateExt GetPoint(int id)
        {
            return CoordDataModel.GetPointFormFullById(id);
        }

        public DbFieldBookProvider(DbFieldBook fieldBook)
        {
            FieldBook = fieldBook;
        }

    }
}
