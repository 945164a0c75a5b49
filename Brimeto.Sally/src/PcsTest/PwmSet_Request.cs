/*
 * Builds the PWM setup command, function 37 on interface 15, carrying a 16-bit frequency and an
 * 8-bit amplitude. ToBinaryStream writes frequency and then amplitude, and ParseBinaryStream reads
 * them back in that order, marking Parsed OK or NOK.
 */
using System;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;

namespace Brimeto.Sally.PcsTest
{
	/// <summary>
	/// Parameters for setting up modulated pwm signal.
	/// </summary>
	#region class PwmSet_Request
	
    [Request]
	[Description("PWM from X.35 is used as test signal for Accelerometer")]
	public class PwmSet_Request : DeviceRequest<PwmSet_Request>
	{
		#region Constants
		
        /// <summary>
        /// Keep this equal to Func_Id and to PwmSet_Response.Id.
        /// </summary>
        public const byte Id = 37;
		
		#endregion
	
        private TU16 frequency;
        private TU8 amplitude;
        
		public PwmSet_Request()
		{
            // The defaults are 200 for frequency and 95 for amplitude, both inside the ranges the
            // property descriptions give (50-2000 and 10-100).
            frequency = new TU16(200);
            amplitude = new TU8(95);

		}
		
        public PwmSet_Request(TU16 frequency, TU8 amplitude)
        {
            // Neither this constructor nor the setters check ranges, so values outside the
            // described ranges are serialized as given.
            this.frequency = frequency;
            this.amplitude = amplitude;

        }
		
	    [Description("Frequency for modulated PWM output from X.35 (50-2000Hz)")]
        public TU16 Frequency
        {
            get { return this.frequency; }
            set { this.frequency = value; }
        }

	    [Description("Amplitude for modulated PWM output from X.35 (10-100%)")]
        public TU8 Amplitude
        {
            get { return this.amplitude; }
            set { this.amplitude = value; }
        }

		[DefaultValue(false)]
		public override bool IsInternal
		{
				get { return false; }
		}
		
		
		[Browsable(false)]
		public override byte Func_Id
		{
				get { return 37; }
		}
		
		[Browsable(false)]
		public override string Func_Name
		{
				get { return "PwmSet"; }
		}
		
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
				get { return 15; }
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
				get { return (TU16)0; }
		}

#region Serialization
		
		/// <summary>
		/// Serializes this instance PwmSet_Request to the passed BinaryWriter.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // The order is frequency, then amplitude. ParseBinaryStream must read in the same
                // order, or the bytes will be assigned to the wrong fields.
                frequency.ToBinaryStream(writer);
				
				amplitude.ToBinaryStream(writer);

			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Parses the inCmdData buffer and initializes the fields of this instance PwmSet_Request.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader,out this.frequency);
				Globals.UnPack(reader,out this.amplitude);
				
				Parsed = ParsedStatus.OK;
			}
			catch(Exception)
			{
				// On a short or failed read, the status becomes NOK before the exception is
				// rethrown.
				Parsed = ParsedStatus.NOK;
				throw;
			}
		}

#endregion //Serialization

	#endregion //Class PwmSet_Request
	}
}
