/*
 * Holds two time values and moves them to and from a binary stream, time1 first and then time2.
 * Constructors or ParseBinaryStream fill the two fields and Equals compares them. The write and
 * read methods must keep the same field order, because that order is the binary layout.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest {
  /*
   * File: FpgaTime.cs
   * Parser om fordeling fra FPGAen fra SM_DataStructure.
   */

  [Data]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class FpgaTime : DeviceValueType {
    public const ushort TypeId = 36526;
    //Feltvariable
    private TU16 time1;
    private TU16 time2;


    public FpgaTime() {
      // Fresh instances keep both fields non-null for Equals and ToBinaryStream.
      time1 = new TU16();
      time2 = new TU16();
    }

    public FpgaTime( TU16 time1, TU16 time2 ) {

      // Stored without a null check. A null field throws later in Equals or ToBinaryStream.
      this.time1 = time1;
      this.time2 = time2;
    }

    //Visning i eigenskabsvinduet.
    [Description( null )]
    public TU16 Time1 { 
      get { return time1; }
      set { time1 = value; }
    }

    [Description( null )]
    public TU16 Time2 { 
      get { return time2; }
      set { time2 = value; }
    }



    public override ushort Type_Id {
      get { return TypeId; }
    }

    public override int GetHashCode() {
      // The constant hash is consistent with Equals, since equal objects always share it.
      return 0;
    }

    public override bool Equals( object obj ) { 
      if ( obj == null )
        return false;
      // Only an exact type match passes. Derived types go to base.Equals.
      if ( obj.GetType() == typeof( FpgaTime ) ) {
        FpgaTime tmpInstance = (FpgaTime)obj;
        if ( !time1.Equals( tmpInstance.time1 ) )
          return false;
        if ( !time2.Equals( tmpInstance.time2 ) )
          return false;
        return true;
      }
      return base.Equals( obj );
    }

    public static bool operator ==( FpgaTime a, FpgaTime b ) {
      // The object casts compare references without re-entering this operator.
      if ( (object)a == null && (object)b == null )
        return true;
      if ( (object)a == null )
        return false;
      return a.Equals( b );
    }
    public static bool operator !=( FpgaTime a, FpgaTime b ) {
      return ( !( a == b ) );
    }


    public override void ToBinaryStream( System.IO.BinaryWriter writer ) {
      try {
        // Writes time1 then time2, matching the read order below.
        time1.ToBinaryStream( writer );
        time2.ToBinaryStream( writer );
      } catch ( Exception ) {
        throw;
      }
    }

    public override void ParseBinaryStream( System.IO.BinaryReader reader, int count ) {
      try {
        // Parsed becomes Yes only after both reads succeed. On failure it is set to Fail and the
        // exception is rethrown.
        Globals.UnPack( reader, out time1 );
        Globals.UnPack( reader, out time2 );
        Parsed = ParsedStatus.Yes;
      } catch ( Exception ) {
        Parsed = ParsedStatus.Fail;
        throw;
      }
    }
  }
}
