/*
 * Pairs a changed variable with an optional extra-information string as one service-log record.
 * The variable is written first and the text second, and ParseBinaryStream reads them back in that
 * order. Equality compares the two fields in turn.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.Variables;
using System.ComponentModel;

namespace Brimeto.Core.DeviceCommon
{

	[ Data ]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ServiceLogVariableChanged 
		: DeviceValueType
	{
		/// <summary>
		/// Both fields start as fresh empty objects, so Equals and ToBinaryStream have something to
		/// act on from the start.
		/// </summary>
		public ServiceLogVariableChanged()
		{      
			variable = new Brimeto.Core.Variables.TVariable();
			extraInfo = new Brimeto.Types.TStringA();
		}

		/// <summary>
		/// Takes both values as given; a null argument is not replaced with an empty object.
		/// </summary>
		public ServiceLogVariableChanged(
			Brimeto.Core.Variables.TVariable variable,
			Brimeto.Types.TStringA extraInfo

			)
		{
			this.variable = variable ;
			this.extraInfo = extraInfo ;
		}

		[ Description(@"The variable changed") ]
		public Brimeto.Core.Variables.TVariable Variable
		{
			get { return variable; }
			set { variable = value; }
		}

		/// <summary>
		/// Kept and written verbatim; the tag=value layout in the description is not enforced.
		/// </summary>
		[ Description(@"Use with care, when used apply the following format: ""tag1=x,tag2=y"".") ]
		public Brimeto.Types.TStringA ExtraInfo
		{
			get { return extraInfo; }
			set { extraInfo = value; }
		}

		private Brimeto.Core.Variables.TVariable variable;
		private Brimeto.Types.TStringA extraInfo;

		public const ushort TypeId = 0xFC71;
		public override ushort Type_Id { get { return ServiceLogVariableChanged.TypeId; } }

		/// <summary>
		/// Every instance hashes to the same value, which always agrees with Equals even after the
		/// setters change a field.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals( object obj )
		{
			if( ( (object)obj ) == null )
				return false;
			// Exact type test: a derived-class instance is passed on to base.Equals instead of
			// being compared here.
			if( obj.GetType() == typeof( ServiceLogVariableChanged ) )
			{
				ServiceLogVariableChanged that = ( ServiceLogVariableChanged )obj;
				if ( !this.variable.Equals( that.variable ) ) return false;
				if ( !this.extraInfo.Equals( that.extraInfo ) ) return false;
				return true;
			}
			return base.Equals( obj );
		}

		public static bool operator == ( ServiceLogVariableChanged a, ServiceLogVariableChanged b )
		{
			if( ( ( (object)a ) == null ) && ( ( (object)b ) == null ) )
				return true;
			if( ( (object)a ) == null )
				return false;
			return a.Equals( b );
		}

		public static bool operator != ( ServiceLogVariableChanged a, ServiceLogVariableChanged b )
		{
			return !( a == b );
		}

		/// <summary>
		/// Writes variable before extraInfo; swapping them here without swapping ParseBinaryStream
		/// would misread both fields.
		/// </summary>
		public override void ToBinaryStream( System.IO.BinaryWriter writer )
		{
			try
			{
				variable.ToBinaryStream( writer );
				extraInfo.ToBinaryStream( writer );
			}
			catch( Exception )
			{ 
				throw ; 
			}
		}

		/// <summary>
		/// Parsed is set to OK only after both fields unpack.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{
			try
			{
				Globals.UnPack( reader, out variable );
				Globals.UnPack( reader, out extraInfo );
				this.Parsed = ParsedStatus.OK;
			}
			catch( Exception )
			{
				// On failure, variable may already hold new data while extraInfo does not.
				this.Parsed = ParsedStatus.FAIL ;
				throw ;
			}
		}
	}
}
