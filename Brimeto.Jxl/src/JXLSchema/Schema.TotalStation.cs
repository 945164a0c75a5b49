// Total station types of the JobXML schema: instrument, tilt compensator and point records,
// with only the members the JXL writer uses.
namespace JXLSchema {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class instrumentRecWithIDType {
        
        private string typeField;
        
        private string modelField;
        
        private string serialField;
        
        private string firmwareVersionField;
        
        private string userDefinedNameField;
        
        private measurementModeType eDMMeasurementModeField;
        
        private setHorizCircleModeType setHorizontalCircleModeField;
        
        private servoType servoField;
        
        private string anglesOnlyRateField;
        
        private booleanType turnToZeroField;
        
        private string averageMeasurementsField;
        
        private precisionsSourceType instrumentPrecisionsSourceField;
        
        private string horizontalAnglePrecisionField;
        
        private string verticalAnglePrecisionField;
        
        private string eDMPrecisionField;
        
        private string eDMppmField;
        
        private string centeringErrorField;
        
        private string backsightCenteringErrorField;
        
        private string refractiveIndexField;
        
        private string carrierWavelengthField;
        
        private string instrumentAppliedHorizontalCollimationField;
        
        private string instrumentAppliedVerticalCollimationField;
        
        private string trunionAxisTiltCorrectionField;
        
        private string instrumentAppliedAutolockHorizontalCollimationField;
        
        private string instrumentAppliedAutolockVerticalCollimationField;
        
        private string instrumentAppliedEDMConstantField;
        
