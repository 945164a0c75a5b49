/*
 * Defines the TimeSyncTestComplete event, Id 4 in interface 26, which the server sends with a
 * single boolean result. ToBinaryStream writes that result, and ParseBinaryStream reads it back
 * and sets Parsed to Succeeded or Failed.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DiagnosticManager
{
    [DeviceEvent]
    public class TimeSyncTestComplete_Event : DeviceEventFromServer<TimeSyncTestComplete_Event>
    {
        public const byte Id = 4;

        private TBool result;
        public TimeSyncTestComplete_Event()
        {
			// Gives the result a fresh TBool, so a default-built event can be serialized without a
			// null field.
			result = new TBool (); 
        }

        public TimeSyncTestComplete_Event(TBool result)
        {
			this.result = result;
        }
		
		[Description(null)]
		public TBool Result
		{
			get { return result; }
			set { result = value; }
		}

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
			get { return false; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "TimeSyncTestComplete"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				((DeviceValueType)result).ToBinaryStream (writer);
            }
            catch (Exception)
            {
                throw ;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				// Parsed becomes Succeeded only if this single read returns. Otherwise the catch
				// marks it Failed and rethrows.
				Globals.UnPack (reader, out result);
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }
}
