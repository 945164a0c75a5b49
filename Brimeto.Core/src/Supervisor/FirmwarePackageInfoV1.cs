/*
 * Holds one firmware package load record as a serializable variable: two version strings, the load
 * start and completion times, and a comment. ToBinaryStream writes the five fields in a fixed
 * order, and ParseBinaryStream reads them back in that same order. If the two lists fall out of
 * step, every field after the first mismatch is read from the wrong bytes. Equals compares the
 * fields one by one, and the == and != operators both go through Equals.
 */
#pragma warning disable 1591

namespace Brimeto.Core.Supervisor
{
    using Brimeto.Core.CommonTypes;
	using System.ComponentModel;
	using System;
    using Brimeto.Types;
	using Brimeto.Types.Devices;
	using System.IO;
	
	/// <summary>
	/// Old variable that was removed by mistake some time ago. Put back to not use 
	/// this ID for new variables.
	/// </summary>
	[Variable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
	[Description("Old variable that was removed by mistake some time ago. Put back to not use this ID for new variables.")] 
    [Obsolete]
	public class FirmwarePackageInfoV1 : VariableType
	{
		/// <summary>
		/// Returned by Variable_Id for every instance; it identifies this type apart from the other
		/// variables here, which use different values in the same 0xFF range.
		/// </summary>
		public const ushort VariableId = 0xFF06;

		private TStringA					lastVersion;
		private TStringA					currentVersion;
		private TSyncTime					loadCompleted;
		private TSyncTime					loadStarted;
		private TStringA					comment;

		public FirmwarePackageInfoV1()
		{
			// Every field starts as an empty wrapper, so Equals and ToBinaryStream can run on a
			// freshly created instance.
			lastVersion                     = new TStringA();
			currentVersion                  = new TStringA();
			loadCompleted                   = new TSyncTime();
			loadStarted                     = new TSyncTime();
			comment                         = new TStringA();
		}

		public FirmwarePackageInfoV1(
			TStringA lastVersion, 
			TStringA currentVersion, 
			TSyncTime loadCompleted, 
			TSyncTime loadStarted, 
			TStringA comment)
		{
			// Arguments are stored as given, with no validation.
			this.lastVersion				= lastVersion;
			this.currentVersion				= currentVersion;
			this.loadCompleted				= loadCompleted;
			this.loadStarted				= loadStarted;
			this.comment					= comment;
		}


		[Description("")] 
		public TStringA LastVersion 
		{
			get{ return lastVersion; }
			set{ lastVersion = value;}
		}

		[Description("")] 
		public TStringA CurrentVersion 
		{
			get{ return currentVersion; }
			set{ currentVersion = value;}
		}

		[Description("")] 
		public TSyncTime LoadCompleted 
		{
			get{ return loadCompleted; }
			set{ loadCompleted = value;}
		}

		[Description("")] 
		public TSyncTime LoadStarted 
		{
			get{ return loadStarted; }
			set{ loadStarted = value;}
		}

		[Description("")] 
		public TStringA Comment 
		{
			get{ return comment; }
			set{ comment = value;}
		}

		public override ushort Variable_Id 
		{
			get {	return VariableId;	}
		}

		public override ushort Category 
		{
			get {	return 2;}
		}

		public override byte Func_InterfaceId 
		{
            get { return 255; }
		}

		/// <summary>
		/// We want to be able to trust there are no GetHashCode collisions for
		/// compound types.
		/// </summary>
		public override int GetHashCode()
		{
			// Every instance returns the same hash. Hash-based collections therefore put all
			// instances in one bucket and decide membership through Equals alone.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{	
				return false;
			}
			// This is an exact type match, so a subclass instance skips this branch and is
			// compared by base.Equals.
			if(obj.GetType() == typeof(FirmwarePackageInfoV1))
			{
				FirmwarePackageInfoV1 variableObj = (FirmwarePackageInfoV1)obj;
				// Fields are compared in declaration order, and the first difference returns
				// false.
				if (!lastVersion.Equals(variableObj.lastVersion)) 
				{ 
					return false; 
				}
				if (!currentVersion.Equals(variableObj.currentVersion)) 
				{ 
					return false; 
				}
				if (!loadCompleted.Equals(variableObj.loadCompleted)) 
				{ 
					return false; 
				}
				if (!loadStarted.Equals(variableObj.loadStarted)) 
				{ 
					return false; 
				}
				if (!comment.Equals(variableObj.comment)) 
				{ 
					return false; 
				}
				return true;
			}
			else
			{
				return base.Equals (obj);
			}
		}

		public static bool operator ==(FirmwarePackageInfoV1 a, FirmwarePackageInfoV1 b)
		{
			// If both are null, return true.
			if (((object)a == null) && ((object)b == null))
			{
				return true;
			}

			// If only a is null, return false.
			if ((object)a == null)
			{
				return false;
			}

			// Reached only when a is non-null. For (x, null), Equals returns false, which matches
			// (null, x), while (null, null) already returned true above.
			return a.Equals(b);
		}

		public static bool operator !=(FirmwarePackageInfoV1 a, FirmwarePackageInfoV1 b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// This write order is the wire layout: lastVersion, currentVersion, loadCompleted,
				// loadStarted, comment. Each field is written in its own wrapper's format.
				lastVersion.ToBinaryStream(writer);
				currentVersion.ToBinaryStream(writer);
				loadCompleted.ToBinaryStream(writer);
				loadStarted.ToBinaryStream(writer);
				comment.ToBinaryStream(writer);
			}
			catch(Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
		    try 
		    {
				// Reads must follow exactly the order used in ToBinaryStream; swapping two lines
				// here or there corrupts every field that follows.
				Globals.UnPack(reader, out lastVersion);
				Globals.UnPack(reader, out currentVersion);
				Globals.UnPack(reader, out loadCompleted);
				Globals.UnPack(reader, out loadStarted);
				Globals.UnPack(reader, out comment);
		    
				// Reached only after all five fields have been read without an exception.
				Parsed = ParsedStatus.Parsed;
			} 
            catch(Exception) 
            {
				// Fields unpacked before the failing one keep their new values. The status marks
				// the object as not parsed, and the exception still reaches the caller.
				Parsed = ParsedStatus.NotParsed;
				throw ;
			}	
		}	
	}
}

#pragma warning restore 1591
