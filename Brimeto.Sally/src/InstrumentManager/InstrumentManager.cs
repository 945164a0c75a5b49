namespace Brimeto.Sally.InstrumentManager {
    using Brimeto.Core.FileTransfer;
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;
    using Sally = global::Brimeto.Sally; // Sally.X names the interface Brimeto.Sally.X, not Brimeto.Sally.Sally.X


    #region Events

    /// <summary>
    /// Calibration result event. Id 12 is shared with the SetActiveTargetPrism request and
    /// response; the request/response and event kinds are kept apart by their base types, so the
    /// same number does not collide.
    /// </summary>
    [DeviceEvent()]
    public class TrackerCollimationErrorCalcComplete_Event : DeviceEventFromServer<TrackerCollimationErrorCalcComplete_Event> {

        public const byte Id = 12;

        /// <summary>
        /// Contains the status of the first failing measurement; otherwise Ok
        /// </summary>
        private MeasureStatus status;
        /// <summary>
        /// Result of the calibration
        /// </summary>
        private CollimationError error;
        /// <summary>
        /// Distance to the target that the calibration was performed on [1/100 mm]
        /// </summary>
        private TU32 slopeDistance;
        /// <summary>
        /// VerticalAngle during measurements [radian]
        /// </summary>
        private TD64 verticalAngle;
        /// <summary>
        /// True if SlopeDistance above 100 m; otherwise false
        /// </summary>
        private TBool slopeDistanceOk;
        /// <summary>
        /// True if VerticalAngle inclination from horizon smaller 10 Gon (0.157 rad); otherwise false
        /// </summary>
        private TBool verticalAngleOk;

        public TrackerCollimationErrorCalcComplete_Event() {
            // A fresh event starts as Ok, so an instance never filled from a stream reads as a
            // successful calibration.
            this.status = ((MeasureStatus)(Brimeto.Sally.InstrumentManager.MeasureStatus.Ok));
            this.error = new CollimationError();
            this.slopeDistance = new TU32();
            this.verticalAngle = new TD64();
            this.slopeDistanceOk = new TBool();
            this.verticalAngleOk = new TBool();
        }

        public TrackerCollimationErrorCalcComplete_Event(MeasureStatus status, CollimationError error, TU32 slopeDistance, TD64 verticalAngle, TBool slopeDistanceOk, TBool verticalAngleOk) {
            this.status = status;
            this.error = error;
            this.slopeDistance = slopeDistance;
            this.verticalAngle = verticalAngle;
            this.slopeDistanceOk = slopeDistanceOk;
            this.verticalAngleOk = verticalAngleOk;
        }

        [Description("Contains the status of the first failing measurement; otherwise Ok")]
        public Brimeto.Sally.InstrumentManager.MeasureStatus Status {
            get {
                return this.status;
            }
            set {
                this.status = value;
            }
        }

        [Description("Result of the calibration")]
        public Brimeto.Sally.InstrumentManager.CollimationError Error {
            get {
                return this.error;
            }
            set {
                this.error = value;
            }
        }

        /// <summary>
        /// In hundredths of a millimetre: 100 m, the threshold behind SlopeDistanceOk, is
        /// 10,000,000 units, and the unsigned 32-bit range ends near 42.9 km (4,294,967,295 /
        /// 100,000 m).
        /// </summary>
        [Description("Distance to the target that the calibration was performed on [1/100 mm]")]
        public TU32 SlopeDistance {
            get {
                return this.slopeDistance;
            }
            set {
                this.slopeDistance = value;
            }
        }

        [Description("VerticalAngle during measurements [radian]")]
        public TD64 VerticalAngle {
            get {
                return this.verticalAngle;
            }
            set {
                this.verticalAngle = value;
            }
        }

        /// <summary>
        /// The flag is sent as its own field next to SlopeDistance; this class does not recompute
        /// it, so the two can disagree if they are set separately.
        /// </summary>
        [Description("True if SlopeDistance above 100 m; otherwise false")]
        public TBool SlopeDistanceOk {
            get {
                return this.slopeDistanceOk;
            }
            set {
                this.slopeDistanceOk = value;
            }
        }

        /// <summary>
        /// 10 gon is 10 × π / 200 ≈ 0.15708 rad, the 0.157 rad given here, and it is compared with
        /// VerticalAngle, which is also in radians.
        /// </summary>
        [Description("True if VerticalAngle inclination from horizon smaller 10 Gon (0.157 rad); otherwise false")]
        public TBool VerticalAngleOk {
            get {
                return this.verticalAngleOk;
            }
            set {
                this.verticalAngleOk = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return TrackerCollimationErrorCalcComplete_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "TrackerCollimationErrorCalcComplete";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                // Interface 14 is the same for every message in this file. It is the interface key
                // that goes with Func_Id, so changing it on one message moves that message to
                // another interface.
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                CalrivoSerializeRoot.WriteEnum<MeasureStatus>(this.status, writer);
                // The write order is the wire layout: status, error, slope distance, vertical
                // angle, then the two flags. ParseBinaryStream reads in exactly this order with no
                // length or tag per field, so moving, adding or removing a field here without the
                // same change there shifts every later field on the receiving side.
                this.error.ToBinaryStream(writer);
                this.slopeDistance.ToBinaryStream(writer);
                this.verticalAngle.ToBinaryStream(writer);
                this.slopeDistanceOk.ToBinaryStream(writer);
                this.verticalAngleOk.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse enumerators
                this.status = ((MeasureStatus)(Enum.ToObject(typeof(MeasureStatus), CalrivoSerializeRoot.ReadEnum<MeasureStatus>(reader))));
                // Fields are read in the order ToBinaryStream writes them. Nothing marks where one
                // field ends, so a mismatch does not fail here but fills the later fields from the
                // wrong bytes.
                Globals.UnPack(reader, out this.error);
                Globals.UnPack(reader, out this.slopeDistance);
                Globals.UnPack(reader, out this.verticalAngle);
                Globals.UnPack(reader, out this.slopeDistanceOk);
                Globals.UnPack(reader, out this.verticalAngleOk);
                // Set only after every field has been read. If a read throws part way, the fields
                // before it already hold new values and the ones after keep the old, which is why
                // Parsed is marked Error below and callers should not use the fields then.
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                // Marks the object as unusable before the exception goes on to the caller; the
                // rethrow keeps the original stack trace.
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Marked Obsolete: every use still compiles and parses, but with a compiler warning at that
    /// use.
    /// </summary>
    [DeviceEvent()]
    [System.ObsoleteAttribute()]
    public class PanoramaUpdate_Event : DeviceEventFromServer<PanoramaUpdate_Event> {

        public const byte Id = 13;

        /// <summary>
        /// Number of image in the panorama set
        /// </summary>
        private TU32 imageNumber;
        /// <summary>
        /// Expected number of images in the panorama set
        /// </summary>
        private TU32 imageCount;
        /// <summary>
        /// Image file name. 
        /// </summary>
        private TStringA imageFileName;
        /// <summary>
        /// File area where image is stored. 
        /// </summary>
        private FileArea fileArea;

        public PanoramaUpdate_Event() {
            this.imageNumber = new TU32();
            this.imageCount = new TU32();
            this.imageFileName = new TStringA();
            // Zero cast to FileArea, whichever member has value 0, if any; the constructor does
            // not choose a named area.
            this.fileArea = ((FileArea)(0));
        }

        public PanoramaUpdate_Event(TU32 imageNumber, TU32 imageCount, TStringA imageFileName, FileArea fileArea) {
            this.imageNumber = imageNumber;
            this.imageCount = imageCount;
            this.imageFileName = imageFileName;
            this.fileArea = fileArea;
        }

        [Description("Number of image in the panorama set")]
        public TU32 ImageNumber {
            get {
                return this.imageNumber;
            }
            set {
                this.imageNumber = value;
            }
        }

        [Description("Expected number of images in the panorama set")]
        public TU32 ImageCount {
            get {
                return this.imageCount;
            }
            set {
                this.imageCount = value;
            }
        }

        [Description("Image file name. ")]
        public TStringA ImageFileName {
            get {
                return this.imageFileName;
            }
            set {
                this.imageFileName = value;
            }
        }

        [Description("File area where image is stored. ")]
        public Brimeto.Core.FileTransfer.FileArea FileArea {
            get {
                return this.fileArea;
            }
            set {
                this.fileArea = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return PanoramaUpdate_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PanoramaUpdate";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                this.imageNumber.ToBinaryStream(writer);
                this.imageCount.ToBinaryStream(writer);
                this.imageFileName.ToBinaryStream(writer);
                // The file area is written last, after the string, so its position depends on how
                // many bytes the file name takes; the reader has to read the name in full before
                // it reaches this enum.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.fileArea, writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse struct members
                Globals.UnPack(reader, out this.imageNumber);
                Globals.UnPack(reader, out this.imageCount);
                // The name is read before the file area, which matches the write order; reading
                // the enum first would consume bytes of the string.
                Globals.UnPack(reader, out this.imageFileName);
                // Parse enumerators
                this.fileArea = ((FileArea)(Enum.ToObject(typeof(Brimeto.Core.FileTransfer.FileArea), CalrivoSerializeRoot.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader))));
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Obsolete like PanoramaUpdate_Event; it carries only the final image count.
    /// </summary>
    [DeviceEvent()]
    [System.ObsoleteAttribute()]
    public class PanoramaComplete_Event : DeviceEventFromServer<PanoramaComplete_Event> {

        public const byte Id = 14;

        /// <summary>
        /// Number of images in the panorama set
        /// </summary>
        private TU32 imageCount;

        public PanoramaComplete_Event() {
            this.imageCount = new TU32();
        }

        public PanoramaComplete_Event(TU32 imageCount) {
            this.imageCount = imageCount;
        }

        [Description("Number of images in the panorama set")]
        public TU32 ImageCount {
            get {
                return this.imageCount;
            }
            set {
                this.imageCount = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return PanoramaComplete_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "PanoramaComplete";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                this.imageCount.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse struct members
                Globals.UnPack(reader, out this.imageCount);
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    [DeviceEvent()]
    public class SearchComplete_Event : DeviceEventFromServer<SearchComplete_Event> {

        public const byte Id = 15;

        /// <summary>
        /// Result of the Target search, tells if target was found or not
        /// </summary>
        private SearchResult result;

        public SearchComplete_Event() {
            // Zero cast to SearchResult, whichever member has value 0, so a default event does not
            // by itself say whether the target was found.
            this.result = ((SearchResult)(0));
        }

        public SearchComplete_Event(SearchResult result) {
            this.result = result;
        }

        [Description("Result of the Target search, tells if target was found or not")]
        public Brimeto.Sally.InstrumentManager.SearchResult Result {
            get {
                return this.result;
            }
            set {
                this.result = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return SearchComplete_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "SearchComplete";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                CalrivoSerializeRoot.WriteEnum<SearchResult>(this.result, writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse enumerators
                this.result = ((SearchResult)(Enum.ToObject(typeof(SearchResult), CalrivoSerializeRoot.ReadEnum<SearchResult>(reader))));
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    [DeviceEvent()]
    public class ImStatus_Event : DeviceEventFromServer<ImStatus_Event> {

        /// <summary>
        /// Id 17 comes after ScanComplete2's 16 in value although the class comes first; ids are
        /// fixed numbers on the wire and not derived from the order of classes.
        /// </summary>
        public const byte Id = 17;

        /// <summary>
        /// Describes if the instrument is ready to measure yet
        /// </summary>
        private ImMeasureStatus status;
        /// <summary>
        /// [0.1:°C] 
        /// </summary>
        private TS16 temperature;
        /// <summary>
        /// [0.1:hPa]
        /// </summary>
        private TU16 airPressure;

        public ImStatus_Event() {
            // A default event reports Ok, i.e. ready, until a stream fills it.
            this.status = ((ImMeasureStatus)(Brimeto.Sally.InstrumentManager.ImMeasureStatus.Ok));
            this.temperature = new TS16();
            this.airPressure = new TU16();
        }

        public ImStatus_Event(ImMeasureStatus status, TS16 temperature, TU16 airPressure) {
            this.status = status;
            this.temperature = temperature;
            this.airPressure = airPressure;
        }

        [Description("Describes if the instrument is ready to measure yet")]
        public Brimeto.Sally.InstrumentManager.ImMeasureStatus Status {
            get {
                return this.status;
            }
            set {
                this.status = value;
            }
        }

        [Description("[0.1:°C] ")]
        public TS16 Temperature {
            get {
                return this.temperature;
            }
            set {
                this.temperature = value;
            }
        }

        [Description("[0.1:hPa]")]
        public TU16 AirPressure {
            get {
                return this.airPressure;
            }
            set {
                this.airPressure = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return ImStatus_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "ImStatus";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                CalrivoSerializeRoot.WriteEnum<ImMeasureStatus>(this.status, writer);
                this.temperature.ToBinaryStream(writer);
                this.airPressure.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse enumerators
                this.status = ((ImMeasureStatus)(Enum.ToObject(typeof(ImMeasureStatus), CalrivoSerializeRoot.ReadEnum<ImMeasureStatus>(reader))));
                Globals.UnPack(reader, out this.temperature);
                Globals.UnPack(reader, out this.airPressure);
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// ScanComplete2, 3 and 4 differ only in their trailing fields. They have separate ids (16, 18,
    /// 19) because a reader knows which fields to expect only from the id.
    /// </summary>
    [DeviceEvent()]
    public class ScanComplete2_Event : DeviceEventFromServer<ScanComplete2_Event> {

        public const byte Id = 16;

        /// <summary>
        /// Number of created files during scan
        /// </summary>
        private TU32 fileCount;
        /// <summary>
        /// Difference in TiltAngles before and after the scan
        /// </summary>
        private TiltAngles tiltAnglesDifference;
        /// <summary>
        /// Tells whether or not the difference in tilt is deemed acceptable by the instrument or not
        /// </summary>
        private TiltAnglesDifferenceStatus tiltAnglesDifferenceStatus;

        public ScanComplete2_Event() {
            this.fileCount = new TU32();
            this.tiltAnglesDifference = new TiltAngles();
            this.tiltAnglesDifferenceStatus = ((TiltAnglesDifferenceStatus)(Brimeto.Sally.InstrumentManager.TiltAnglesDifferenceStatus.Ok));
        }

        public ScanComplete2_Event(TU32 fileCount, TiltAngles tiltAnglesDifference, TiltAnglesDifferenceStatus tiltAnglesDifferenceStatus) {
            this.fileCount = fileCount;
            this.tiltAnglesDifference = tiltAnglesDifference;
            this.tiltAnglesDifferenceStatus = tiltAnglesDifferenceStatus;
        }

        [Description("Number of created files during scan")]
        public TU32 FileCount {
            get {
                return this.fileCount;
            }
            set {
                this.fileCount = value;
            }
        }

        [Description("Difference in TiltAngles before and after the scan")]
        public TiltAngles TiltAnglesDifference {
            get {
                return this.tiltAnglesDifference;
            }
            set {
                this.tiltAnglesDifference = value;
            }
        }

        [Description("Tells whether or not the difference in tilt is deemed acceptable by the instrument or not")]
        public Brimeto.Sally.InstrumentManager.TiltAnglesDifferenceStatus TiltAnglesDifferenceStatus {
            get {
                return this.tiltAnglesDifferenceStatus;
            }
            set {
                this.tiltAnglesDifferenceStatus = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return ScanComplete2_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "ScanComplete2";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                this.fileCount.ToBinaryStream(writer);
                this.tiltAnglesDifference.ToBinaryStream(writer);
                // The status enum follows the tilt structure, so its position depends on the
                // serialized size of TiltAngles.
                CalrivoSerializeRoot.WriteEnum<TiltAnglesDifferenceStatus>(this.tiltAnglesDifferenceStatus, writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse struct members
                Globals.UnPack(reader, out this.fileCount);
                Globals.UnPack(reader, out this.tiltAnglesDifference);
                // Parse enumerators
                this.tiltAnglesDifferenceStatus = ((TiltAnglesDifferenceStatus)(Enum.ToObject(typeof(TiltAnglesDifferenceStatus), CalrivoSerializeRoot.ReadEnum<TiltAnglesDifferenceStatus>(reader))));
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Same layout as ScanComplete2 plus a completion status written last.
    /// </summary>
    [DeviceEvent()]
    public class ScanComplete3_Event : DeviceEventFromServer<ScanComplete3_Event> {

        public const byte Id = 18;

        /// <summary>
        /// Number of created files during scan
        /// </summary>
        private TU32 fileCount;
        /// <summary>
        /// Difference in TiltAngles before and after the scan
        /// </summary>
        private TiltAngles tiltAnglesDifference;
        /// <summary>
        /// Tells whether or not the difference in tilt is deemed acceptable by the instrument or not
        /// </summary>
        private TiltAnglesDifferenceStatus tiltAnglesDifferenceStatus;
        /// <summary>
        /// The status of completion for the scan
        /// </summary>
        private CompletionStatus scanCompletionStatus;

        public ScanComplete3_Event() {
            this.fileCount = new TU32();
            this.tiltAnglesDifference = new TiltAngles();
            this.tiltAnglesDifferenceStatus = ((TiltAnglesDifferenceStatus)(Brimeto.Sally.InstrumentManager.TiltAnglesDifferenceStatus.Ok));
            // A default event starts as Completed, so an instance never filled from a stream reads
            // as a finished scan.
            this.scanCompletionStatus = ((CompletionStatus)(Brimeto.Sally.InstrumentManager.CompletionStatus.Completed));
        }

        public ScanComplete3_Event(TU32 fileCount, TiltAngles tiltAnglesDifference, TiltAnglesDifferenceStatus tiltAnglesDifferenceStatus, CompletionStatus scanCompletionStatus) {
            this.fileCount = fileCount;
            this.tiltAnglesDifference = tiltAnglesDifference;
            this.tiltAnglesDifferenceStatus = tiltAnglesDifferenceStatus;
            this.scanCompletionStatus = scanCompletionStatus;
        }

        [Description("Number of created files during scan")]
        public TU32 FileCount {
            get {
                return this.fileCount;
            }
            set {
                this.fileCount = value;
            }
        }

        [Description("Difference in TiltAngles before and after the scan")]
        public TiltAngles TiltAnglesDifference {
            get {
                return this.tiltAnglesDifference;
            }
            set {
                this.tiltAnglesDifference = value;
            }
        }

        [Description("Tells whether or not the difference in tilt is deemed acceptable by the instrument or not")]
        public Brimeto.Sally.InstrumentManager.TiltAnglesDifferenceStatus TiltAnglesDifferenceStatus {
            get {
                return this.tiltAnglesDifferenceStatus;
            }
            set {
                this.tiltAnglesDifferenceStatus = value;
            }
        }

        [Description("The status of completion for the scan")]
        public Brimeto.Sally.InstrumentManager.CompletionStatus ScanCompletionStatus {
            get {
                return this.scanCompletionStatus;
            }
            set {
                this.scanCompletionStatus = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return ScanComplete3_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "ScanComplete3";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                this.fileCount.ToBinaryStream(writer);
                this.tiltAnglesDifference.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<TiltAnglesDifferenceStatus>(this.tiltAnglesDifferenceStatus, writer);
                // Appended after the tilt status; a reader of ScanComplete2's layout would stop
                // before it, so the two cannot share an id.
                CalrivoSerializeRoot.WriteEnum<CompletionStatus>(this.scanCompletionStatus, writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse struct members
                Globals.UnPack(reader, out this.fileCount);
                Globals.UnPack(reader, out this.tiltAnglesDifference);
                // Parse enumerators
                this.tiltAnglesDifferenceStatus = ((TiltAnglesDifferenceStatus)(Enum.ToObject(typeof(TiltAnglesDifferenceStatus), CalrivoSerializeRoot.ReadEnum<TiltAnglesDifferenceStatus>(reader))));
                this.scanCompletionStatus = ((CompletionStatus)(Enum.ToObject(typeof(CompletionStatus), CalrivoSerializeRoot.ReadEnum<CompletionStatus>(reader))));
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Unlike ScanComplete3 there is no tilt status: the completion status directly follows the
    /// tilt angles, so the byte after TiltAngles means something different in the two messages.
    /// </summary>
    [DeviceEvent()]
    public class ScanComplete4_Event : DeviceEventFromServer<ScanComplete4_Event> {

        public const byte Id = 19;

        /// <summary>
        /// Number of created files during scan
        /// </summary>
        private TU32 fileCount;
        /// <summary>
        /// Difference in TiltAngles before and after the scan
        /// </summary>
        private TiltAngles tiltAnglesDifference;
        /// <summary>
        /// The status of completion for the scan
        /// </summary>
        private CompletionStatus scanCompletionStatus;

        public ScanComplete4_Event() {
            this.fileCount = new TU32();
            this.tiltAnglesDifference = new TiltAngles();
            this.scanCompletionStatus = ((CompletionStatus)(Brimeto.Sally.InstrumentManager.CompletionStatus.Completed));
        }

        public ScanComplete4_Event(TU32 fileCount, TiltAngles tiltAnglesDifference, CompletionStatus scanCompletionStatus) {
            this.fileCount = fileCount;
            this.tiltAnglesDifference = tiltAnglesDifference;
            this.scanCompletionStatus = scanCompletionStatus;
        }

        [Description("Number of created files during scan")]
        public TU32 FileCount {
            get {
                return this.fileCount;
            }
            set {
                this.fileCount = value;
            }
        }

        [Description("Difference in TiltAngles before and after the scan")]
        public TiltAngles TiltAnglesDifference {
            get {
                return this.tiltAnglesDifference;
            }
            set {
                this.tiltAnglesDifference = value;
            }
        }

        [Description("The status of completion for the scan")]
        public Brimeto.Sally.InstrumentManager.CompletionStatus ScanCompletionStatus {
            get {
                return this.scanCompletionStatus;
            }
            set {
                this.scanCompletionStatus = value;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return ScanComplete4_Event.Id;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "ScanComplete4";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                this.fileCount.ToBinaryStream(writer);
                this.tiltAnglesDifference.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<CompletionStatus>(this.scanCompletionStatus, writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse struct members
                Globals.UnPack(reader, out this.fileCount);
                Globals.UnPack(reader, out this.tiltAnglesDifference);
                // Parse enumerators
                this.scanCompletionStatus = ((CompletionStatus)(Enum.ToObject(typeof(CompletionStatus), CalrivoSerializeRoot.ReadEnum<CompletionStatus>(reader))));
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    #endregion   Events


    #region Requests/Responses

    /// <summary>
    /// Request sent to the instrument. It pairs with SetActiveTargetPrism_Response through the
    /// shared Id 12 and interface 14.
    /// </summary>
    [Request(), Description("Set the type of target to measure against")]
    public class SetActiveTargetPrism_Request : DeviceRequest<SetActiveTargetPrism_Request> {

        public const byte Id = 12;

        private PrismTarget prismTarget;

        public SetActiveTargetPrism_Request() {
            // The default holds a freshly constructed PrismTarget, so sending an unconfigured
            // request sends whatever that constructor sets.
            this.prismTarget = new PrismTarget();
        }

        public SetActiveTargetPrism_Request(PrismTarget prismTarget) {
            this.prismTarget = prismTarget;
        }

        [Description(null)]
        public PrismTarget PrismTarget {
            get {
                return this.prismTarget;
            }
            set {
                this.prismTarget = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Sally.InstrumentManager.SetActiveTargetPrism_Request.Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "SetActiveTargetPrism";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Five, in whatever unit DefaultTimeOut uses; the response declares the same
                // value.
                return 5;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                this.prismTarget.ToBinaryStream(writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse struct members
                Globals.UnPack(reader, out this.prismTarget);
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Carries no payload; receiving it is the acknowledgement. Func_Id and Func_Name must stay
    /// equal to the request's so the two are matched.
    /// </summary>
    [Response()]
    [Description("Set the type of target to measure against")]
    public class SetActiveTargetPrism_Response : DeviceResponse<SetActiveTargetPrism_Response> {

        /// <summary>
        /// Must equal SetActiveTargetPrism_Request.Id.
        /// </summary>
        public const byte Id = 12;

        public SetActiveTargetPrism_Response() {
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Sally.InstrumentManager.SetActiveTargetPrism_Response.Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "SetActiveTargetPrism";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                return 5;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            // Empty on purpose: the response has no fields, so nothing is written.
            try {
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // With no fields, parsing cannot fail on content and always ends as AllParsed; no
                // bytes are read from the stream.
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Tracking runs in the background, so this request starts it and returns; the tracking data
    /// itself arrives later as events at OutputRate.
    /// </summary>
    [Request(), Description("User will receive tracking events with the specified outputrate.\nTracking runs as a background task, meaning that other commands can be started when it is ongoing.\nIf the other command involves measuring tracking will be paused and resumed again after the command is done.")]
    public class StartTracking_Request : DeviceRequest<StartTracking_Request> {

        /// <summary>
        /// Id 3 is far below the other ids here; the number is fixed by the instrument's interface
        /// and not by where the class stands in the file.
        /// </summary>
        public const byte Id = 3;

        private TrackingRate outputRate;
        private TrackingMode mode;

        public StartTracking_Request() {
            // Zero cast to TrackingRate, whichever member has value 0, while Mode defaults to the
            // named IdleAngles.
            this.outputRate = ((TrackingRate)(0));
            this.mode = ((TrackingMode)(Brimeto.Sally.InstrumentManager.TrackingMode.IdleAngles));
        }

        public StartTracking_Request(TrackingRate outputRate, TrackingMode mode) {
            this.outputRate = outputRate;
            this.mode = mode;
        }

        [Description(null)]
        public TrackingRate OutputRate {
            get {
                return this.outputRate;
            }
            set {
                this.outputRate = value;
            }
        }

        [Description(null)]
        public TrackingMode Mode {
            get {
                return this.mode;
            }
            set {
                this.mode = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsInternal {
            get {
                return false;
            }
        }

        [Browsable(false)]
        public override byte Func_Id {
            get {
                return Sally.InstrumentManager.StartTracking_Request.Id;
            }
        }

        [Browsable(false)]
        public override string Func_Name {
            get {
                return "StartTracking";
            }
        }

        [Browsable(false)]
        public override byte Func_InterfaceId {
            get {
                return 14;
            }
        }

        [Browsable(false)]
        public override TU16 DefaultTimeOut {
            get {
                // Zero while the other requests here use 5. What zero means is decided by the code
                // that uses DefaultTimeOut, not here.
                return 0;
            }
        }

        /// <summary>
        /// return object as a bytestream
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) {
            try {
                // Write struct members to stream
                CalrivoSerializeRoot.WriteEnum<TrackingRate>(this.outputRate, writer);
                CalrivoSerializeRoot.WriteEnum<TrackingMode>(this.mode, writer);
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// The current response object is being filled from a binary stream. Stream is on position
        /// to receive struct and only struct. No having to peek for length etc
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parse enumerators
                this.outputRate = ((TrackingRate)(Enum.ToObject(typeof(TrackingRate), CalrivoSerializeRoot.ReadEnum<TrackingRate>(reader))));
                this.mode = ((TrackingMode)(Enum.ToObject(typeof(TrackingMode), CalrivoSerializeRoot.ReadEnum<TrackingMode>(reader))));
                this.Parsed = ParsedStatus.AllParsed;
            }
            catch (Exception) {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    #endregion   requests/responses
}
