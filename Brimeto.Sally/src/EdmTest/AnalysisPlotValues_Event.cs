using System;
using System.Runtime.InteropServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.EdmTest
{
	/// <summary>
	/// Event carrying analysis plot values.
	/// </summary>
	[DeviceEvent()]
	public class AnalysisPlotValues_Event : DeviceEventFromServer<AnalysisPlotValues_Event>
   {
		/// <summary>Id of the event AnalysisPlotValues</summary>
		public const byte Id = 10;
      /// <summary>
      /// Field, wire and property all share one array; the implicit conversion lets the property
      /// expose it as a plain array.
      /// </summary>
      private TArray<AnalysisValues> values;

		/// <summary>Create <c>AnalysisPlotValues_Event</c> without arguments.</summary>
		public AnalysisPlotValues_Event() {
         // Starts as an empty array so serializing a default-constructed event writes an empty
         // list rather than failing on null.
         values = new TArray<AnalysisValues>();
		}

		/// <summary>Create <c>AnalysisPlotValues_Event</c>.</summary>
		public AnalysisPlotValues_Event(TArray<AnalysisValues> values) {
         // Stored as given, so a null here fails on the next serialize.
         this.values = values;
		}

		/// <summary>Id Values</summary>
		[System.ComponentModel.Description(null)]
		public AnalysisValues[] Values {
			get { return values; }
			set { values = value; }
                           }

		/// <summary>Function Id of AnalysisPlotValues</summary>
		[Browsable(false)]
		override public Byte Func_Id { get { return Id; } }

		/// <summary>Avoid the event being sent to all clients</summary>
		[DefaultValue(false)] public override bool IsInternal {
			get { return false; }
		}

		/// <summary>Id or description of the event.</summary>
		[Browsable(false)]
		override public string Func_Name { get { return "AnalysisPlotValues"; }}

		/// <summary>In which interface version this function appeared.</summary>
		[Browsable(false)]
		override public byte Func_InterfaceId { get { return 21; } }

		/// <summary>Send the event data to the binary stream.</summary>
		/// <param name="writer">The <c>BinaryWriter</c> to on which to write.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// The catch only rethrows, so any failure reaches the caller unchanged.
			try
			{
				((TArray<AnalysisValues>)values).ToBinaryStream(writer);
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
				// The whole payload is this one array, so the event carries nothing else.
				Globals.UnPack(reader, out values);
				Parsed = ParsedStatus.OK;
			}
			catch (System.Exception)
			{
				// Marked failed before rethrowing so the caller can see the message was not
				// usable.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	} // AnalysisPlotValues_Event	
}
