namespace ProjectSally.ViewModel
{
	using System.Windows.Media.Media3D;
	using ProjectSally.DatabaseExtensions;

	/// <summary>
	/// 器械点の項目
	/// </summary>
	public class StationItem
	{
		public Point3D StationPosition { get; private set; }

		public string Name { get; set; }

		public bool ShouldDraw { get; set; } = true;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StationItem()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="station">器械点座標</param>
		/// <param name="height">器械高</param>
		public StationItem(DbCoordinateExt station, double height)
		{
			// A null station leaves the position at the origin (0,0,0).
			if (station != null)
			{
				// X and Y are swapped for display, and the height is added to Z; for example, Z
				// 10.0 and height 1.5 give 11.5.
				StationPosition = new Point3D(station.Y, station.X, station.Z + height);
			}
		}
	}
}
