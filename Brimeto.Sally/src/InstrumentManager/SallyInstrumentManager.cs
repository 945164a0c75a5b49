/*
 * Defines paired request and response message classes for interface 14: stopping a panorama,
 * starting and stopping searches, stopping scans, measurements and positioning, relative turns,
 * and battery estimates. Every class returns fixed values for its identity overrides, and each
 * request shares its Func_Id value with its response. ToBinaryStream writes a class's fields to a
 * BinaryWriter, and ParseBinaryStream reads them back in the same order, so the two methods of a
 * class must always change together. Classes without fields write nothing, and their parse only
 * sets Parsed to Ok. A parse failure sets Parsed to Error and then rethrows the exception to the
 * caller.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace Brimeto.Sally.InstrumentManager
{
	#region StopPanorama
	[Obsolete]
	[Response()]

	[Description(@"Stops an ongoing panorama. This has been moved to the Panorama interface.")]
	public partial class StopPanorama_Response : DeviceResponse<StopPanorama_Response>
	{
		/// <summary>
		/// Has nothing to set up, because this response carries no payload fields.
		/// </summary>
		public StopPanorama_Response()
		{
		}
		#region StopPanorama_Response attributes
		/// <summary>
		/// Func_Id returns this constant. In this file the value 49 is used only by this class,
		/// while each later request shares its id with its response.
		/// </summary>
		public const byte Id = 49;

		/// <summary>
		/// The DefaultValue attribute matches the constant false returned below, so a property grid
		/// shows the value as a default.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Browsable(false) hides this identity property from property grids. Its value is fixed
		/// and cannot be edited.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopPanorama"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopPanorama_Response fields

        #endregion

        #region StopPanorama_Response public methods
        /// <summary>
        /// Writes no bytes, so the writer's position is unchanged after the call.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				// A bare throw rethrows the caught exception and keeps its original stack trace.
				throw;
			}
		}

		/// <summary>
		/// Reads nothing from the reader. An empty payload cannot fail, so Parsed is always set to
		/// Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				// Error is recorded before the rethrow, so the object still shows the failed parse
				// if a caller catches the exception and keeps the instance.
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region StartSearchAbsolute
	[Description(@"Starts a tracker search using a given absolute frame. A SearchComplete event will be sent when the search is done.")]
	[Request()]
	public partial class StartSearchAbsolute_Request : DeviceRequest<StartSearchAbsolute_Request>
	{
		/// <summary>
		/// Sets both corners to new SphericalAngle values through the property setters, so a
		/// default-built request has an object in each field before ToBinaryStream calls into it.
		/// </summary>
		public StartSearchAbsolute_Request()
		{
			#region Initialise fields in StartSearchAbsolute_Request constructor

            #region TopLeft (SphericalAngle)
            TopLeft = new SphericalAngle();
            #endregion

            #region BottomRight (SphericalAngle)
            BottomRight = new SphericalAngle();
            #endregion

            #endregion
		}


		/// <summary>
		/// Assigns the arguments straight to the backing fields. This has the same effect as the
		/// setters, which only assign.
		/// </summary>
		public StartSearchAbsolute_Request(SphericalAngle topLeft, SphericalAngle bottomRight)
		{
			this.topLeft = topLeft;
			this.bottomRight = bottomRight;
		}
		#region StartSearchAbsolute_Request attributes
		/// <summary>
		/// Shares the value 50 with StartSearchAbsolute_Response.
		/// </summary>
		public const byte Id = 50;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartSearchAbsolute"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StartSearchAbsolute_Request fields

		#region topLeft (SphericalAngle)
		/// <summary>
		/// Holds the corner angle in radians as given. Nothing here checks its range or compares it
		/// with BottomRight.
		/// </summary>
		[Description(@"The position of the top left frame corner [rad]")]
		public SphericalAngle TopLeft
		{
			get { return this.topLeft; }
			set { this.topLeft = value; }
		}
		/// <summary>
		/// Filled directly by ParseBinaryStream through an out argument, which bypasses the TopLeft
		/// setter.
		/// </summary>
		private SphericalAngle topLeft;
		#endregion

		#region bottomRight (SphericalAngle)
		[Description(@"The position of the bottom right frame corner [rad]")]
		public SphericalAngle BottomRight
		{
			get { return this.bottomRight; }
			set { this.bottomRight = value; }
		}
		private SphericalAngle bottomRight;
		#endregion

		#endregion

		#region StartSearchAbsolute_Request public methods
		/// <summary>
		/// Writes topLeft first and bottomRight second. ParseBinaryStream depends on this order to
		/// put each angle back in the right field.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Each SphericalAngle serialises itself onto the same writer, so the second angle
				// follows right after the first one's bytes.
				this.topLeft.ToBinaryStream(writer);
				this.bottomRight.ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads two SphericalAngle values in the order ToBinaryStream wrote them. Swapping the two
		/// reads would silently exchange the corners.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The out argument writes straight into the backing field rather than going
				// through the property.
				Globals.UnPack<SphericalAngle>(reader, out topLeft);
				Globals.UnPack<SphericalAngle>(reader, out bottomRight);
				// Parsed becomes Ok only after both angles have been read without an exception.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				// If either read throws, the status is marked Error before the exception is passed
				// on.
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Starts a tracker search using a given absolute frame. A SearchComplete event will be sent when the search is done.")]
	public partial class StartSearchAbsolute_Response : DeviceResponse<StartSearchAbsolute_Response>
	{
		/// <summary>
		/// The response holds no fields, so nothing needs initialising.
		/// </summary>
		public StartSearchAbsolute_Response()
		{
            #region Initialise fields in StartSearchAbsolute_Response constructor
            #endregion
		}
		#region StartSearchAbsolute_Response attributes
		/// <summary>
		/// Shares the value 50 with StartSearchAbsolute_Request.
		/// </summary>
		public const byte Id = 50;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartSearchAbsolute"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StartSearchAbsolute_Response fields

        #endregion

        #region StartSearchAbsolute_Response public methods
        /// <summary>
        /// No payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// No bytes are read, so Parsed is set to Ok unconditionally.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region StartSearchRelative
	[Description(@"Starts a tracker search using a Window centered at telescope. A SearchComplete event will be sent when the search is done.")]
	[Request()]
	public partial class StartSearchRelative_Request : DeviceRequest<StartSearchRelative_Request>
	{
		/// <summary>
		/// Gives Width and Height fresh TD64 values through the setters, so both fields are set
		/// before serialisation.
		/// </summary>
		public StartSearchRelative_Request()
		{
			#region Initialise fields in StartSearchRelative_Request constructor

            #region Width (TD64)
            Width = new TD64();
            #endregion

            #region Height (TD64)
            Height = new TD64();
            #endregion

            #endregion
		}


		/// <summary>
		/// Stores the two sizes directly in the backing fields, with no check on their values.
		/// </summary>
		public StartSearchRelative_Request(TD64 width, TD64 height)
		{
			this.width = width;
			this.height = height;
		}
		#region StartSearchRelative_Request attributes
		/// <summary>
		/// Shares the value 51 with StartSearchRelative_Response.
		/// </summary>
		public const byte Id = 51;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartSearchRelative"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StartSearchRelative_Request fields

		#region width (TD64)
		/// <summary>
		/// Window width in radians, stored exactly as supplied.
		/// </summary>
		[Description(@"The width of the search window [rad]")]
		public TD64 Width
		{
			get { return this.width; }
			set { this.width = value; }
		}
		/// <summary>
		/// Filled in place by ParseBinaryStream through an out argument.
		/// </summary>
		private TD64 width;
		#endregion

		#region height (TD64)
		[Description(@"The height of the search window [rad]")]
		public TD64 Height
		{
			get { return this.height; }
			set { this.height = value; }
		}
		private TD64 height;
		#endregion

		#endregion

		#region StartSearchRelative_Request public methods
		/// <summary>
		/// Casts each TD64 to DeviceValueType and calls its ToBinaryStream, writing width and then
		/// height. ParseBinaryStream reads them back in that order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.width).ToBinaryStream(writer);
				((DeviceValueType)this.height).ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads width and then height, mirroring the write order. Reversing the two reads would
		/// swap the window's dimensions.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The out argument assigns the field directly, skipping the Width setter.
				Globals.UnPack<TD64>(reader, out this.width);
				Globals.UnPack<TD64>(reader, out this.height);
				// Reached only after both values have been read.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				// Marks the message as failed before the exception propagates.
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Starts a tracker search using a Window centered at telescope. A SearchComplete event will be sent when the search is done.")]
	public partial class StartSearchRelative_Response : DeviceResponse<StartSearchRelative_Response>
	{
		/// <summary>
		/// Has no payload, so the constructor has nothing to set.
		/// </summary>
		public StartSearchRelative_Response()
		{
            #region Initialise fields in StartSearchRelative_Response constructor
            #endregion
		}
		#region StartSearchRelative_Response attributes
		/// <summary>
		/// Shares the value 51 with StartSearchRelative_Request.
		/// </summary>
		public const byte Id = 51;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StartSearchRelative"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StartSearchRelative_Response fields

        #endregion

        #region StartSearchRelative_Response public methods
        /// <summary>
        /// Writes nothing, because the response has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parsing always succeeds, because no bytes are read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region StopSearch
	[Request()]
	[Description(@"Stops an ongoing Search, returns successfull even if not running. A SearchComplete event will be sent if there was a search to abort.")]
	public partial class StopSearch_Request : DeviceRequest<StopSearch_Request>
	{
		/// <summary>
		/// The request carries no arguments, so only its identity overrides matter when it is sent.
		/// </summary>
		public StopSearch_Request()
		{
            #region Initialise fields in StopSearch_Request constructor
            #endregion
		}
		#region StopSearch_Request attributes
		/// <summary>
		/// Shares the value 52 with StopSearch_Response.
		/// </summary>
		public const byte Id = 52;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopSearch"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopSearch_Request fields

        #endregion

        #region StopSearch_Request public methods
        /// <summary>
        /// No fields, so the written payload is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads nothing from the stream and marks the message Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Stops an ongoing Search, returns successfull even if not running. A SearchComplete event will be sent if there was a search to abort.")]
	public partial class StopSearch_Response : DeviceResponse<StopSearch_Response>
	{
		/// <summary>
		/// Holds no fields, so nothing needs initialising.
		/// </summary>
		public StopSearch_Response()
		{
            #region Initialise fields in StopSearch_Response constructor
            #endregion
		}
		#region StopSearch_Response attributes
		/// <summary>
		/// Shares the value 52 with StopSearch_Request.
		/// </summary>
		public const byte Id = 52;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopSearch"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopSearch_Response fields

        #endregion

        #region StopSearch_Response public methods
        /// <summary>
        /// Writes no bytes for this response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Accepts any input without reading it, and sets Parsed to Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region StopScan
	[Description(@"Stops ongoing scan, returns successfull even if scan not running. Sends ScanComplete event when done if a scan was running.")]
	[Request()]
	public partial class StopScan_Request : DeviceRequest<StopScan_Request>
	{
		/// <summary>
		/// The request has no arguments, so the constructor stays empty.
		/// </summary>
		public StopScan_Request()
		{
            #region Initialise fields in StopScan_Request constructor
            #endregion
		}
		#region StopScan_Request attributes
		/// <summary>
		/// Shares the value 53 with StopScan_Response.
		/// </summary>
		public const byte Id = 53;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopScan"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopScan_Request fields

        #endregion

        #region StopScan_Request public methods
        /// <summary>
        /// Writes nothing, because the request has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Nothing is read, so the status is set to Ok directly.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Stops ongoing scan, returns successfull even if scan not running. Sends ScanComplete event when done if a scan was running.")]
	public partial class StopScan_Response : DeviceResponse<StopScan_Response>
	{
		/// <summary>
		/// The response has no fields to initialise.
		/// </summary>
		public StopScan_Response()
		{
            #region Initialise fields in StopScan_Response constructor
            #endregion
		}
		#region StopScan_Response attributes
		/// <summary>
		/// Shares the value 53 with StopScan_Request.
		/// </summary>
		public const byte Id = 53;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopScan"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopScan_Response fields

        #endregion

        #region StopScan_Response public methods
        /// <summary>
        /// Writes an empty payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Marks the response as parsed without consuming any bytes.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region StopMeasurement
	[Request()]
	[Description(@"Cancels an ongoing measurement, returns successfull even if not running. Sends a MeasureComplete event when done if e measurement was running.")]
	public partial class StopMeasurement_Request : DeviceRequest<StopMeasurement_Request>
	{
		/// <summary>
		/// The request carries no arguments.
		/// </summary>
		public StopMeasurement_Request()
		{
            #region Initialise fields in StopMeasurement_Request constructor
            #endregion
		}
		#region StopMeasurement_Request attributes
		/// <summary>
		/// Shares the value 54 with StopMeasurement_Response.
		/// </summary>
		public const byte Id = 54;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopMeasurement"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopMeasurement_Request fields

        #endregion

        #region StopMeasurement_Request public methods
        /// <summary>
        /// Writes no payload bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets Parsed to Ok without reading from the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	[Description(@"Cancels an ongoing measurement, returns successfull even if not running. Sends a MeasureComplete event when done if e measurement was running.")]
	[Response()]
	public partial class StopMeasurement_Response : DeviceResponse<StopMeasurement_Response>
	{
		/// <summary>
		/// The response has no payload fields.
		/// </summary>
		public StopMeasurement_Response()
		{
            #region Initialise fields in StopMeasurement_Response constructor
            #endregion
		}
		#region StopMeasurement_Response attributes
		/// <summary>
		/// Shares the value 54 with StopMeasurement_Request.
		/// </summary>
		public const byte Id = 54;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopMeasurement"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopMeasurement_Response fields

        #endregion

        #region StopMeasurement_Response public methods
        /// <summary>
        /// Writes nothing for this response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Nothing is read, so the parse always ends as Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region StopPositioning
	[Request()]
	[Description(@"Stops ongoing positioning (change face, turn to, joystick), returns successfull even if not running. Sends a TurnTo/ChangeFace/JoystickComplete event if a positioning was running.")]
	public partial class StopPositioning_Request : DeviceRequest<StopPositioning_Request>
	{
		/// <summary>
		/// The request has no arguments, so nothing is initialised.
		/// </summary>
		public StopPositioning_Request()
		{
            #region Initialise fields in StopPositioning_Request constructor
            #endregion
		}
		#region StopPositioning_Request attributes
		/// <summary>
		/// Shares the value 55 with StopPositioning_Response.
		/// </summary>
		public const byte Id = 55;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopPositioning"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopPositioning_Request fields

        #endregion

        #region StopPositioning_Request public methods
        /// <summary>
        /// Writes an empty payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets Parsed to Ok without consuming any input.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Stops ongoing positioning (change face, turn to, joystick), returns successfull even if not running. Sends a TurnTo/ChangeFace/JoystickComplete event if a positioning was running.")]
	public partial class StopPositioning_Response : DeviceResponse<StopPositioning_Response>
	{
		/// <summary>
		/// The response carries no fields.
		/// </summary>
		public StopPositioning_Response()
		{
            #region Initialise fields in StopPositioning_Response constructor
            #endregion
		}
		#region StopPositioning_Response attributes
		/// <summary>
		/// Shares the value 55 with StopPositioning_Request.
		/// </summary>
		public const byte Id = 55;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "StopPositioning"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region StopPositioning_Response fields

        #endregion

        #region StopPositioning_Response public methods
        /// <summary>
        /// Writes no bytes.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Always ends as Ok, because nothing is read.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region RelativeTurnTo
	[Description(@"Turns an angle in radians relative to the current position. Sends a TurnToComplete event when done.")]
	[Request()]
	public partial class RelativeTurnTo_Request : DeviceRequest<RelativeTurnTo_Request>
	{
		/// <summary>
		/// Gives Accuracy, HAngle and VAngle fresh TD64 values through the setters, so all three
		/// fields are set before serialisation.
		/// </summary>
		public RelativeTurnTo_Request()
		{
			#region Initialise fields in RelativeTurnTo_Request constructor

            #region Accuracy (TD64)
            Accuracy = new TD64();
            #endregion

            #region HAngle (TD64)
            HAngle = new TD64();
            #endregion

            #region VAngle (TD64)
            VAngle = new TD64();
            #endregion

            #endregion
		}


		/// <summary>
		/// Stores the arguments in the order accuracy, hAngle, vAngle. This order is separate from
		/// the wire order, which ToBinaryStream fixes.
		/// </summary>
		public RelativeTurnTo_Request(TD64 accuracy, TD64 hAngle, TD64 vAngle)
		{
			this.accuracy = accuracy;
			this.hAngle = hAngle;
			this.vAngle = vAngle;
		}
		#region RelativeTurnTo_Request attributes
		/// <summary>
		/// Shares the value 56 with RelativeTurnTo_Response.
		/// </summary>
		public const byte Id = 56;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "RelativeTurnTo"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region RelativeTurnTo_Request fields

		#region accuracy (TD64)
		/// <summary>
		/// Radian tolerance sent with the turn. It is stored as given, without validation.
		/// </summary>
		[Description(@"Accuracy in radians")]
		public TD64 Accuracy
		{
			get { return this.accuracy; }
			set { this.accuracy = value; }
		}
		private TD64 accuracy;
		#endregion

		#region hAngle (TD64)
		/// <summary>
		/// Horizontal offset in radians, relative to the current position. Its sign and size are
		/// passed on unchanged.
		/// </summary>
		[Description(@"Relative horizontal angle in radians")]
		public TD64 HAngle
		{
			get { return this.hAngle; }
			set { this.hAngle = value; }
		}
		private TD64 hAngle;
		#endregion

		#region vAngle (TD64)
		/// <summary>
		/// Vertical offset in radians, relative to the current position. It is stored as given.
		/// </summary>
		[Description(@"Relative vertical angle in radians")]
		public TD64 VAngle
		{
			get { return this.vAngle; }
			set { this.vAngle = value; }
		}
		private TD64 vAngle;
		#endregion

		#endregion

		#region RelativeTurnTo_Request public methods
		/// <summary>
		/// Writes accuracy, then hAngle, then vAngle. If only one of the two methods swapped hAngle
		/// and vAngle, a request built with HAngle 0.1 and VAngle 0.2 would parse back as HAngle
		/// 0.2 and VAngle 0.1.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.accuracy).ToBinaryStream(writer);
				((DeviceValueType)this.hAngle).ToBinaryStream(writer);
				((DeviceValueType)this.vAngle).ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the three TD64 values in the order ToBinaryStream wrote them, each straight into
		/// its backing field.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Accuracy comes first on the wire, ahead of the two angles.
				Globals.UnPack<TD64>(reader, out this.accuracy);
				Globals.UnPack<TD64>(reader, out this.hAngle);
				Globals.UnPack<TD64>(reader, out this.vAngle);
				// Set only once all three values have been read.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				// Records the failure before the exception is rethrown.
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Turns an angle in radians relative to the current position. Sends a TurnToComplete event when done.")]
	public partial class RelativeTurnTo_Response : DeviceResponse<RelativeTurnTo_Response>
	{
		/// <summary>
		/// The response carries no payload.
		/// </summary>
		public RelativeTurnTo_Response()
		{
            #region Initialise fields in RelativeTurnTo_Response constructor
            #endregion
		}
		#region RelativeTurnTo_Response attributes
		/// <summary>
		/// Shares the value 56 with RelativeTurnTo_Request.
		/// </summary>
		public const byte Id = 56;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "RelativeTurnTo"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region RelativeTurnTo_Response fields

        #endregion

        #region RelativeTurnTo_Response public methods
        /// <summary>
        /// Writes nothing for this response.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads nothing, so Parsed becomes Ok unconditionally.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion

	#region EstimateScanBatteryLifeTime
	[Request()]
	[Description(@"Estimates the battery remaining time if scanning")]
	public partial class EstimateScanBatteryLifeTime_Request : DeviceRequest<EstimateScanBatteryLifeTime_Request>
	{
		/// <summary>
		/// The request carries no arguments. The result comes back in the response's LifeTime
		/// field.
		/// </summary>
		public EstimateScanBatteryLifeTime_Request()
		{
            #region Initialise fields in EstimateScanBatteryLifeTime_Request constructor
            #endregion
		}
		#region EstimateScanBatteryLifeTime_Request attributes
		/// <summary>
		/// Shares the value 57 with EstimateScanBatteryLifeTime_Response.
		/// </summary>
		public const byte Id = 57;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "EstimateScanBatteryLifeTime"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region EstimateScanBatteryLifeTime_Request fields

        #endregion

        #region EstimateScanBatteryLifeTime_Request public methods
        /// <summary>
        /// Writes no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets Parsed to Ok without reading from the stream.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}

	[Response()]
	[Description(@"Estimates the battery remaining time if scanning")]
	public partial class EstimateScanBatteryLifeTime_Response : DeviceResponse<EstimateScanBatteryLifeTime_Response>
	{
		/// <summary>
		/// Sets LifeTime to a fresh TU32, so a default-built response has a value to serialise.
		/// </summary>
		public EstimateScanBatteryLifeTime_Response()
		{
			#region Initialise fields in EstimateScanBatteryLifeTime_Response constructor

            #region LifeTime (TU32)
            LifeTime = new TU32();
            #endregion

            #endregion
		}


		/// <summary>
		/// Stores the supplied value directly in the backing field.
		/// </summary>
		public EstimateScanBatteryLifeTime_Response(TU32 lifeTime)
		{
			this.lifeTime = lifeTime;
		}
		#region EstimateScanBatteryLifeTime_Response attributes
		/// <summary>
		/// Shares the value 57 with EstimateScanBatteryLifeTime_Request.
		/// </summary>
		public const byte Id = 57;

		[DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		[Browsable(false)]
		public override byte Func_Id { get { return Id; } }
		[Browsable(false)]
		public override string Func_Name { get { return "EstimateScanBatteryLifeTime"; } }
		[Browsable(false)]
		public override byte Func_InterfaceId { get { return 14; } }
		[Browsable(false)]
		public override TU16 DefaultTimeOut { get { return (TU16)0; } }
		#endregion

		#region EstimateScanBatteryLifeTime_Response fields

		#region lifeTime (TU32)
		/// <summary>
		/// Remaining time in seconds. A zero value has the special meaning given in the
		/// description, so it must not be read as an empty battery.
		/// </summary>
		[Description(@"The battery remaining time if scanning in seconds, zero if external battery")]
		public TU32 LifeTime
		{
			get { return this.lifeTime; }
			set { this.lifeTime = value; }
		}
		/// <summary>
		/// Filled by ParseBinaryStream through an out argument, which bypasses the setter.
		/// </summary>
		private TU32 lifeTime;
		#endregion

		#endregion

		#region EstimateScanBatteryLifeTime_Response public methods
		/// <summary>
		/// Casts the TU32 to DeviceValueType and writes it as the whole payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.lifeTime).ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the single TU32 that ToBinaryStream writes and then marks the response Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The out argument assigns lifeTime directly, skipping the LifeTime property.
				Globals.UnPack<TU32>(reader, out this.lifeTime);
				// Reached only if the read did not throw.
				this.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception)
			{
				// Marks the response as failed before the exception is rethrown.
				this.Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion
	}
	#endregion
}
