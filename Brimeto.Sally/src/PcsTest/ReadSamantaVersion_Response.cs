//*---------------------------------------------------------------------------------------
//*
//* File:			ReadSamantaVersion_Response.cs
//*
//* Description:    Reads revision and build time from Samanta
//*	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>Reads revision and build time from Samanta
	/// </summary>
	[Response]

	public class ReadSamantaVersion_Response : DeviceResponse<ReadSamantaVersion_Response>
	{
		#region Declarations

		/// <summary>Function Id of ReadSamantaVersion</summary>
		public const byte Id = 6;

		private TStringA revision;

		private TStringA linkTime;

		#endregion

		#region Construction

		/// <summary>Default constructor for ReadSamantaVersion_Response</summary>
		public ReadSamantaVersion_Response()
		{
			// Both strings start as empty TStringA objects, so a default-constructed response can
			// still be serialized.
			this.revision = new TStringA();
			this.linkTime = new TStringA();
		}

		/// <summary>Constructor - for ReadSamantaVersion_Response</summary>
		public ReadSamantaVersion_Response(TStringA revision, TStringA linkTime)
		{
			this.revision = revision;
			this.linkTime = linkTime;
		}
		#endregion

		#region Properties

		/// <summary>The revision of Samanta.</summary>
		[Description("The revision of Samanta.")]
		public TStringA Revision
		{
			get { return revision; }
			set { revision = value; }
		}

		/// <summary>Date and time for build.</summary>
		[Description("Date and time for build.")]
		public TStringA LinkTime
		{
			get { return linkTime; }
			set { linkTime = value; }
		}

		/// <summary>Set to true if this is an internal call</summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>Function number of ReadSamantaVersion</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Uses the same function number 6 as the request.
			get { return 6; }
		}

		/// <summary>Function name</summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "ReadSamantaVersion"; }
		}

		/// <summary>Function ID of PcsTest</summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 15; }
		}

		/// <summary>Default timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return 0; }
		}
		#endregion

		#region Methods

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Revision is written first and link time second. ParseBinaryStream reads them in
				// the same order, and changing it changes the layout on the wire.
				revision.ToBinaryStream(writer);
				linkTime.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Read from BinaryReader and parse object</summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The strings are read back to back. The first must consume exactly its own bytes,
				// or link time is read from the wrong offset.
				Globals.UnPack<TStringA>(reader, out revision);
				Globals.UnPack<TStringA>(reader, out linkTime);
			
				// Reached only when both strings were read. If link time fails, revision keeps its
				// newly read value while Parsed becomes NOK.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.NOK;

				throw;
			}
		}

	

		#endregion
	}

}
