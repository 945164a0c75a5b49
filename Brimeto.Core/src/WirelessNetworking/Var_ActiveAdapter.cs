/*
 * Wraps one LinkTypeInstance as a numbered device variable that can be written to a binary stream
 * and read back from one. ToBinaryStream hands the work to the adapter's own serializer.
 * ParseBinaryStream rebuilds the adapter from a reader and records the outcome in Parsed. Two
 * instances are equal only when both are exactly this type and their adapters are equal.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
	[VariableAttribute]
	[Description( null )]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public
	class Var_ActiveAdapter : VariableType
	{
		#region members

		public
		const ushort VariableId =			64772;

		/// <summary>
		/// Equals and ToBinaryStream call into this field without a null check, so it must hold an
		/// instance whenever either of them runs.
		/// </summary>
		private LinkTypeInstance adapter;

		#endregion

		#region constructors

		public Var_ActiveAdapter()
		{
			// Starts with an empty adapter, so a default-built variable can be compared or
			// serialized straight away.
			adapter = new LinkTypeInstance( );
		} // end Var_ActiveAdapter()

		public Var_ActiveAdapter( LinkTypeInstance adapter )
		{
			this.adapter = adapter;
		} // end Var_ActiveAdapter()

		#endregion

		#region properties

		[Description( null )]
    public LinkTypeInstance Adapter { get { return adapter; } set { adapter = value; } }
    

    #endregion

    #region attributes

    /// <summary>
    /// Identifier that separates this variable from its neighbours in the namespace, 64772 here,
    /// against 64769 to 64775 across the sibling variables.
    /// </summary>
    public override ushort Variable_Id
      {get {return VariableId;}}
    public override ushort Category
      {get {return 2;}}
    public override byte Func_InterfaceId
      {get {return 0xfd;}}

    #endregion

    #region standard methods

    /// <summary>
    /// Every instance returns the same hash, so hashed collections fall back on Equals to tell
    /// instances apart.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    } // end GetHashCode()

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // The test is for the exact type, so an instance of a subclass goes to base.Equals instead
      // of the field comparison.
      if (obj.GetType() == typeof(Var_ActiveAdapter))
      {
        Var_ActiveAdapter val = (Var_ActiveAdapter)obj;
        if (!this.adapter.Equals(val.adapter))
          return false;

        return true;
      } // end if was correct type
      else
        return base.Equals(obj);
    } // end Equals()

    public static bool operator ==(Var_ActiveAdapter a, Var_ActiveAdapter b)
    {
      // The casts to object compare references, so this operator does not call itself again. A
      // null left side equals only a null right side.
      if ((object)a == null && (object)b == null)
        return true;
      if ((object)a == null)
        return false;
      return a.Equals(b);
    } // end operator ==()

    public static bool operator !=(Var_ActiveAdapter a, Var_ActiveAdapter b)
    {
      return !(a == b);
    } // end operator !=()

    #endregion

    #region methods for de-/serialization

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.adapter.ToBinaryStream(writer);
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
        // Parsed is set to OK only after the adapter has been read. Any exception sets NOT_VALID
        // and is rethrown unchanged to the caller.
        Globals.UnPack<LinkTypeInstance>( reader, out this.adapter );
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
