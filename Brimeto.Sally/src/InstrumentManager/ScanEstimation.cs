using System;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Provides information about the current scan data acquisition progress.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DataAttribute]
    public class ScanEstimation : DeviceValueType
	{
        /// <summary>
        /// TypeId for this data type.
        /// </summary>
        public const ushort TypeId = 0x0E02; // 3586

        /// <summary>
        /// private fields for NrOfPointsScanned.
        /// </summary>
        private TU32 nrOfPointsScanned;

        /// <summary>
        /// private fields for PredictedNrOfPoints.
        /// </summary>
        private TU32 predictedNrOfPoints;

        /// <summary>
        /// private fields for TimeElapsed.
        /// </summary>
        private TU32 timeElapsed;

        /// <summary>
        /// private fields for PredictedDuration.
        /// </summary>
        private TU32 predictedDuration;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ScanEstimation()
        {
            // All four counters start as fresh instances so that Equals and ToBinaryStream can
            // call into them.
            nrOfPointsScanned = new TU32();
            predictedNrOfPoints = new TU32();
            timeElapsed = new TU32();
            predictedDuration = new TU32();
        }

        /// <summary>
        /// Initializing constructor.
        /// </summary>
        /// <param name="nrOfPointsScanned">Init value for NrOfPointsScanned.</param>
        /// <param name="predictedNrOfPoints">Init value for PredictedNrOfPoints.</param>
        /// <param name="timeElapsed">Init value for TimeElapsed.</param>
        /// <param name="predictedDuration">Init value for PredictedDuration.</param>
        public ScanEstimation(TU32 nrOfPointsScanned, TU32 predictedNrOfPoints, TU32 timeElapsed, TU32 predictedDuration)
        {
            // Stored as given, with no null checks and no check that the scanned count stays
            // within the predicted count.
            this.nrOfPointsScanned = nrOfPointsScanned;
            this.predictedNrOfPoints = predictedNrOfPoints;
            this.timeElapsed = timeElapsed;
            this.predictedDuration = predictedDuration;
        }

        /// <summary>
        /// Gets or sets the private member containing the number of points scanned.
        /// </summary>
        [Description("Nr of points scanned")]
        public TU32 NrOfPointsScanned
        {
            get { return nrOfPointsScanned; }
            set { nrOfPointsScanned = value; }
        }

        /// <summary>
        /// Gets or sets the private member containing the predicted number of points to be scanned. Can
        /// change while scanning if scanning with spatial resolution.
        /// </summary>
        [Description("The predicted number of points to be scanned, can change while scanning if scanning with spatial resolution")]
        public TU32 PredictedNrOfPoints
        {
            get { return predictedNrOfPoints; }
            set { predictedNrOfPoints = value; }
        }

        /// <summary>
        /// Gets or sets the private member containing the time since the scan was started without
        /// suspend/resume.
        /// </summary>
        [Description("The time since the scan was started without suspend/resume")]
        public TU32 TimeElapsed
        {
            get { return timeElapsed; }
            set { timeElapsed = value; }
        }

        /// <summary>
        /// Gets or sets the private member containing the predicted time of the whole scan without
        /// suspend/resume. Can change while scanning if using spatial resolution.
        /// </summary>
        [Description("The predicted time of the whole scan without suspend/resume, can change while scanning if using spatial resolution")]
        public TU32 PredictedDuration
        {
            get { return predictedDuration; }
            set { predictedDuration = value; }
        }

        /// <summary>
        /// Gets the type Id associated with this data type.
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>Hash code, always zero.</returns>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals while a progress record is updated
            // through its setters. The cost is a single bucket for all instances in hashed
            // collections.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact ScanEstimation gets the field comparison; anything else is passed to
            // base.Equals.
            if (obj.GetType() == typeof(ScanEstimation))
            {
                ScanEstimation comp = (ScanEstimation)obj;
                // Equality includes the predicted values, which can change during a scan. Two
                // progress reports with the same scanned count and elapsed time can still differ.
                if (!nrOfPointsScanned.Equals(comp.nrOfPointsScanned))
                    return false;
                if (!predictedNrOfPoints.Equals(comp.predictedNrOfPoints))
                    return false;
                if (!timeElapsed.Equals(comp.timeElapsed))
                    return false;
                if (!predictedDuration.Equals(comp.predictedDuration))
                    return false;
                else
                    return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator ==(ScanEstimation a, ScanEstimation b)
        {
            // The object casts make these reference tests, so they do not recurse into this
            // operator.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null)
                return false;
            // A null b makes Equals return false.
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">First object.</param>
        /// <param name="b">Second object.</param>
        /// <returns></returns>
        public static bool operator !=(ScanEstimation a, ScanEstimation b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Wire layout is points scanned, predicted points, time elapsed, predicted duration.
        /// ParseBinaryStream depends on this exact order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                nrOfPointsScanned.ToBinaryStream(writer);
                predictedNrOfPoints.ToBinaryStream(writer);
                timeElapsed.ToBinaryStream(writer);
                predictedDuration.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the four counters in the order ToBinaryStream writes them.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out nrOfPointsScanned);
                Globals.UnPack(reader, out predictedNrOfPoints);
                Globals.UnPack(reader, out timeElapsed);
                Globals.UnPack(reader, out predictedDuration);
                // PARSED is set only once all four counters have been read.
                Parsed = ParsedStatus.PARSED;
            }
            catch (Exception)
            {
                // Counters read before the failure keep their new values, so the record is only
                // partly updated when FAILED is set.
                Parsed = ParsedStatus.FAILED;
                throw;
            }
        }
    }
}
