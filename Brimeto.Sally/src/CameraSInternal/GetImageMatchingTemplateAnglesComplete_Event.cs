/*
 * Models the server event that reports a template-matching result on interface 53: a spherical
 * angle for the matched template and a spherical-angle standard deviation. ToBinaryStream writes
 * angle and then standardDeviation, and ParseBinaryStream reads them back in that order, setting
 * Parsed.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraSInternal
{
	#region TypeConverter
	#endregion Type Converter

	#region UITypeEditor
	#endregion UITypeEditor

    [DeviceEvent()]
    public class GetImageMatchingTemplateAnglesComplete_Event : DeviceEventFromServer<GetImageMatchingTemplateAnglesComplete_Event>
    {
		/// <summary>
		/// Func_Id returns this constant directly, so this is the one place the event's function
		/// number is set.
		/// </summary>
		public const byte Id = 1;
		private InstrumentManager.SphericalAngle angle;
		private InstrumentManager.SphericalAngle standardDeviation;

		/// <summary>
		/// Both values start as default SphericalAngle instances, so a fresh event serializes two
		/// default angles.
		/// </summary>
		public GetImageMatchingTemplateAnglesComplete_Event()
		{
			angle = new Brimeto.Sally.InstrumentManager.SphericalAngle(); //in [rad] 
			standardDeviation = new Brimeto.Sally.InstrumentManager.SphericalAngle(); //in [rad] 
		}


        public GetImageMatchingTemplateAnglesComplete_Event(
			Brimeto.Sally.InstrumentManager.SphericalAngle angle,
			Brimeto.Sally.InstrumentManager.SphericalAngle standardDeviation
		)
        {
			this.angle = angle;
			this.standardDeviation = standardDeviation;
        }

		/// <summary>Spherical angle of the matching template</summary>
		[System.ComponentModel.Description("Spherical angle of the matching template")]
		public Brimeto.Sally.InstrumentManager.SphericalAngle Angle { get { return angle; } set { angle = value; } }

		/// <summary>Standard Deviation of template matching</summary>
		[System.ComponentModel.Description("Standard Deviation of template matching")]
		public Brimeto.Sally.InstrumentManager.SphericalAngle StandardDeviation { get { return standardDeviation; } set { standardDeviation = value; } }

		#region DeviceEvent members
        [Browsable(false)]
        public override Byte Func_Id { get { return Id; } }
		[DefaultValue(false)]
		public override bool IsInternal { get { return false; }}
		[Browsable(false)]
		public override string Func_Name { get { return "GetImageMatchingTemplateAnglesComplete"; } }
		[Browsable(false)]
		public override Byte Func_InterfaceId { get { return 53; } }

	    #endregion

		#region CalrivoBinReaderWriter

        /// <summary>
        /// The wire order is angle, then standardDeviation; any exception is rethrown unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
				angle.ToBinaryStream(writer);
				standardDeviation.ToBinaryStream(writer);
            }
			catch (System.Exception /*e*/)
			{
				throw;
			}
		}

        /// <summary>
        /// Reads angle and then standardDeviation; Success is set only after both reads complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
				Globals.UnPack<Brimeto.Sally.InstrumentManager.SphericalAngle>(reader, out angle);
				Globals.UnPack<Brimeto.Sally.InstrumentManager.SphericalAngle>(reader, out standardDeviation);
                this.Parsed = ParsedStatus.Success;
            }
			catch (System.Exception /*e*/)
			{
                // Set before rethrowing so callers can inspect it; angle keeps its newly read
                // value if only the second read failed.
                this.Parsed = ParsedStatus.Failure;
				throw;
			}
        }

		#endregion
    } // End DeviceEvent
} // End namespace
