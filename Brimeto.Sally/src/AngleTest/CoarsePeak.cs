/*
 * Carries two lists of light peaks, one tagged Fpga and one tagged Row, together with a coarse
 * value for each and an ok flag, and moves them to and from a binary stream. The properties turn
 * the internal TArray fields into plain LightPeak arrays for a property grid. Equals and the
 * stream methods work on the TArray fields directly, and both stream methods use one order: the
 * two arrays, the two coarse values, then the flag.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest {
  /*
   * File: CoarsePeak.cs
   * Peak positioner fra SM_DataStructure.
   */
  [Data]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class CoarsePeak : DeviceValueType {
    public const ushort TypeId = 3074;
    //Feltvariable
    private TArray<LightPeak> peakFromFpga;
    private TArray<LightPeak> peakFromRow;
    private TU32 coarseValueFpga;
    private TU32 coarseValueRow;
    private TBool ok;



    public CoarsePeak() {
      // Empty arrays and fresh values keep every field non-null for Equals and ToBinaryStream.
      peakFromFpga = new TArray<LightPeak>();
      peakFromRow = new TArray<LightPeak>();
      coarseValueFpga = new TU32();
      coarseValueRow = new TU32();
      ok = new TBool();
    }

    public CoarsePeak( TArray<LightPeak> peakFromFpga, TArray<LightPeak> peakFromRow, TU32 coarseValueFpga, TU32 coarseValueRow, TBool ok ) {

      // No null checks are made. A null field makes Equals or ToBinaryStream throw later.
      this.peakFromFpga = peakFromFpga;
      this.peakFromRow = peakFromRow;
      this.coarseValueFpga = coarseValueFpga;
      this.coarseValueRow = coarseValueRow;
      this.ok = ok;
    }

    //Visning i eigenskabsvinduet.
    [Description( null )]
    public LightPeak[] PeakFromFpga { 
      // Converts through the explicit conversions between TArray<LightPeak> and LightPeak[], in
      // both directions. The setter replaces the whole array field.
      get { return (LightPeak[])peakFromFpga; }
      set { peakFromFpga = (TArray<LightPeak>)value; }
    }

    [Description( null )]
    public LightPeak[] PeakFromRow { 
      get { return (LightPeak[])peakFromRow; }
      set { peakFromRow = (TArray<LightPeak>)value; }
    }

    [Description( null )]
    public TU32 CoarseValueFpga { 
      get { return coarseValueFpga; }
      set { coarseValueFpga = value; }
    }

    [Description( null )]
    public TU32 CoarseValueRow { 
      get { return coarseValueRow; }
      set { coarseValueRow = value; }
    }

    [Description( null )]
    public TBool Ok { 
      get { return ok; }
      set { ok = value; }
    }



    public override ushort Type_Id {
      get { return TypeId; }
    }

    public override int GetHashCode() {
      // The constant hash stays consistent with Equals for any field values.
      return 0;
    }

    public override bool Equals( object obj ) { 
      if ( obj == null )
        return false;
      // Only an exact type match passes. Derived types fall through to base.Equals.
      if ( obj.GetType() == typeof( CoarsePeak ) ) {
        CoarsePeak tmpInstance = (CoarsePeak)obj;
        // The array fields are compared through TArray's own Equals, then the scalar fields. The
        // first mismatch returns false.
        if ( !peakFromFpga.Equals( tmpInstance.peakFromFpga ) )
          return false;
        if ( !peakFromRow.Equals( tmpInstance.peakFromRow ) )
          return false;
        if ( !coarseValueFpga.Equals( tmpInstance.coarseValueFpga ) )
          return false;
        if ( !coarseValueRow.Equals( tmpInstance.coarseValueRow ) )
          return false;
        if ( !ok.Equals( tmpInstance.ok ) )
          return false;
        return true;
      }
      return base.Equals( obj );
    }

    public static bool operator ==( CoarsePeak a, CoarsePeak b ) {
      // The object casts compare references without recursing into this operator.
      if ( (object)a == null && (object)b == null )
        return true;
      // A non-null a with a null b reaches Equals, which returns false.
      if ( (object)a == null )
        return false;
      return a.Equals( b );
    }
    public static bool operator !=( CoarsePeak a, CoarsePeak b ) {
      return ( !( a == b ) );
    }


    public override void ToBinaryStream( System.IO.BinaryWriter writer ) {
      try {
        // The arrays go first, then the coarse values and the flag. ParseBinaryStream must read in
        // this same order.
        peakFromFpga.ToBinaryStream( writer );
        peakFromRow.ToBinaryStream( writer );
        coarseValueFpga.ToBinaryStream( writer );
        coarseValueRow.ToBinaryStream( writer );
        ok.ToBinaryStream( writer );
      } catch ( Exception ) {
        throw;
      }
    }

    public override void ParseBinaryStream( System.IO.BinaryReader reader, int count ) {
      try {
        // Reads mirror the write order exactly. Parsed becomes Yes only once all five fields are
        // read.
        Globals.UnPack( reader, out peakFromFpga );
        Globals.UnPack( reader, out peakFromRow );
        Globals.UnPack( reader, out coarseValueFpga );
        Globals.UnPack( reader, out coarseValueRow );
        Globals.UnPack( reader, out ok );
        Parsed = ParsedStatus.Yes;
      } catch ( Exception ) {
        // Marks the failure and rethrows, so the caller still gets the original exception.
        Parsed = ParsedStatus.Fail;
        throw;
      }
    }
  }
}
