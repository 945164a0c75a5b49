/*
 * Carries a single wide-string COM port name as a serializable device variable. Serializing writes
 * just that string, and parsing reads it back with UnPack and sets Parsed to match the outcome.
 * Two instances are equal when both are exactly this type and their port names are equal.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
	[VariableAttribute]
	[Description( null )]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class Var_CirronetAdapter : VariableType
	{
		#region members

		public
		const ushort VariableId =			64775;

		/// <summary>
		/// The only payload of this variable, so the whole stream form of the variable is this one
		/// string.
		/// </summary>
		private TStringW comPortName;

		#endregion

		#region constructors

		public Var_CirronetAdapter()
		{
			// The default instance holds an empty TStringW rather than null, so Equals and
			// ToBinaryStream can use it right away.
			comPortName = new TStringW( );
		} // end Var_CirronetAdapter()

		public Var_CirronetAdapter( TStringW comPortName )
		{
			this.comPortName = comPortName;
		} // end Var_CirronetAdapter()

		#endregion

		#region properties

		[Description( null )]
    public TStringW ComPortName { get { return comPortName; } set { comPortName = value; } }
    

    #endregion

    #region attributes

    /// <summary>
    /// Its Variable_Id of 64775 is the highest among the shown wireless variables.
    /// </summary>
    public override ushort Variable_Id
      {get {return VariableId;}}
    public override ushort Category
      {get {return 2;}}
    public override byte Func_InterfaceId
      {get {return 0xfd;}}

    #endregion

    #region standard methods

    public override int GetHashCode()
    {
      return 0;
    } // end GetHashCode()

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (obj.GetType() == typeof(Var_CirronetAdapter))
      {
        Var_CirronetAdapter val = (Var_CirronetAdapter)obj;
        // With a single field, equality of the variable comes down to TStringW equality of the
        // port names.
        if (!this.comPortName.Equals(val.comPortName))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_CirronetAdapter a, Var_CirronetAdapter b)
    {
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_CirronetAdapter a, Var_CirronetAdapter b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        ((DeviceValueType)this.comPortName).ToBinaryStream(writer);
      } // end try
      catch (Exception e)
      {
        throw;
      } // end catch
    } // end ToBinaryStream()

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Any failure to read the string leaves Parsed NOT_VALID and rethrows. On success the
        // field holds the newly unpacked TStringW.
        Globals.UnPack<TStringW>( reader, out this.comPortName );
        Parsed = ParsedStatus.OK;
      } // end try
      catch (Exception e)
      {
        Parsed = ParsedStatus.NOT_VALID;
        throw;
      } // end catch
    } // end ParseBinaryStream()
    #endregion
  }
}