        private string atmosphericCorrectionCoefficientField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Serial {
            get {
                return this.serialField;
            }
            set {
                this.serialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FirmwareVersion {
            get {
                return this.firmwareVersionField;
            }
            set {
                this.firmwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UserDefinedName {
            get {
                return this.userDefinedNameField;
            }
            set {
                this.userDefinedNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public measurementModeType EDMMeasurementMode {
            get {
                return this.eDMMeasurementModeField;
            }
            set {
                this.eDMMeasurementModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public setHorizCircleModeType SetHorizontalCircleMode {
            get {
                return this.setHorizontalCircleModeField;
            }
            set {
                this.setHorizontalCircleModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public servoType Servo {
            get {
                return this.servoField;
            }
            set {
                this.servoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AnglesOnlyRate {
            get {
                return this.anglesOnlyRateField;
            }
            set {
                this.anglesOnlyRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType TurnToZero {
            get {
                return this.turnToZeroField;
            }
            set {
                this.turnToZeroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AverageMeasurements {
            get {
                return this.averageMeasurementsField;
            }
            set {
                this.averageMeasurementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public precisionsSourceType InstrumentPrecisionsSource {
            get {
                return this.instrumentPrecisionsSourceField;
            }
            set {
                this.instrumentPrecisionsSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalAnglePrecision {
            get {
                return this.horizontalAnglePrecisionField;
            }
            set {
                this.horizontalAnglePrecisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalAnglePrecision {
            get {
                return this.verticalAnglePrecisionField;
            }
            set {
                this.verticalAnglePrecisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EDMPrecision {
            get {
                return this.eDMPrecisionField;
            }
            set {
                this.eDMPrecisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EDMppm {
            get {
                return this.eDMppmField;
            }
            set {
                this.eDMppmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CenteringError {
            get {
                return this.centeringErrorField;
            }
            set {
                this.centeringErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BacksightCenteringError {
            get {
                return this.backsightCenteringErrorField;
            }
            set {
                this.backsightCenteringErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RefractiveIndex {
            get {
                return this.refractiveIndexField;
            }
            set {
                this.refractiveIndexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CarrierWavelength {
            get {
                return this.carrierWavelengthField;
            }
            set {
                this.carrierWavelengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAppliedHorizontalCollimation {
            get {
                return this.instrumentAppliedHorizontalCollimationField;
            }
            set {
                this.instrumentAppliedHorizontalCollimationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAppliedVerticalCollimation {
            get {
                return this.instrumentAppliedVerticalCollimationField;
            }
            set {
                this.instrumentAppliedVerticalCollimationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TrunionAxisTiltCorrection {
            get {
                return this.trunionAxisTiltCorrectionField;
            }
            set {
                this.trunionAxisTiltCorrectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAppliedAutolockHorizontalCollimation {
            get {
                return this.instrumentAppliedAutolockHorizontalCollimationField;
            }
            set {
                this.instrumentAppliedAutolockHorizontalCollimationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAppliedAutolockVerticalCollimation {
            get {
                return this.instrumentAppliedAutolockVerticalCollimationField;
            }
            set {
                this.instrumentAppliedAutolockVerticalCollimationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InstrumentAppliedEDMConstant {
            get {
                return this.instrumentAppliedEDMConstantField;
            }
            set {
                this.instrumentAppliedEDMConstantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AtmosphericCorrectionCoefficient {
            get {
                return this.atmosphericCorrectionCoefficientField;
            }
            set {
                this.atmosphericCorrectionCoefficientField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp {
            get {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class InstrumentTiltCompensatorStatusRecord {
        
        private booleanType enabledField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType Enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp {
            get {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PointRecord {
        
        private string nameField;
        
        private string codeField;
        
        private pointDescType description1Field;
        
        private pointDescType description2Field;
        
        private pointCreationType methodField;
        
        private surveyMethodType surveyMethodField;
        
        private classificationType classificationField;
        
        private booleanType deletedField;
        
        private string sourcePointField;
        
        private string azimuthField;
        
        private bool azimuthFieldSpecified;
        
        private azimuthType azimuthTypeField;
        
        private bool azimuthTypeFieldSpecified;
        
        private byte[] stationIDField;
        
        private byte[] backBearingIDField;
        
        private byte[] targetIDField;
        
        private byte[] atmosphereIDField;
        
        private circleType circleField;
        
        private gridPosType gridField;
        
        private gridPosType computedGridField;
        
        private WGS84 wGS84Field;
        
        private Local localField;
        
        private Feature[] featuresField;
        
        private Layer layerField;
        
        private CustomXmlSubRecord customXmlSubRecordField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointDescType Description1 {
            get {
                return this.description1Field;
            }
            set {
                this.description1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointDescType Description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pointCreationType Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public surveyMethodType SurveyMethod {
            get {
                return this.surveyMethodField;
            }
            set {
                this.surveyMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public classificationType Classification {
            get {
                return this.classificationField;
            }
            set {
                this.classificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType Deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SourcePoint {
            get {
                return this.sourcePointField;
            }
            set {
                this.sourcePointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Azimuth {
            get {
                return this.azimuthField;
            }
            set {
                this.azimuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AzimuthSpecified {
            get {
                return this.azimuthFieldSpecified;
            }
            set {
                this.azimuthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public azimuthType AzimuthType {
            get {
                return this.azimuthTypeField;
            }
            set {
                this.azimuthTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AzimuthTypeSpecified {
            get {
                return this.azimuthTypeFieldSpecified;
            }
            set {
                this.azimuthTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] StationID {
            get {
                return this.stationIDField;
            }
            set {
                this.stationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] BackBearingID {
            get {
                return this.backBearingIDField;
            }
            set {
                this.backBearingIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] TargetID {
            get {
                return this.targetIDField;
            }
            set {
                this.targetIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] AtmosphereID {
            get {
                return this.atmosphereIDField;
            }
            set {
                this.atmosphereIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType Circle {
            get {
                return this.circleField;
            }
            set {
                this.circleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gridPosType Grid {
            get {
                return this.gridField;
            }
            set {
                this.gridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gridPosType ComputedGrid {
            get {
                return this.computedGridField;
            }
            set {
                this.computedGridField = value;
            }
        }
        
        public WGS84 WGS84 {
            get {
                return this.wGS84Field;
            }
            set {
                this.wGS84Field = value;
            }
        }
        
        public Local Local {
            get {
                return this.localField;
            }
            set {
                this.localField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Feature", IsNullable=false)]
        public Feature[] Features {
            get {
                return this.featuresField;
            }
            set {
                this.featuresField = value;
            }
        }
        
        public Layer Layer {
            get {
                return this.layerField;
            }
            set {
                this.layerField = value;
            }
        }
        
        public CustomXmlSubRecord CustomXmlSubRecord {
            get {
                return this.customXmlSubRecordField;
            }
            set {
                this.customXmlSubRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="hexBinary")]
        public byte[] ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("TimeStamp")]
        public string SerializedTimeStamp {
            get {
                return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
}
