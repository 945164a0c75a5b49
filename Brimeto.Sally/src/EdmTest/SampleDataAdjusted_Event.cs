using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Event for sending one or multiple samples.
    /// Adjusted with optical path correction temperature.
	/// </summary>
	[DeviceEvent()]
	public class SampleDataAdjusted_Event : DeviceEventFromServer<SampleDataAdjusted_Event>
   {
		/// <summary>Id of the event SampleDataAdjusted</summary>
		public const byte Id = 12;
      /// <summary>
      /// Holds one or more samples; the array is the entire payload of this event.
      /// </summary>
      private TArray<SampleTimeAdjusted> samples;

		/// <summary>Create <c>SampleDataAdjusted_Event</c> without arguments.</summary>
		public SampleDataAdjusted_Event() {
         // An empty array by default, so an event built without samples still writes a valid empty
         // list.
         samples = new TArray<SampleTimeAdjusted>();
		}

		/// <summary>Create <c>SampleDataAdjusted_Event</c>.</summary>
		public SampleDataAdjusted_Event(TArray<SampleTimeAdjusted> samples) {
         // The given array is stored as is; passing null makes serialization throw later.
         this.samples = samples;
		}

		/// <summary>Id Samples</summary>
		[System.ComponentModel.Description(null)]
		public SampleTimeAdjusted[] Samples {
			get { return samples; }
			set { samples = value; }
                           }

		/// <summary>Function Id of SampleDataAdjusted</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			get { return false; }
		}

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "SampleDataAdjusted"; }}

		/// <summary>In which interface version this function appeared.</summary>
		[Browsable(false)]
		override public byte Func_InterfaceId { get { return 21; } }

		/// <summary>Send the event data to the binary stream.</summary>
		/// <param name="writer">The <c>BinaryWriter</c> to on which to write.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch block only rethrows and adds no handling.
			try
			{
				((TArray<SampleTimeAdjusted>)samples).ToBinaryStream(writer);
			}
			catch (System.Exception)
			{
				throw;
			}
		}

		/// <summary>Receive the event data from the binary stream.</summary>
		/// <param name="reader">The <c>BinaryReader</c> to read from.</param>
		/// <param name='count'>Number of bytes read so far.</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Read and write must stay symmetric: this unpacks exactly what the array writer
				// emitted.
				Globals.UnPack(reader, out samples);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Parsed becomes Failed first, then the exception goes on to the caller.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // SampleDataAdjusted_Event	
}
