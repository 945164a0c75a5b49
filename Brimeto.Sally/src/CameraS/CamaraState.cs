using System;
using Brimeto.Types;
using Brimeto.Types.Geometry;
using Brimeto.Types.Devices;
using Brimeto.Sally;
using Brimeto.Sally.InstrumentManager;
using Brimeto.Sally.ServoFocus;
using System.IO;
using System.ComponentModel;

namespace Brimeto.Sally.CameraS
{
	/// <summary>
    /// A container class of image properties. Height and width in pixels,
    /// and the crop in the sensor.</summary>
	/// 
	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ImgProperties_Obsolete: DeviceValueType
	{
		/// <summary>
		/// The databus type of this container</summary>
		///
		public const ushort TypeId = 6927;
	
	#region member properties
	
		/// <summary>
    	/// The height of the image in pixels</summary>
		///
        [Description("The height of the image in pixels")]
		public Brimeto.Types.TU16 ImageHeight
		{
			get { return imageHeight; }
			set { imageHeight = value; }
		}
		private Brimeto.Types.TU16 imageHeight;
	
		/// <summary>
    	/// The width of the image in pixels</summary>
		///
        [Description("The width of the image in pixels")]
		public Brimeto.Types.TU16 ImageWidth
		{
			get { return imageWidth; }
			set { imageWidth = value; }
		}
		private Brimeto.Types.TU16 imageWidth;
	
		/// <summary>
    	/// The origin of the image in the camera sensor array</summary>
		///
        [Description("The origin of the image in the camera sensor array")]
		public Brimeto.Types.TS16 SourceColumn
		{
			get { return sourceColumn; }
			set { sourceColumn = value; }
		}
		private Brimeto.Types.TS16 sourceColumn;
	
		/// <summary>
    	/// The origin of the image in the camera sensor array</summary>
		///
        [Description("The origin of the image in the camera sensor array")]
		public Brimeto.Types.TS16 SourceRow
		{
			get { return sourceRow; }
			set { sourceRow = value; }
		}
		private Brimeto.Types.TS16 sourceRow;
	
		/// <summary>
    	/// Crop height in detector pixel</summary>
		///

        [Description("Crop height in detector pixel")]
		public Brimeto.Types.TU16 SourceHeight
		{
			get { return sourceHeight; }
			set { sourceHeight = value; }
		}
		private Brimeto.Types.TU16 sourceHeight;
	
		/// <summary>
    	/// Crop width in detector pixel</summary>
		///

        [Description("Crop width in detector pixel")]
		public Brimeto.Types.TU16 SourceWidth
		{
			get { return sourceWidth; }
			set { sourceWidth = value; }
		}
		private Brimeto.Types.TU16 sourceWidth;
	
        [Description("")]
		public CameraProperties CameraProperties
		{
			get { return cameraProperties; }
			set { cameraProperties = value; }
		}
		private CameraProperties cameraProperties;
	
	#endregion


		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImgProperties_Obsolete"/> class.</summary>
		/// 
		public ImgProperties_Obsolete()
		{
			// Every field is filled, so Equals and ToBinaryStream can run on a new instance
			// without a null field.
			this.imageHeight = new Brimeto.Types.TU16();
			this.imageWidth = new Brimeto.Types.TU16();
			this.sourceColumn = new Brimeto.Types.TS16();
			this.sourceRow = new Brimeto.Types.TS16();
			this.sourceHeight = new Brimeto.Types.TU16();
			this.sourceWidth = new Brimeto.Types.TU16();
			this.cameraProperties = new CameraProperties();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImgProperties_Obsolete"/> class.</summary>
		///
		/// <param name="imageHeight">
		/// Height of the image in pixels</param>
		/// <param name="imageWidth">
		/// Width of the image in pixels</param>
		/// <param name="sourceColumn">
		/// Column of the image origin in the sensor</param>
		/// <param name="sourceRow">
		/// Row of the image origin in the sensor</param>
		/// <param name="sourceHeight">
		/// Height of the image in the sensor</param>
		/// <param name="sourceWidth">
		/// Width of the image in the sensor</param>
		///
		///
		public ImgProperties_Obsolete(Brimeto.Types.TU16 imageHeight , Brimeto.Types.TU16 imageWidth , Brimeto.Types.TS16 sourceColumn , Brimeto.Types.TS16 sourceRow , Brimeto.Types.TU16 sourceHeight , Brimeto.Types.TU16 sourceWidth , CameraProperties cameraProperties)
		{
			// No argument is checked; each one is stored as given.
			this.imageHeight = imageHeight;
			this.imageWidth = imageWidth;
			this.sourceColumn = sourceColumn;
			this.sourceRow = sourceRow;
			this.sourceHeight = sourceHeight;
			this.sourceWidth = sourceWidth;
			this.cameraProperties = cameraProperties;
		}
		#endregion
	
		#region overridden properties
	
		/// <summary>
		/// Gets the databus type of this container</summary>
		///
		/// <value>
		/// The type id.</value>
		///
		public override ushort Type_Id
		{ get { return TypeId; } }
		#endregion
		
		#region overridden methods     
		/// <summary>
		/// Every instance hashes to 0, which keeps the hash consistent with the field-by-field
		/// Equals even after a setter changes a field. In a hash-based collection all instances
		/// share one bucket, and lookups fall back to Equals for each entry.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Only an exact ImgProperties_Obsolete is compared field by field. A derived instance
			// goes to base.Equals instead, and so does an ImgProperties with the same leading
			// fields.
			if(obj.GetType() == typeof(ImgProperties_Obsolete))
			{
				ImgProperties_Obsolete o = (ImgProperties_Obsolete)obj;
	        	// Every field of this instance must be non-null here, or the call throws. The
	        	// default constructor fills them all, but the setters and the other constructor
	        	// store whatever they are given.
	        	if(!this.imageHeight.Equals(o.imageHeight))
	        		return false;
	        	if(!this.imageWidth.Equals(o.imageWidth))
	        		return false;
	        	if(!this.sourceColumn.Equals(o.sourceColumn))
	        		return false;
	        	if(!this.sourceRow.Equals(o.sourceRow))
	        		return false;
	        	if(!this.sourceHeight.Equals(o.sourceHeight))
	        		return false;
	        	if(!this.sourceWidth.Equals(o.sourceWidth))
	        		return false;
	        	if(!this.cameraProperties.Equals(o.cameraProperties))
	        		return false;
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(ImgProperties_Obsolete a, ImgProperties_Obsolete b)
		{
			// With a null and b non-null the result is false. With a non-null and b null,
			// a.Equals(b) returns false at its null check.
			if((object)a == null && (object)b == null)
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}
		public static bool operator !=(ImgProperties_Obsolete a, ImgProperties_Obsolete b)
		{ return !(a == b); }
		        	
		/// <summary>
		/// Serializes this instance to the specified binary writer</summary>
		///
		/// <param name="writer">
		/// The binary writer.</param>
		///
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// Exceptions from the writer go on unchanged. Fields written before the failure may
			// already be in the stream.
			try
			{
				// The write order is the wire layout and must match the UnPack order in
				// ParseBinaryStream. This method writes no length or type id of its own, so a
				// reader depends on that order alone.
				this.imageHeight.ToBinaryStream(writer); 
				this.imageWidth.ToBinaryStream(writer); 
				this.sourceColumn.ToBinaryStream(writer); 
				this.sourceRow.ToBinaryStream(writer); 
				this.sourceHeight.ToBinaryStream(writer); 
				this.sourceWidth.ToBinaryStream(writer); 
				this.cameraProperties.ToBinaryStream(writer); 
			}
			catch(Exception )
			{ throw; }
		}
		

		/// <summary>
		/// Parses the specified binary stream reader</summary>
		///
		/// <param name="reader">
		/// The binary stream reader.</param>
		/// <param name="count">
		/// Max number of bytes to parse. If 0, then it parses to the end of input stream</param>
		///
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Fields are unpacked in the same order ToBinaryStream writes them. If one unpack
				// throws, the fields before it already hold the new values and the later ones keep
				// the old, so the object can mix two messages. Parsed then reads DataTruncated.
				Brimeto.Types.Globals.UnPack(reader, out this.imageHeight);
				Brimeto.Types.Globals.UnPack(reader, out this.imageWidth);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceColumn);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceRow);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceHeight);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceWidth);
				Brimeto.Types.Globals.UnPack(reader, out this.cameraProperties);
				// Complete is set only after the last field has unpacked without an exception.
				this.Parsed = ParsedStatus.Complete;
			}
			catch(Exception )
			{
				// The status is set before the exception goes on, so a caller that catches it can
				// still read Parsed.
				this.Parsed = ParsedStatus.DataTruncated;
				throw;
			}
		}
		
		#endregion		  
     }

     	/// <summary>
     	/// [Obsolete] makes the compiler warn wherever ImgProperties is used.
     	/// ImgProperties_Obsolete above carries no such attribute.
     	/// </summary>
     	[Obsolete]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class ImgProperties: DeviceValueType
	{
		/// <summary>
		/// The databus type of this container</summary>
		///
		public const ushort TypeId = 6926;
	
	#region member properties
	
		/// <summary>
    	/// The height of the image in pixels</summary>
		///
        [Description("The height of the image in pixels")]
		public Brimeto.Types.TU16 ImageHeight
		{
			get { return imageHeight; }
			set { imageHeight = value; }
		}
		private Brimeto.Types.TU16 imageHeight;
	
		/// <summary>
    	/// The width of the image in pixels</summary>
		///
        [Description("The width of the image in pixels")]
		public Brimeto.Types.TU16 ImageWidth
		{
			get { return imageWidth; }
			set { imageWidth = value; }
		}
		private Brimeto.Types.TU16 imageWidth;
	
		/// <summary>
    	/// The origin of the image in the camera sensor array</summary>
		///
        [Description("The origin of the image in the camera sensor array")]
		public Brimeto.Types.TS16 SourceColumn
		{
			get { return sourceColumn; }
			set { sourceColumn = value; }
		}
		private Brimeto.Types.TS16 sourceColumn;
	
		/// <summary>
    	/// The origin of the image in the camera sensor array</summary>
		///
        [Description("The origin of the image in the camera sensor array")]
		public Brimeto.Types.TS16 SourceRow
		{
			get { return sourceRow; }
			set { sourceRow = value; }
		}
		private Brimeto.Types.TS16 sourceRow;
	
		/// <summary>
    	/// Crop height in detector pixel</summary>
		///

        [Description("Crop height in detector pixel")]
		public Brimeto.Types.TU16 SourceHeight
		{
			get { return sourceHeight; }
			set { sourceHeight = value; }
		}
		private Brimeto.Types.TU16 sourceHeight;
	
		/// <summary>
    	/// Crop width in detector pixel</summary>
		///

        [Description("Crop width in detector pixel")]
		public Brimeto.Types.TU16 SourceWidth
		{
			get { return sourceWidth; }
			set { sourceWidth = value; }
		}
		private Brimeto.Types.TU16 sourceWidth;
	
        [Description("")]
		public CameraProperties CameraProperties
		{
			get { return cameraProperties; }
			set { cameraProperties = value; }
		}
		private CameraProperties cameraProperties;
	
		/// <summary>
    	/// The distance that should be used for calculating cross hair position. Usually refered to as video distances</summary>
		///
        [Description("The distance that should be used for calculating cross hair position. Usually refered to as video distances")]
		public DistData DistData
		{
			get { return distData; }
			set { distData = value; }
		}
		private DistData distData;
	
		/// <summary>
    	/// Description in Servofocus</summary>
		///
        [Description("Description in Servofocus")]
		public FocusProperties FocusProperties
		{
			get { return focusProperties; }
			set { focusProperties = value; }
		}
		private FocusProperties focusProperties;
	
        [Description("")]
		public EdmProperties EdmProperties
		{
			get { return edmProperties; }
			set { edmProperties = value; }
		}
		private EdmProperties edmProperties;
	
	#endregion


		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImgProperties"/> class.</summary>
		/// 
		public ImgProperties(): base()
		{
			// Every field is filled, including the three that ImgProperties_Obsolete lacks, so
			// Equals and ToBinaryStream can run on a new instance.
			this.imageHeight = new Brimeto.Types.TU16();
			this.imageWidth = new Brimeto.Types.TU16();
			this.sourceColumn = new Brimeto.Types.TS16();
			this.sourceRow = new Brimeto.Types.TS16();
			this.sourceHeight = new Brimeto.Types.TU16();
			this.sourceWidth = new Brimeto.Types.TU16();
			this.cameraProperties = new CameraProperties();
			this.distData = new DistData();
			this.focusProperties = new FocusProperties();
			this.edmProperties = new EdmProperties();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ImgProperties"/> class.</summary>
		///
		/// <param name="imageHeight">
		/// Height of the image in pixels</param>
		/// <param name="imageWidth">
		/// Width of the image in pixels</param>
		/// <param name="sourceColumn">
		/// Column of the image origin in the sensor</param>
		/// <param name="sourceRow">
		/// Row of the image origin in the sensor</param>
		/// <param name="sourceHeight">
		/// Height of the image in the sensor</param>
		/// <param name="sourceWidth">
		/// Width of the image in the sensor</param>
		/// <param name="distData">
		/// The distance (VideoZeroDist) that ServoFocus sends onto the databus </param>
		///
		///
		public ImgProperties(Brimeto.Types.TU16 imageHeight , Brimeto.Types.TU16 imageWidth , Brimeto.Types.TS16 sourceColumn , Brimeto.Types.TS16 sourceRow , Brimeto.Types.TU16 sourceHeight , Brimeto.Types.TU16 sourceWidth , CameraProperties cameraProperties , DistData distData , FocusProperties focusProperties , EdmProperties edmProperties): base()
		{
			// No argument is checked; each one is stored as given.
			this.imageHeight = imageHeight;
			this.imageWidth = imageWidth;
			this.sourceColumn = sourceColumn;
			this.sourceRow = sourceRow;
			this.sourceHeight = sourceHeight;
			this.sourceWidth = sourceWidth;
			this.cameraProperties = cameraProperties;
			this.distData = distData;
			this.focusProperties = focusProperties;
			this.edmProperties = edmProperties;
		}
		#endregion
	
		#region overridden properties
	
		/// <summary>
		/// Gets the databus type of this container</summary>
		///
		/// <value>
		/// The type id.</value>
		///
		public override ushort Type_Id
		{ get { return TypeId; } }
		#endregion
		
		#region overridden methods     
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Only an exact ImgProperties is compared field by field, and every field of this
			// instance must be non-null. An ImgProperties_Obsolete with equal leading fields goes
			// to base.Equals.
			if(obj.GetType() == typeof(ImgProperties))
			{
				ImgProperties o = (ImgProperties)obj;
	        	if(!this.imageHeight.Equals(o.imageHeight))
	        		return false;
	        	if(!this.imageWidth.Equals(o.imageWidth))
	        		return false;
	        	if(!this.sourceColumn.Equals(o.sourceColumn))
	        		return false;
	        	if(!this.sourceRow.Equals(o.sourceRow))
	        		return false;
	        	if(!this.sourceHeight.Equals(o.sourceHeight))
	        		return false;
	        	if(!this.sourceWidth.Equals(o.sourceWidth))
	        		return false;
	        	if(!this.cameraProperties.Equals(o.cameraProperties))
	        		return false;
	        	if(!this.distData.Equals(o.distData))
	        		return false;
	        	if(!this.focusProperties.Equals(o.focusProperties))
	        		return false;
	        	if(!this.edmProperties.Equals(o.edmProperties))
	        		return false;
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(ImgProperties a, ImgProperties b)
		{
			if((object)a == null && (object)b == null)
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}
		public static bool operator !=(ImgProperties a, ImgProperties b)
		{ return !(a == b); }
		        	
		/// <summary>
		/// Serializes this instance to the specified binary writer</summary>
		///
		/// <param name="writer">
		/// The binary writer.</param>
		///
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The first seven fields match ImgProperties_Obsolete in order and type. DistData,
				// FocusProperties and EdmProperties follow them on the stream, and any new field
				// must be added at the same position here and in ParseBinaryStream.
				this.imageHeight.ToBinaryStream(writer); 
				this.imageWidth.ToBinaryStream(writer); 
				this.sourceColumn.ToBinaryStream(writer); 
				this.sourceRow.ToBinaryStream(writer); 
				this.sourceHeight.ToBinaryStream(writer); 
				this.sourceWidth.ToBinaryStream(writer); 
				this.cameraProperties.ToBinaryStream(writer); 
				this.distData.ToBinaryStream(writer); 
				this.focusProperties.ToBinaryStream(writer); 
				this.edmProperties.ToBinaryStream(writer); 
			}
			catch(Exception )
			{ throw; }
		}
		

		/// <summary>
		/// Parses the specified binary stream reader</summary>
		///
		/// <param name="reader">
		/// The binary stream reader.</param>
		/// <param name="count">
		/// Max number of bytes to parse. If 0, then it parses to the end of input stream</param>
		///
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Same order as ToBinaryStream. A failure part way leaves earlier fields updated
				// and later ones unchanged, with Parsed set to DataTruncated.
				Brimeto.Types.Globals.UnPack(reader, out this.imageHeight);
				Brimeto.Types.Globals.UnPack(reader, out this.imageWidth);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceColumn);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceRow);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceHeight);
				Brimeto.Types.Globals.UnPack(reader, out this.sourceWidth);
				Brimeto.Types.Globals.UnPack(reader, out this.cameraProperties);
				Brimeto.Types.Globals.UnPack(reader, out this.distData);
				Brimeto.Types.Globals.UnPack(reader, out this.focusProperties);
				Brimeto.Types.Globals.UnPack(reader, out this.edmProperties);
				this.Parsed = ParsedStatus.Complete;
			}
			catch(Exception )
			{
				this.Parsed = ParsedStatus.DataTruncated;
				throw;
			}
		}
		
		#endregion		  
     }

	/// <summary>
	/// ExpandableObjectConverter shows the object in a PropertyGrid as an expandable node, with one
	/// child for each public property.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	
	public class ExposureSettings: DeviceValueType
	{
		/// <summary>
		/// The databus type of this container</summary>
		///
		public const ushort TypeId = 6928;
	
	#region member properties
	
        [Description("")]
		public Brimeto.Types.TD32 ExposureTime
		{
			get { return exposureTime; }
			set { exposureTime = value; }
		}
		private Brimeto.Types.TD32 exposureTime;
	
        [Description("")]
		public Brimeto.Types.TU32 Gain
		{
			get { return gain; }
			set { gain = value; }
		}
		private Brimeto.Types.TU32 gain;
	
        [Description("")]
		public WhiteBalance WhiteBalance
		{
			get { return whiteBalance; }
			set { whiteBalance = value; }
		}
		private WhiteBalance whiteBalance;
	
	#endregion


		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExposureSettings"/> class.</summary>
		/// 
		public ExposureSettings()
		{
			// Every field is filled, so Equals and ToBinaryStream can run on a new instance.
			this.exposureTime = new Brimeto.Types.TD32();
			this.gain = new Brimeto.Types.TU32();
			this.whiteBalance = new WhiteBalance();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExposureSettings"/> class.</summary>
		///
		/// <param name="exposureTime">
		/// Exposure time in seconds</param>
		///
		///
		public ExposureSettings(Brimeto.Types.TD32 exposureTime , Brimeto.Types.TU32 gain , WhiteBalance whiteBalance)
		{
			// No argument is checked. The exposure time is in seconds, as the constructor
			// documents.
			this.exposureTime = exposureTime;
			this.gain = gain;
			this.whiteBalance = whiteBalance;
		}
		#endregion
	
		#region overridden properties
	
		/// <summary>
		/// Gets the databus type of this container</summary>
		///
		/// <value>
		/// The type id.</value>
		///
		public override ushort Type_Id
		{ get { return TypeId; } }
		#endregion
		
		#region overridden methods     
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Only an exact ExposureSettings is compared field by field, and every field of this
			// instance must be non-null.
			if(obj.GetType() == typeof(ExposureSettings))
			{
				ExposureSettings o = (ExposureSettings)obj;
	        	if(!this.exposureTime.Equals(o.exposureTime))
	        		return false;
	        	if(!this.gain.Equals(o.gain))
	        		return false;
	        	if(!this.whiteBalance.Equals(o.whiteBalance))
	        		return false;
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(ExposureSettings a, ExposureSettings b)
		{
			if((object)a == null && (object)b == null)
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}
		public static bool operator !=(ExposureSettings a, ExposureSettings b)
		{ return !(a == b); }
		        	
		/// <summary>
		/// Serializes this instance to the specified binary writer</summary>
		///
		/// <param name="writer">
		/// The binary writer.</param>
		///
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The layout is exposure time, gain, then white balance. It must stay in the same
				// order as the UnPack calls below.
				this.exposureTime.ToBinaryStream(writer); 
				this.gain.ToBinaryStream(writer); 
				this.whiteBalance.ToBinaryStream(writer); 
			}
			catch(Exception )
			{ throw; }
		}
		

		/// <summary>
		/// Parses the specified binary stream reader</summary>
		///
		/// <param name="reader">
		/// The binary stream reader.</param>
		/// <param name="count">
		/// Max number of bytes to parse. If 0, then it parses to the end of input stream</param>
		///
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// If gain or white balance fails to unpack, exposureTime already holds the new
				// value and Parsed reads DataTruncated.
				Brimeto.Types.Globals.UnPack(reader, out this.exposureTime);
				Brimeto.Types.Globals.UnPack(reader, out this.gain);
				Brimeto.Types.Globals.UnPack(reader, out this.whiteBalance);
				this.Parsed = ParsedStatus.Complete;
			}
			catch(Exception )
			{
				this.Parsed = ParsedStatus.DataTruncated;
				throw;
			}
		}
		
		#endregion		  
     }
	 
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class HyperbolicCoefficients: DeviceValueType
	{
		/// <summary>
		/// The databus type of this container</summary>
		///
		public const ushort TypeId = 6930;
	
	#region member properties
	
		/// <summary>
    	/// The scale factor in a hyperbolic model K in y=K/x</summary>
		///
        [Description("The scale factor in a hyperbolic model K in y=K/x")]
		public Brimeto.Types.TD64 K
		{
			// K is the numerator in y = K/x, so doubling x halves y: with K = 10, x = 4 gives 2.5
			// and x = 8 gives 1.25.
			get { return k; }
			set { k = value; }
		}
		private Brimeto.Types.TD64 k;
	
	#endregion


		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HyperbolicCoefficients"/> class.</summary>
		/// 
		public HyperbolicCoefficients()
		{
			// K starts at 0, so y = K/x is 0 for every nonzero x until a value is set. With K =
			// 2.5 and x = 0.5, y is 5.
			this.k = new Brimeto.Types.TD64(0);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="HyperbolicCoefficients"/> class.</summary>
		///
		/// <param name="k">
		/// The scale factor K in y=K/x</param>
		///
		///
		public HyperbolicCoefficients(Brimeto.Types.TD64 k)
		{
			this.k = k;
		}
		#endregion
	
		#region overridden properties
	
		/// <summary>
		/// Gets the databus type of this container</summary>
		///
		/// <value>
		/// The type id.</value>
		///
		public override ushort Type_Id
		{ get { return TypeId; } }
		#endregion
		
		#region overridden methods     
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Only an exact HyperbolicCoefficients is compared, and k must be non-null.
			if(obj.GetType() == typeof(HyperbolicCoefficients))
			{
				HyperbolicCoefficients o = (HyperbolicCoefficients)obj;
	        	if(!this.k.Equals(o.k))
	        		return false;
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(HyperbolicCoefficients a, HyperbolicCoefficients b)
		{
			if((object)a == null && (object)b == null)
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}
		public static bool operator !=(HyperbolicCoefficients a, HyperbolicCoefficients b)
		{ return !(a == b); }
		        	
		/// <summary>
		/// Serializes this instance to the specified binary writer</summary>
		///
		/// <param name="writer">
		/// The binary writer.</param>
		///
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.k.ToBinaryStream(writer); 
			}
			catch(Exception )
			{ throw; }
		}
		

		/// <summary>
		/// Parses the specified binary stream reader</summary>
		///
		/// <param name="reader">
		/// The binary stream reader.</param>
		/// <param name="count">
		/// Max number of bytes to parse. If 0, then it parses to the end of input stream</param>
		///
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// With a single field, a failed parse leaves K either unchanged or fully replaced,
				// and Parsed then reads DataTruncated.
				Brimeto.Types.Globals.UnPack(reader, out this.k);
				this.Parsed = ParsedStatus.Complete;
			}
			catch(Exception )
			{
				this.Parsed = ParsedStatus.DataTruncated;
				throw;
			}
		}
		
		#endregion		  
     }

	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Data]
	public class WhiteBalanceGain: DeviceValueType
	{
		/// <summary>
		/// The databus type of this container</summary>
		///
		public const ushort TypeId = 6931;
	
	#region member properties
	
        [Description("")]
		public Brimeto.Types.TD64 Red
		{
			get { return red; }
			set { red = value; }
		}
		private Brimeto.Types.TD64 red;
	
        [Description("")]
		public Brimeto.Types.TD64 Green
		{
			get { return green; }
			set { green = value; }
		}
		private Brimeto.Types.TD64 green;
	
        [Description("")]
		public Brimeto.Types.TD64 Blue
		{
			get { return blue; }
			set { blue = value; }
		}
		private Brimeto.Types.TD64 blue;
	
	#endregion


		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WhiteBalanceGain"/> class.</summary>
		/// 
		public WhiteBalanceGain()
		{
			// Each channel gain starts at 1, which leaves the channel unchanged: a channel value
			// of 200 times 1 stays 200.
			this.red = new Brimeto.Types.TD64(1);
			this.green = new Brimeto.Types.TD64(1);
			this.blue = new Brimeto.Types.TD64(1);
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WhiteBalanceGain"/> class.</summary>
		///
		public WhiteBalanceGain(Brimeto.Types.TD64 red , Brimeto.Types.TD64 green , Brimeto.Types.TD64 blue)
		{
			// No argument is checked; each one is stored as given.
			this.red = red;
			this.green = green;
			this.blue = blue;
		}
		#endregion
	
		#region overridden properties
	
		/// <summary>
		/// Gets the databus type of this container</summary>
		///
		/// <value>
		/// The type id.</value>
		///
		public override ushort Type_Id
		{ get { return TypeId; } }
		#endregion
		
		#region overridden methods     
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Only an exact WhiteBalanceGain is compared field by field, and every channel of this
			// instance must be non-null.
			if(obj.GetType() == typeof(WhiteBalanceGain))
			{
				WhiteBalanceGain o = (WhiteBalanceGain)obj;
	        	if(!this.red.Equals(o.red))
	        		return false;
	        	if(!this.green.Equals(o.green))
	        		return false;
	        	if(!this.blue.Equals(o.blue))
	        		return false;
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(WhiteBalanceGain a, WhiteBalanceGain b)
		{
			if((object)a == null && (object)b == null)
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}
		public static bool operator !=(WhiteBalanceGain a, WhiteBalanceGain b)
		{ return !(a == b); }
		        	
		/// <summary>
		/// Serializes this instance to the specified binary writer</summary>
		///
		/// <param name="writer">
		/// The binary writer.</param>
		///
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Channels are written red, green, blue. That order must match the UnPack order
				// below.
				this.red.ToBinaryStream(writer); 
				this.green.ToBinaryStream(writer); 
				this.blue.ToBinaryStream(writer); 
			}
			catch(Exception )
			{ throw; }
		}
		

		/// <summary>
		/// Parses the specified binary stream reader</summary>
		///
		/// <param name="reader">
		/// The binary stream reader.</param>
		/// <param name="count">
		/// Max number of bytes to parse. If 0, then it parses to the end of input stream</param>
		///
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// A failure after red or green leaves those channels updated and blue unchanged,
				// with Parsed set to DataTruncated.
				Brimeto.Types.Globals.UnPack(reader, out this.red);
				Brimeto.Types.Globals.UnPack(reader, out this.green);
				Brimeto.Types.Globals.UnPack(reader, out this.blue);
				this.Parsed = ParsedStatus.Complete;
			}
			catch(Exception )
			{
				this.Parsed = ParsedStatus.DataTruncated;
				throw;
			}
		}
		
		#endregion		  
     }

	[Data]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	
	public class WhiteBalanceModeSettings: DeviceValueType
	{
		/// <summary>
		/// The databus type of this container</summary>
		///
		public const ushort TypeId = 6932;
	
	#region member properties
	
        [Description("")]
		public WhiteBalanceGain Gain
		{
			get { return gain; }
			set { gain = value; }
		}
		private WhiteBalanceGain gain;
	
        [Description("")]
		public Brimeto.Types.TS32 Saturation
		{
			get { return saturation; }
			set { saturation = value; }
		}
		private Brimeto.Types.TS32 saturation;
	
	#endregion


		
		#region constructors
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WhiteBalanceModeSettings"/> class.</summary>
		/// 
		public WhiteBalanceModeSettings()
		{
			// The gain starts from the WhiteBalanceGain default of 1 for each channel.
			this.gain = new WhiteBalanceGain();
			this.saturation = new Brimeto.Types.TS32();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="WhiteBalanceModeSettings"/> class.</summary>
		///
		public WhiteBalanceModeSettings(WhiteBalanceGain gain , Brimeto.Types.TS32 saturation)
		{
			// No argument is checked; each one is stored as given.
			this.gain = gain;
			this.saturation = saturation;
		}
		#endregion
	
		#region overridden properties
	
		/// <summary>
		/// Gets the databus type of this container</summary>
		///
		/// <value>
		/// The type id.</value>
		///
		public override ushort Type_Id
		{ get { return TypeId; } }
		#endregion
		
		#region overridden methods     
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			if(obj == null)
				return false;
			// Only an exact WhiteBalanceModeSettings is compared. The nested gain is compared
			// through WhiteBalanceGain.Equals, channel by channel.
			if(obj.GetType() == typeof(WhiteBalanceModeSettings))
			{
				WhiteBalanceModeSettings o = (WhiteBalanceModeSettings)obj;
	        	if(!this.gain.Equals(o.gain))
	        		return false;
	        	if(!this.saturation.Equals(o.saturation))
	        		return false;
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(WhiteBalanceModeSettings a, WhiteBalanceModeSettings b)
		{
			if((object)a == null && (object)b == null)
				return true;
			if((object)a == null)
				return false;
			return a.Equals(b);
		}
		public static bool operator !=(WhiteBalanceModeSettings a, WhiteBalanceModeSettings b)
		{ return !(a == b); }
		        	
		/// <summary>
		/// Serializes this instance to the specified binary writer</summary>
		///
		/// <param name="writer">
		/// The binary writer.</param>
		///
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The nested gain writes its three channels first, so saturation comes after them
				// on the stream.
				this.gain.ToBinaryStream(writer); 
				this.saturation.ToBinaryStream(writer); 
			}
			catch(Exception )
			{ throw; }
		}
		

		/// <summary>
		/// Parses the specified binary stream reader</summary>
		///
		/// <param name="reader">
		/// The binary stream reader.</param>
		/// <param name="count">
		/// Max number of bytes to parse. If 0, then it parses to the end of input stream</param>
		///
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// If saturation fails to unpack, the gain already holds the new channels and
				// Parsed reads DataTruncated.
				Brimeto.Types.Globals.UnPack(reader, out this.gain);
				Brimeto.Types.Globals.UnPack(reader, out this.saturation);
				this.Parsed = ParsedStatus.Complete;
			}
			catch(Exception )
			{
				this.Parsed = ParsedStatus.DataTruncated;
				throw;
			}
		}
		
		#endregion		  
     }
}
