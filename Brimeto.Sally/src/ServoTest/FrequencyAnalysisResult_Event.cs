using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.ServoTest
{
	/// <summary>
	/// Event from the server on interface 0x14, function 0x01. It carries one frequency-analysis
	/// point: amplitude in dB, phase in degrees and frequency in Hz.
	/// </summary>
	[DeviceEvent]
	public class FrequencyAnalysisResult_Event : DeviceEventFromServer<FrequencyAnalysisResult_Event>
	{
		/// <summary> The Id of the event
		/// </summary>
		public const byte Id = 0x01;



		/// <summary>
		/// These three fields are the whole payload, and their wire order is fixed by the
		/// serializer and parser below.
		/// </summary>
		private TD64 amplitude;
		private TD64 phase;
		private TD64 frequency;


		#region CONSTRUCTOR AND FIELD INITIALIZATION 

		/// <summary> Initializes a new instance of the <see cref="FrequencyAnalysisResult_Event"/> class. </summary>
		public FrequencyAnalysisResult_Event()
			: this(new TD64(), new TD64(), new TD64()) { }

		/// <summary> Initializes a new instance of the <see cref="FrequencyAnalysisResult_Event"/> class. </summary>
		/// <param name="amplitude"> Value to assign to the Amplitude property</param>
	    /// <param name="phase"> Value to assign to the Phase property</param>
	    /// <param name="frequency"> Value to assign to the Frequency property</param>
		public FrequencyAnalysisResult_Event(	TD64 amplitude, 	TD64 phase, 	TD64 frequency) {
			this.amplitude = amplitude;
			this.phase = phase;
			this.frequency = frequency;
		}
		#endregion

		#region PROPERTY Amplitude

		/// <summary>
		///  The measured amplification in dB (power)
		/// </summary>
        [Description("The measured amplification in dB (power)")] 
		public TD64 Amplitude
		{
			get {
				return amplitude;	}
			set	{
				this.amplitude = value;}
		}
		#endregion

		#region PROPERTY Phase

		/// <summary>
		///  The measured phase shift in degrees
		/// </summary>
        [Description("The measured phase shift in degrees")] 
		public TD64 Phase
		{
			get {
				return phase;	}
			set	{
				this.phase = value;}
		}
		#endregion

		#region PROPERTY Frequency

		/// <summary>
		///  The measured frequency in Hz
		/// </summary>
        [Description("The measured frequency in Hz")] 
		public TD64 Frequency
		{
			get {
				return frequency;	}
			set	{
				this.frequency = value;}
		}
		#endregion

		#region FUNCTION PROPERTY Func_Id

		/// <summary> The identifier of the function
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id
		{
			get
			{
				// Must equal the Id constant above.
				return 0x01;
			}
		}

		#endregion

		#region CLASS PROPERTY IsInternal

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region FUNCTION PROPERTY Func_Name

		/// <summary> The name of the function
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get
			{
				return "FrequencyAnalysisResult";
			}
		}

		#endregion
		#region INTERFACE PROPERTY Iface_Id

		/// <summary> The identifier of the interface
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get
			{
				// This is the same interface id used by every request, response and event in this
				// namespace.
				return 0x14;
			}
		}

		#endregion

		#region SERIALIZER

		/// <summary>
		///  Serializes the object to binary format.
		/// </summary>
		/// <param name="writer"> An new instance of <see cref="BinaryWriter"/> </param>
		/// <exception cref="Exception"> If some other error occurs </exception>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Wire order is amplitude, then phase, then frequency. ParseBinaryStream reads in
				// the same order, so reorder both or neither.
				amplitude.ToBinaryStream(writer);
				phase.ToBinaryStream(writer);
				frequency.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#region DESERIALIZER

		/// <summary>
		///  Deserializes the object from binary format.
		/// </summary>
		/// <param name="reader"> An new instance of <see cref="BinaryReader"/> </param>
		/// <param name="count"> The number of bytes that are parsed.
		///  If signed and negative, then the size of the object is not know.
		///  If signed and positive, you can check the count against the value count to check the integrity of the binding/serializer.
		///  If unsigned, then the size of the object is not known. </param>
		/// <exception cref="Exception"> If some other error occurs </exception>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack consumes the next value from the reader, so this sequence must
				// mirror ToBinaryStream exactly.
				Globals.UnPack(reader, out amplitude);
				Globals.UnPack(reader, out phase);
				Globals.UnPack(reader, out frequency);
				// This is reached only when all three values were read. If a later read throws,
				// fields already unpacked keep their new values while Parsed becomes Failed.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

	}


}
