namespace JXLSchema {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CameraRecord2OpticsAngleSymmetricDistortion {
        
        private string order3Field;
        
        private string order5Field;
        
        private string order7Field;
        
        private string order9Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Order3 {
            get {
                return this.order3Field;
            }
            set {
                this.order3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Order5 {
            get {
                return this.order5Field;
            }
            set {
                this.order5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Order7 {
            get {
                return this.order7Field;
            }
            set {
                this.order7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Order9 {
            get {
                return this.order9Field;
            }
            set {
                this.order9Field = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CameraRecord2Geometry
    {
        
        private CameraRecord2GeometryPerspectiveCenterPixels perspectiveCenterPixelsField;
        
        private vector3DType vectorOffsetField;
        
        private biVector3DType biVectorAngleField;
        
        private CameraRecord2GeometryCovariance covarianceField;
        
        private vector3DType lookDirectionField;
        
        private vector3DType rollDirectionField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CameraRecord2GeometryPerspectiveCenterPixels PerspectiveCenterPixels
        {
            get
            {
                return this.perspectiveCenterPixelsField;
            }
            set
            {
                this.perspectiveCenterPixelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vector3DType VectorOffset
        {
            get
            {
                return this.vectorOffsetField;
            }
            set
            {
                this.vectorOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public biVector3DType BiVectorAngle
        {
            get
            {
                return this.biVectorAngleField;
            }
            set
            {
                this.biVectorAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CameraRecord2GeometryCovariance Covariance
        {
            get
            {
                return this.covarianceField;
            }
            set
            {
                this.covarianceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vector3DType LookDirection
        {
            get
            {
                return this.lookDirectionField;
            }
            set
            {
                this.lookDirectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vector3DType RollDirection
        {
            get
            {
                return this.rollDirectionField;
            }
            set
            {
                this.rollDirectionField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CameraRecord2GeometryPerspectiveCenterPixels
    {
        
        private string principalPointColumnField;
        
        private string principalPointRowField;
        
        private string principalDistanceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PrincipalPointColumn {
            get {
                return this.principalPointColumnField;
            }
            set {
                this.principalPointColumnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PrincipalPointRow {
            get {
                return this.principalPointRowField;
            }
            set {
                this.principalPointRowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PrincipalDistance {
            get {
                return this.principalDistanceField;
            }
            set {
                this.principalDistanceField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CameraRecord2GeometryCovariance
    {
        
        private symmetrical3DMatrixType vectorOffsetField;
        
        private symmetrical3DMatrixType biVectorAngleField;
        
        private full3DMatrixType offsetAngleCrossVarianceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public symmetrical3DMatrixType VectorOffset {
            get {
                return this.vectorOffsetField;
            }
            set {
                this.vectorOffsetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public symmetrical3DMatrixType BiVectorAngle {
            get {
                return this.biVectorAngleField;
            }
            set {
                this.biVectorAngleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public full3DMatrixType OffsetAngleCrossVariance {
            get {
                return this.offsetAngleCrossVarianceField;
            }
            set {
                this.offsetAngleCrossVarianceField = value;
            }
        }
    }
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("FlightMissionRecord", Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    public class FlightMissionRecord
    {
        private string nameField;

        private FlightMissionRecordBoundary boundaryField;

        private flightBlockType[] flightBlockField;

        private byte[] idField;

        private System.DateTime timeStampField;


        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FlightMissionRecordBoundary Boundary
        {
            get
            {
                return this.boundaryField;
            }
            set
            {
                this.boundaryField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("FlightBlock", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public flightBlockType[] FlightBlock
        {
            get
            {
                return this.flightBlockField;
            }
            set
            {
                this.flightBlockField = value;
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

		/// <remarks/> 
		[System.Xml.Serialization.XmlIgnore()]
		public System.DateTime TimeStamp
		{
			get
			{
				return this.timeStampField;
			}
			set
			{
				this.timeStampField = value;
			}
		}

		/// <remarks/> 
		[System.Xml.Serialization.XmlAttribute("TimeStamp")]
		public string SerializedTimeStamp
		{
			get
			{
				return this.timeStampField.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			}
			set
			{
				this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
			}
		}
	}
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GNSSTiltCompensatedPointSettingsMeasurement {
        
        private string numberOfMeasurementsField;
        
        private string occupationTimeField;
        
        private string horizontalPrecisionField;
        
        private string verticalPrecisionField;
        
        private booleanType autoStorePointField;
        
        private booleanType autoPrecisionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfMeasurements {
            get {
                return this.numberOfMeasurementsField;
            }
            set {
                this.numberOfMeasurementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string OccupationTime {
            get {
                return this.occupationTimeField;
            }
            set {
                this.occupationTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalPrecision {
            get {
                return this.horizontalPrecisionField;
            }
            set {
                this.horizontalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalPrecision {
            get {
                return this.verticalPrecisionField;
            }
            set {
                this.verticalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoStorePoint {
            get {
                return this.autoStorePointField;
            }
            set {
                this.autoStorePointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoPrecisions {
            get {
                return this.autoPrecisionsField;
            }
            set {
                this.autoPrecisionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class GNSSTiltCompensatedPointSettingsTilt {
        
        private string tiltAutoMeasureLimitField;
        
        private booleanType tiltAutoMeasureField;
        
        private booleanType autoAbandonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TiltAutoMeasureLimit {
            get {
                return this.tiltAutoMeasureLimitField;
            }
            set {
                this.tiltAutoMeasureLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType TiltAutoMeasure {
            get {
                return this.tiltAutoMeasureField;
            }
            set {
                this.tiltAutoMeasureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoAbandon {
            get {
                return this.autoAbandonField;
            }
            set {
                this.autoAbandonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TopoPointSettingsMeasurement {
        
        private string numberOfMeasurementsField;
        
        private string occupationTimeField;
        
        private string horizontalPrecisionField;
        
        private string verticalPrecisionField;
        
        private booleanType autoStorePointField;
        
        private booleanType autoPrecisionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfMeasurements {
            get {
                return this.numberOfMeasurementsField;
            }
            set {
                this.numberOfMeasurementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string OccupationTime {
            get {
                return this.occupationTimeField;
            }
            set {
                this.occupationTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalPrecision {
            get {
                return this.horizontalPrecisionField;
            }
            set {
                this.horizontalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalPrecision {
            get {
                return this.verticalPrecisionField;
            }
            set {
                this.verticalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoStorePoint {
            get {
                return this.autoStorePointField;
            }
            set {
                this.autoStorePointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoPrecisions {
            get {
                return this.autoPrecisionsField;
            }
            set {
                this.autoPrecisionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class TopoPointSettingsTilt {
        
        private booleanType tiltWarningsField;
        
        private string tiltLimitField;
        
        private booleanType autoAbandonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType TiltWarnings {
            get {
                return this.tiltWarningsField;
            }
            set {
                this.tiltWarningsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TiltLimit {
            get {
                return this.tiltLimitField;
            }
            set {
                this.tiltLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoAbandon {
            get {
                return this.autoAbandonField;
            }
            set {
                this.autoAbandonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class RTKControlSettingsMeasurement {
        
        private string numberOfMeasurementsField;
        
        private string horizontalPrecisionField;
        
        private string verticalPrecisionField;
        
        private booleanType autoStorePointField;
        
        private booleanType autoPrecisionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfMeasurements {
            get {
                return this.numberOfMeasurementsField;
            }
            set {
                this.numberOfMeasurementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalPrecision {
            get {
                return this.horizontalPrecisionField;
            }
            set {
                this.horizontalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalPrecision {
            get {
                return this.verticalPrecisionField;
            }
            set {
                this.verticalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoStorePoint {
            get {
                return this.autoStorePointField;
            }
            set {
                this.autoStorePointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoPrecisions {
            get {
                return this.autoPrecisionsField;
            }
            set {
                this.autoPrecisionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class RTKControlSettingsTilt {
        
        private booleanType tiltWarningsField;
        
        private string tiltLimitField;
        
        private booleanType autoAbandonField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType TiltWarnings {
            get {
                return this.tiltWarningsField;
            }
            set {
                this.tiltWarningsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TiltLimit {
            get {
                return this.tiltLimitField;
            }
            set {
                this.tiltLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoAbandon {
            get {
                return this.autoAbandonField;
            }
            set {
                this.autoAbandonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class QuickMarkSettingsMeasurement {
        
        private string horizontalPrecisionField;
        
        private string verticalPrecisionField;
        
        private booleanType autoPrecisionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalPrecision {
            get {
                return this.horizontalPrecisionField;
            }
            set {
                this.horizontalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalPrecision {
            get {
                return this.verticalPrecisionField;
            }
            set {
                this.verticalPrecisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutoPrecisions {
            get {
                return this.autoPrecisionsField;
            }
            set {
                this.autoPrecisionsField = value;
            }
        }
    }
}
