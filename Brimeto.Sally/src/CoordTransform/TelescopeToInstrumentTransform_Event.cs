using System;

using Brimeto.Core.CommonDiagnostics;
using Brimeto.Sally.CameraS;
using Brimeto.Sally.InstrumentManager;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CoordTransform
{
	/// <summary>
	/// The event containing the telescope to instrument transform that is relevant for the targegt distance in the current video frame.
	/// </summary>
    [ClientEventAttribute]
    public class TelescopeToInstrumentTransform_Event : DeviceEventFromClient<TelescopeToInstrumentTransform_Event>
    {
		/// <summary>
		/// The unique ID for this TelescopeToInstrumentTransform_Event event.
		/// </summary>
        public const byte Id = 2;

        /// <summary>
        /// Fields start as fresh instances, so a default-constructed event can be written out
        /// without first setting every property.
        /// </summary>
        TransformParams transformParams = new TransformParams();
        DistData distance = new DistData();
        TransformParams edmTransformParams = new TransformParams();
        Temperature temperature = new Temperature();
        /// <summary>
        /// A default-constructed event reports Moving until the status is set or parsed.
        /// </summary>
        MovementStatus movementStatus = MovementStatus.Moving;

        /// <summary>
        /// DO NOT USE!
        /// </summary>
        public TelescopeToInstrumentTransform_Event() { }

		/// <summary>
		/// Constructor that takes all member variables as argument.
		/// </summary>
		/// <param name="transformParams">The telescope to instrument transform parameters.</param>
		/// <param name="distance">The target distance.</param>
		/// <param name="edmTransformParams">The EDM to telescope transform parameters.</param>
		/// <param name="temperature">The temperature at which the transform parameters are determined.</param>
		/// <param name="movementStatus">Movement status flag from PCS.</param>
        public TelescopeToInstrumentTransform_Event(TransformParams transformParams, DistData distance, TransformParams edmTransformParams, Temperature temperature, MovementStatus movementStatus)
        {
            this.transformParams = transformParams;
            this.distance = distance;
            this.edmTransformParams = edmTransformParams;
            this.temperature = temperature;
            this.movementStatus = movementStatus;
        }

		/// <summary>
		/// The telescope to instrument transform parameters.
		/// </summary>
        [System.ComponentModel.Description(null)]
        public TransformParams TransformParams
        {
            get { return transformParams; }
            set { transformParams = value; }
        }

		/// <summary>
		/// The target distance.
		/// </summary>
        [System.ComponentModel.Description(null)]
        public DistData Distance
        {
            get { return distance; }
            set { distance = value; }
        }

		/// <summary>
		/// The EDM to telescope transform parameters.
		/// </summary>
        [System.ComponentModel.Description("Edm to telescope transform parameters")]
        public TransformParams EdmTransformParams
        {
            get { return edmTransformParams; }
            set { edmTransformParams = value; }
        }

		/// <summary>
		/// The temperature at which the transform parameters are determined.
		/// </summary>
        [System.ComponentModel.Description("Temperature for which the transforms are calculated")]
        public Temperature Temperature
        {
            get { return temperature; }
            set { temperature = value; }
        }

		/// <summary>
		/// Movement status flag from PCS.
		/// </summary>
        [System.ComponentModel.Description("Status from PCS indicating if we are moving, locked or stationary.")]
		public MovementStatus MovementStatus
        {
            get { return movementStatus; }
            set { movementStatus = value; }
        }

		/// <summary>
		/// The ID of the function that this event is defined for.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_Id { get { return 2; } }

		/// <summary>
		/// Indicates if this is an internal event (not available on the Binary Interface) or an external
		/// event (available on the Binary Interface).
		/// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal { get { return false; } }

		/// <summary>
		/// The name of the function that this event is defined for.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Func_Name { get { return "TelescopeToInstrumentTransform"; } }

		/// <summary>
		/// The unit's unique ID.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public override byte Func_InterfaceId { get { return 38; } }

        /// <summary>
        /// Writes this object out onto a stream.
        /// </summary>
        /// <param name="writer">The stream writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Field order here is the wire layout and must match the UnPack order in
                // ParseBinaryStream. The two TransformParams are told apart only by position, so
                // swapping them would exchange the telescope and EDM transforms.
                transformParams.ToBinaryStream(writer);
                distance.ToBinaryStream(writer);
                edmTransformParams.ToBinaryStream(writer);
                temperature.ToBinaryStream(writer);
                // Movement status goes last and is written as an enum through CalrivoSerializeRoot,
                // not through a ToBinaryStream member.
                CalrivoSerializeRoot.WriteEnum<MovementStatus>(this.movementStatus, writer);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Reads this object in from a stream.
        /// </summary>
        /// <param name="reader">The stream reader.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order as ToBinaryStream writes. Fields are overwritten one by
                // one, so if a later read throws, the earlier fields already hold the new values.
                Globals.UnPack(reader, out transformParams);
                Globals.UnPack(reader, out distance);
                Globals.UnPack(reader, out edmTransformParams);
                Globals.UnPack(reader, out temperature);
                this.movementStatus = (MovementStatus)CalrivoSerializeRoot.ReadEnum<MovementStatus>(reader);
                // Success is set only after every field, including the movement status, has been
                // read.
                this.Parsed = ParsedStatus.Success;
            }
            catch (Exception)
            {
                // Failure is recorded before rethrowing, so a caller that catches the exception
                // can still see the parse result on the object.
                this.Parsed = ParsedStatus.Fail;
                throw;
            }
        }
    }
}
