/*
 * Holds one firmware package load record as a serializable variable. It keeps the previous and
 * current package versions, each with its own build number, the load start and completion times, a
 * validity flag and a comment. ToBinaryStream and ParseBinaryStream walk the eight fields in the
 * same fixed order, and that order is the binary layout. Equals compares all eight fields, and the
 * == and != operators delegate to it. GetHashCode returns one constant, so hashing never separates
 * instances.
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
	
	[Variable]
	[Description("")] 
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class FirmwarePackageInfoV2 : VariableType
	{
		/// <summary>
		/// Returned by Variable_Id for every instance; distinct from the 0xFF06 used by
		/// FirmwarePackageInfoV1.
		/// </summary>
		public const ushort VariableId = 0xFF07;

		private PackageVersion				previousVersion;
		private VersionNumber				previousBuild;
		private PackageVersion				currentVersion;
		private VersionNumber				currentBuild;
		private TSyncTime					loadCompleted;
		private TSyncTime					loadStarted;
		private TBool						valid;
		private TStringA					comment;

		public FirmwarePackageInfoV2()
		{
			// Each field starts as an empty wrapper, so comparison and serialization work on a new
			// instance without further setup.
			previousVersion                 = new PackageVersion();
			previousBuild                   = new VersionNumber();
			currentVersion                  = new PackageVersion();
			currentBuild                    = new VersionNumber();
			loadCompleted                   = new TSyncTime();
			loadStarted                     = new TSyncTime();
			valid                           = new TBool();
			comment                         = new TStringA();
		}

		public FirmwarePackageInfoV2(
			PackageVersion previousVersion, 
			VersionNumber previousBuild, 
			PackageVersion currentVersion, 
			VersionNumber currentBuild, 
			TSyncTime loadCompleted, 
			TSyncTime loadStarted, 
			TBool valid, 
			TStringA comment)
		{
			// Arguments are stored as given, with no validation or cross-checks between them.
			this.previousVersion			= previousVersion;
			this.previousBuild				= previousBuild;
			this.currentVersion				= currentVersion;
			this.currentBuild				= currentBuild;
			this.loadCompleted				= loadCompleted;
			this.loadStarted				= loadStarted;
			this.valid						= valid;
			this.comment					= comment;
		}


		[Description("")] 
		public PackageVersion PreviousVersion 
		{
			get{ return previousVersion; }
			set{ previousVersion = value;}
		}

		[Description("")] 
		public VersionNumber PreviousBuild 
		{
			get{ return previousBuild; }
			set{ previousBuild = value;}
		}

		[Description("")] 
		public PackageVersion CurrentVersion 
		{
			get{ return currentVersion; }
			set{ currentVersion = value;}
		}

		[Description("")] 
		public VersionNumber CurrentBuild 
		{
			get{ return currentBuild; }
			set{ currentBuild = value;}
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
		public TBool Valid 
		{
			get{ return valid; }
			set{ valid = value;}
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
			// With one constant hash, hash-based collections fall back entirely on Equals to tell
			// instances apart.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if(obj == null)
			{	
				return false;
			}
			// Only an object whose runtime type is exactly FirmwarePackageInfoV2 takes this
			// branch; anything else, including a subclass, goes to base.Equals.
			if(obj.GetType() == typeof(FirmwarePackageInfoV2))
			{
				FirmwarePackageInfoV2 variableObj = (FirmwarePackageInfoV2)obj;
				// The checks run in declaration order. For example, two records that differ only
				// in comment pass the first seven checks and fail at the last.
				if (!previousVersion.Equals(variableObj.previousVersion)) 
				{ 
					return false; 
				}
				if (!previousBuild.Equals(variableObj.previousBuild)) 
				{ 
					return false; 
				}
				if (!currentVersion.Equals(variableObj.currentVersion)) 
				{ 
					return false; 
				}
				if (!currentBuild.Equals(variableObj.currentBuild)) 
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
				if (!valid.Equals(variableObj.valid)) 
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

		public static bool operator ==(FirmwarePackageInfoV2 a, FirmwarePackageInfoV2 b)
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

			// a is non-null here. For (x, null), Equals returns false at its first check, so the
			// operator is false both ways, while (null, null) returned true above.
			return a.Equals(b);
		}

		public static bool operator !=(FirmwarePackageInfoV2 a, FirmwarePackageInfoV2 b)
		{
			return !(a == b);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try 
			{
				// Write order: previousVersion, previousBuild, currentVersion, currentBuild,
				// loadCompleted, loadStarted, valid, comment. Adding or reordering a field changes
				// the layout, so ParseBinaryStream must change with it.
				previousVersion.ToBinaryStream(writer);
				previousBuild.ToBinaryStream(writer);
				currentVersion.ToBinaryStream(writer);
				currentBuild.ToBinaryStream(writer);
				loadCompleted.ToBinaryStream(writer);
				loadStarted.ToBinaryStream(writer);
				valid.ToBinaryStream(writer);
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
				// Reads mirror the write order one to one. Each UnPack call replaces the field
				// with the value it decodes.
				Globals.UnPack(reader, out previousVersion);
				Globals.UnPack(reader, out previousBuild);
				Globals.UnPack(reader, out currentVersion);
				Globals.UnPack(reader, out currentBuild);
				Globals.UnPack(reader, out loadCompleted);
				Globals.UnPack(reader, out loadStarted);
				Globals.UnPack(reader, out valid);
				Globals.UnPack(reader, out comment);
		    
				// Reached only when all eight reads succeed.
				Parsed = ParsedStatus.Parsed;
			} 
            catch(Exception) 
            {
				// Fields read before the failure keep their new values. The object is flagged as
				// not parsed, and the exception propagates.
				Parsed = ParsedStatus.NotParsed;
				throw ;
			}	
		}	
	}
}

#pragma warning restore 1591
