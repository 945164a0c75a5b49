//*---------------------------------------------------------------------------------------
//*
//* File:			FocusAbs_Request.cs
//*
//* Description:    Tell servo to set focus for this distance (expressed in meters)
//*	
//*---------------------------------------------------------------------------------------
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoFocus
{
	/// <summary>Tell servo to set focus for this distance (expressed in meters)
	/// </summary>
	[Request]

	[Description("Tell servo to set focus for this distance (expressed in meters)")]
	public class FocusAbs_Request : DeviceRequest<FocusAbs_Request>
	{
		#region Declarations

		/// <summary>Function Id of FocusAbs</summary>
		public const byte Id = 1;

		private TD64 position;

		#endregion

		#region Construction

		/// <summary>Default constructor for FocusAbs_Request</summary>
		public FocusAbs_Request()
		{
			// The distance starts as a fresh TD64, so a default request always has something to
			// write.
			this.position = new TD64();
		}

		/// <summary>Constructor - for FocusAbs_Request</summary>
		public FocusAbs_Request(TD64 position)
		{
			this.position = position;
		}
		#endregion

		#region Properties

		/// <summary>Distance to focus at, expressed in meters</summary>
		[Description("Distance to focus at, expressed in meters")]
		public TD64 Position
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>Set to true if this is an internal call</summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		/// <summary>Function number of FocusAbs</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Function number 1 is shared with FocusAbs_Response.
			get { return 1; }
		}

		/// <summary>Function name</summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "FocusAbs"; }
		}

		/// <summary>Function ID of ServoFocus</summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 22; }
		}

		/// <summary>Default timeout</summary>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			// Unlike the PcsTest commands, which return 0, FocusAbs has a default timeout of 2.
			// FocusAbs_Response repeats the same value.
			get { return 2; }
		}
		#endregion

		#region Methods

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The target distance in meters, as a TD64, is the only payload.
				position.ToBinaryStream(writer);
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
				// Must read the same TD64 form that ToBinaryStream writes.
				Globals.UnPack<TD64>(reader, out position);
			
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
