//*---------------------------------------------------------------------------------------
//*
//* File:			FocusAbs_Response.cs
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
	[Response]

	[Description("Tell servo to set focus for this distance (expressed in meters)")]
	public class FocusAbs_Response : DeviceResponse<FocusAbs_Response>
	{
		#region Declarations

		/// <summary>Function Id of FocusAbs</summary>
		public const byte Id = 1;

		#endregion

		#region Construction

		/// <summary>Default constructor for FocusAbs_Response</summary>
		public FocusAbs_Response()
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

		/// <summary>Function number of FocusAbs</summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			// Uses the same function number 1 as FocusAbs_Request, so this reply pairs with it.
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
			// Kept equal to the request's default timeout of 2.
			get { return 2; }
		}
		#endregion

		#region Methods

		/// <summary>Serialize to BinaryWriter using default serializer</summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The reply carries no fields, so nothing is written.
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
				// No bytes are read, so parsing always reports OK.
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
