//*---------------------------------------------------------------------------------------
//*
//* File:			ReadSamantaVersion_Request.cs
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
	[Request]

	public class ReadSamantaVersion_Request : DeviceRequest<ReadSamantaVersion_Request>
	{
		#region Declarations

		/// <summary>Function Id of ReadSamantaVersion</summary>
		public const byte Id = 6;

		#endregion

		#region Construction

		/// <summary>Default constructor for ReadSamantaVersion_Request</summary>
		public ReadSamantaVersion_Request()
		{
		}

		#endregion

		#region Properties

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
			// Function number 6 is shared with ReadSamantaVersion_Response.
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
			// The request has no payload and nothing is written. The function and interface
			// numbers alone identify it.
			try
			{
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
				// Nothing is read, so parsing always reports OK and never advances the reader.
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
