/*
 * Defines the TimeSyncTest request, function Id 5 in interface 26, which carries an array of
 * TestScope entries, and its empty response. The request keeps the entries in a TArray and exposes
 * them as a plain TestScope array through Scope. Serialization is handed to the TArray itself, and
 * ParseBinaryStream replaces the whole array from the reader. The response has no payload.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.DiagnosticManager
{
    [Request]
    [Description("Will generate one event for device included in testscope")]
    public class TimeSyncTest_Request : DeviceRequest<TimeSyncTest_Request>
    {
        public const byte Id = 5;

        /// <summary>
        /// The default constructor sets this to a new TArray, so there is something to serialize
        /// before Scope is assigned.
        /// </summary>
        private TArray<TestScope> scope;
        public TimeSyncTest_Request()
        {
			scope = new TArray<TestScope> (); 		}

        /// <summary>
        /// Stores the given TArray as is, without a null check.
        /// </summary>
        public TimeSyncTest_Request(TArray<TestScope> scope)
        {
			this.scope = scope;
        }
		
		[Description("Which devices to include in test")]
		public TestScope[] Scope
		{
			// The getter returns the TArray field as TestScope[] and the setter stores an array
			// into it, so both directions depend on conversions between TArray<TestScope> and
			// TestScope[].
			get { return scope; }
			set { scope = value; }
		}
        [DefaultValue(false)]
        public override bool IsInternal
        {
			get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "TimeSyncTest"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The TArray writes itself directly and needs no DeviceValueType cast, unlike the scalar
        /// fields in the other messages.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				scope.ToBinaryStream (writer);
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
				// Replaces the field with an array read from the stream, so the previous entries
				// are not kept.
				Globals.UnPack (reader, out scope);
				Parsed = ParsedStatus.Succeeded;
            }
            catch (Exception)
            {
            	Parsed = ParsedStatus.Failed;
                throw ;
            }
        }
    }

    [Response]
    [Description("Will generate one event for device included in testscope")]
    public class TimeSyncTest_Response : DeviceResponse<TimeSyncTest_Response>
    {
        public const byte Id = 5;

        public TimeSyncTest_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal
        {
			get { return false; }
        }

        [Browsable(false)]
        public override byte Func_Id
        {
            get { return Id; }
        }

        [Browsable(false)]
        public override string Func_Name
        {
            get { return "TimeSyncTest"; }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId { get { return 26; } }

        [Browsable(false)]
        public override TU16 DefaultTimeOut { get { return 0; } }

        /// <summary>
        /// The response has no payload, so nothing is written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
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
				// Nothing is read before the response is marked Succeeded.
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
