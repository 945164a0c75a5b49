/*
 * Stores a scan station and converts its Hi according to the linked DbScanStationDetails row.
 * GetTrueHeight, IsBottomNotch and IsEnabledCompensator each run their own query for the first
 * details row whose ScanStationId equals this record's Id. If no such row exists, Hi is returned
 * unchanged and both flags are false. CalcTrueHeight and CalcNotchHeight convert in opposite
 * directions between the two heights.
 */
namespace ProjectSally.DatabaseExtensions
{
  using Melvovex.Database;

  using Brimeto.Jxl.Types;

  public class DbScanStation: DbTableBase
	{
    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int InstCoordId { get; set; }
    
    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double Hi { get; set; }

    [DbColumn(Column=DbColumn.Integer, IsNotNull=true)]
    public int BSCoordId { get; private set; }

    [DbColumn(Column=DbColumn.Real, IsNotNull=true)]
    public double BSAngle { get; private set; }

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string Model { get; private set; } = "SX10";

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string Serial { get; private set; } = "00000000";

    [DbColumn(Column=DbColumn.Text, IsNotNull=true)]
    public string Firmware { get; private set; } = "S1.86.2";
		/// <summary>
		/// Chains with the same model, serial and firmware strings as the property initializers, so
		/// both construction routes agree.
		/// </summary>
		public DbScanStation()
      :this(0, 0, 0, 0, "SX10", "00000000", "S1.86.2")
    {
    }

		public DbScanStation(int instCoordId, double hi, int bsCoordId, double bsAngle, string model, string serial, string firmware)
    {
      InstCoordId = instCoordId;
      Hi = hi;
      BSCoordId = bsCoordId;
      BSAngle = bsAngle;
      this.Model = model;
      this.Serial = serial;
      this.Firmware = firmware;
    }
    ///ボトムノッチ高さを計算
    public double GetTrueHeight()
    {
      var height = this.Hi;
      var details = Database.SelectFirst<DbScanStationDetails>(WhereSelector.Gen(nameof(DbScanStationDetails.ScanStationId), this.Id, Comparison.Eq));
      // Only a bottom-notch height is converted; a missing details row or any other height type
      // leaves Hi as it is.
      if(details != null && details.HeightType == HeightMeasurementType.BottomNotch){
        height = CalcTrueHeight(height);
      }
      return height;
    }
    ///<returns>ボトムノッチ高さ状態ならtrue</returns>
    public bool IsBottomNotch()
    {
      var details = Database.SelectFirst<DbScanStationDetails>(WhereSelector.Gen(nameof(DbScanStationDetails.ScanStationId), this.Id, Comparison.Eq));
      if(details == null){
        return false;
      }else{
        return details.HeightType == HeightMeasurementType.BottomNotch;
      }
    }
    ///<returns>傾斜補正が有効ならtrue</returns>
    public bool IsEnabledCompensator()
    {
      var details = Database.SelectFirst<DbScanStationDetails>(WhereSelector.Gen(nameof(DbScanStationDetails.ScanStationId), this.Id, Comparison.Eq));
      if(details == null){
        return false;
      }else{
        return details.IsEnableCompensator;
      }
    }
    ///ボトムノッチ高さを均しセンタリング高さに計算
    public static double CalcTrueHeight(double height)
    {
      //員数をTS高とする
      var th = 0.13803;
      //TSと装置TC間距離
      var r = 0.1398;
      //ボトムノッチ高さ
      var hb = height;
      // Example: a notch height of 1.5 gives hb2 = 2.25 and r2 = 0.01954404, so hc is about
      // 1.493471 and the result is about 1.631501. A height below 0.1398 makes hb2 - r2 negative,
      // and Math.Sqrt then returns NaN.
      var hb2 = System.Math.Pow(hb, 2);
      var r2 = System.Math.Pow(r, 2);
      //水平
      var hc = System.Math.Sqrt(hb2 - r2);

      //true = 員数高 + 水平
      return hc + th;
    }

    public static double CalcNotchHeight(double height)
    {
      var th = 0.13803;
      var r = 0.1398;

      // Inverts CalcTrueHeight: 1.631501 gives sqrt(1.493471² + 0.1398²), which is about 1.5. The
      // round trip holds only for heights of at least 0.13803, because squaring drops the sign of
      // height - th.
      return System.Math.Sqrt(System.Math.Pow(height - th, 2) + System.Math.Pow(r, 2));
    }

  }
}
