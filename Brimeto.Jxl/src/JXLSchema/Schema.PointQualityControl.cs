namespace JXLSchema {
    using System.Xml.Serialization;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Warnings {
        
        private qualityWarningType excessVibrationWarningField;
        
        private bool excessVibrationWarningFieldSpecified;
        
        private qualityWarningType excessVibrationAtStorageField;
        
        private bool excessVibrationAtStorageFieldSpecified;
        
        private qualityWarningType excessTiltWarningField;
        
        private qualityWarningType excessTiltAtStorageField;
        
        private qualityWarningType excessMovementWarningField;
        
        private qualityWarningType excessMovementAtStorageField;
        
        private qualityWarningType poorPrecisionsWarningField;
        
        private qualityWarningType poorPrecisionsAtStorageField;
        
        private qualityWarningType magneticDisturbanceWarningField;
        
        private qualityWarningType magneticDisturbanceAtStorageField;
        
        private qualityWarningType badEnvironmentWarningField;
        
        private qualityWarningType badEnvironmentAtStorageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType ExcessVibrationWarning {
            get {
                return this.excessVibrationWarningField;
            }
            set {
                this.excessVibrationWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcessVibrationWarningSpecified {
            get {
                return this.excessVibrationWarningFieldSpecified;
            }
            set {
                this.excessVibrationWarningFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType ExcessVibrationAtStorage {
            get {
                return this.excessVibrationAtStorageField;
            }
            set {
                this.excessVibrationAtStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExcessVibrationAtStorageSpecified {
            get {
                return this.excessVibrationAtStorageFieldSpecified;
            }
            set {
                this.excessVibrationAtStorageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType ExcessTiltWarning {
            get {
                return this.excessTiltWarningField;
            }
            set {
                this.excessTiltWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType ExcessTiltAtStorage {
            get {
                return this.excessTiltAtStorageField;
            }
            set {
                this.excessTiltAtStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType ExcessMovementWarning {
            get {
                return this.excessMovementWarningField;
            }
            set {
                this.excessMovementWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType ExcessMovementAtStorage {
            get {
                return this.excessMovementAtStorageField;
            }
            set {
                this.excessMovementAtStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType PoorPrecisionsWarning {
            get {
                return this.poorPrecisionsWarningField;
            }
            set {
                this.poorPrecisionsWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType PoorPrecisionsAtStorage {
            get {
                return this.poorPrecisionsAtStorageField;
            }
            set {
                this.poorPrecisionsAtStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType MagneticDisturbanceWarning {
            get {
                return this.magneticDisturbanceWarningField;
            }
            set {
                this.magneticDisturbanceWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType MagneticDisturbanceAtStorage {
            get {
                return this.magneticDisturbanceAtStorageField;
            }
            set {
                this.magneticDisturbanceAtStorageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType BadEnvironmentWarning {
            get {
                return this.badEnvironmentWarningField;
            }
            set {
                this.badEnvironmentWarningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public qualityWarningType BadEnvironmentAtStorage {
            get {
                return this.badEnvironmentAtStorageField;
            }
            set {
                this.badEnvironmentAtStorageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QualityControl1 {
        
        private string minimumNumberOfSatellitesField;
        
        private string minGPSSVsField;
        
        private string minGLONASSSVsField;
        
        private string minGalileoSVsField;
        
        private string minQZSSSVsField;
        
        private string minBeiDouSVsField;
        
        private string numberOfSatellitesField;
        
        private string numGPSSVsField;
        
        private string numGLONASSSVsField;
        
        private string numGalileoSVsField;
        
        private string numQZSSSVsField;
        
        private string numBeiDouSVsField;
        
        private booleanType relativeDOPsField;
        
        private string pDOPField;
        
        private string gDOPField;
        
        private string hDOPField;
        
        private string vDOPField;
        
        private string pDOP_AtStoreField;
        
        private string gDOP_AtStoreField;
        
        private string hDOP_AtStoreField;
        
        private string vDOP_AtStoreField;
        
        private string rMSField;
        
        private string numberOfPositionsUsedField;
        
        private string horizontalStandardDeviationField;
        
        private string verticalStandardDeviationField;
        
        private GPSTimeType startTimeField;
        
        private GPSTimeType endTimeField;
        
        private monitorStatusType monitorStatusField;
        
        private string rTCMAgeField;
        
        private Warnings warningsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string MinimumNumberOfSatellites {
            get {
                return this.minimumNumberOfSatellitesField;
            }
            set {
                this.minimumNumberOfSatellitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string MinGPSSVs {
            get {
                return this.minGPSSVsField;
            }
            set {
                this.minGPSSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string MinGLONASSSVs {
            get {
                return this.minGLONASSSVsField;
            }
            set {
                this.minGLONASSSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string MinGalileoSVs {
            get {
                return this.minGalileoSVsField;
            }
            set {
                this.minGalileoSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string MinQZSSSVs {
            get {
                return this.minQZSSSVsField;
            }
            set {
                this.minQZSSSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string MinBeiDouSVs {
            get {
                return this.minBeiDouSVsField;
            }
            set {
                this.minBeiDouSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfSatellites {
            get {
                return this.numberOfSatellitesField;
            }
            set {
                this.numberOfSatellitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumGPSSVs {
            get {
                return this.numGPSSVsField;
            }
            set {
                this.numGPSSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumGLONASSSVs {
            get {
                return this.numGLONASSSVsField;
            }
            set {
                this.numGLONASSSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumGalileoSVs {
            get {
                return this.numGalileoSVsField;
            }
            set {
                this.numGalileoSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumQZSSSVs {
            get {
                return this.numQZSSSVsField;
            }
            set {
                this.numQZSSSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumBeiDouSVs {
            get {
                return this.numBeiDouSVsField;
            }
            set {
                this.numBeiDouSVsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType RelativeDOPs {
            get {
                return this.relativeDOPsField;
            }
            set {
                this.relativeDOPsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PDOP {
            get {
                return this.pDOPField;
            }
            set {
                this.pDOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GDOP {
            get {
                return this.gDOPField;
            }
            set {
                this.gDOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HDOP {
            get {
                return this.hDOPField;
            }
            set {
                this.hDOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VDOP {
            get {
                return this.vDOPField;
            }
            set {
                this.vDOPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PDOP_AtStore {
            get {
                return this.pDOP_AtStoreField;
            }
            set {
                this.pDOP_AtStoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GDOP_AtStore {
            get {
                return this.gDOP_AtStoreField;
            }
            set {
                this.gDOP_AtStoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HDOP_AtStore {
            get {
                return this.hDOP_AtStoreField;
            }
            set {
                this.hDOP_AtStoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VDOP_AtStore {
            get {
                return this.vDOP_AtStoreField;
            }
            set {
                this.vDOP_AtStoreField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RMS {
            get {
                return this.rMSField;
            }
            set {
                this.rMSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfPositionsUsed {
            get {
                return this.numberOfPositionsUsedField;
            }
            set {
                this.numberOfPositionsUsedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalStandardDeviation {
            get {
                return this.horizontalStandardDeviationField;
            }
            set {
                this.horizontalStandardDeviationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalStandardDeviation {
            get {
                return this.verticalStandardDeviationField;
            }
            set {
                this.verticalStandardDeviationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GPSTimeType StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GPSTimeType EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public monitorStatusType MonitorStatus {
            get {
                return this.monitorStatusField;
            }
            set {
                this.monitorStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RTCMAge {
            get {
                return this.rTCMAgeField;
            }
            set {
                this.rTCMAgeField = value;
            }
        }
        
        /// <remarks/>
        public Warnings Warnings {
            get {
                return this.warningsField;
            }
            set {
                this.warningsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QualityControl2 {
        
        private string numberOfSatellitesField;
        
        private string errorScaleField;
        
        private string vCVxxField;
        
        private string vCVxyField;
        
        private string vCVxzField;
        
        private string vCVyyField;
        
        private string vCVyzField;
        
        private string vCVzzField;
        
        private string unitVarianceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfSatellites {
            get {
                return this.numberOfSatellitesField;
            }
            set {
                this.numberOfSatellitesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ErrorScale {
            get {
                return this.errorScaleField;
            }
            set {
                this.errorScaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VCVxx {
            get {
                return this.vCVxxField;
            }
            set {
                this.vCVxxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VCVxy {
            get {
                return this.vCVxyField;
            }
            set {
                this.vCVxyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VCVxz {
            get {
                return this.vCVxzField;
            }
            set {
                this.vCVxzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VCVyy {
            get {
                return this.vCVyyField;
            }
            set {
                this.vCVyyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VCVyz {
            get {
                return this.vCVyzField;
            }
            set {
                this.vCVyzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VCVzz {
            get {
                return this.vCVzzField;
            }
            set {
                this.vCVzzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitVariance {
            get {
                return this.unitVarianceField;
            }
            set {
                this.unitVarianceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class QualityControl3 {
        
        private string sigmaNorthField;
        
        private string sigmaEastField;
        
        private string sigmaElevationField;
        
        private string covarianceNorthEastField;
        
        private string semiMajorAxisField;
        
        private string semiMinorAxisField;
        
        private string orientationField;
        
        private string unitVarianceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SigmaNorth {
            get {
                return this.sigmaNorthField;
            }
            set {
                this.sigmaNorthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SigmaEast {
            get {
                return this.sigmaEastField;
            }
            set {
                this.sigmaEastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SigmaElevation {
            get {
                return this.sigmaElevationField;
            }
            set {
                this.sigmaElevationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CovarianceNorthEast {
            get {
                return this.covarianceNorthEastField;
            }
            set {
                this.covarianceNorthEastField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SemiMajorAxis {
            get {
                return this.semiMajorAxisField;
            }
            set {
                this.semiMajorAxisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SemiMinorAxis {
            get {
                return this.semiMinorAxisField;
            }
            set {
                this.semiMinorAxisField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string UnitVariance {
            get {
                return this.unitVarianceField;
            }
            set {
                this.unitVarianceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ResectionStandardErrors {
        
        private string northStandardErrorField;
        
        private string eastStandardErrorField;
        
        private string elevationStandardErrorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string NorthStandardError {
            get {
                return this.northStandardErrorField;
            }
            set {
                this.northStandardErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EastStandardError {
            get {
                return this.eastStandardErrorField;
            }
            set {
                this.eastStandardErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ElevationStandardError {
            get {
                return this.elevationStandardErrorField;
            }
            set {
                this.elevationStandardErrorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class CircularObject {
        
        private circularObjectMethodType methodField;
        
        private circleType firstRawObservationField;
        
        private circleType secondRawObservationField;
        
        private circleType thirdRawObservationField;
        
        private string radiusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circularObjectMethodType Method {
            get {
                return this.methodField;
            }
            set {
                this.methodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType FirstRawObservation {
            get {
                return this.firstRawObservationField;
            }
            set {
                this.firstRawObservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType SecondRawObservation {
            get {
                return this.secondRawObservationField;
            }
            set {
                this.secondRawObservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType ThirdRawObservation {
            get {
                return this.thirdRawObservationField;
            }
            set {
                this.thirdRawObservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Radius {
            get {
                return this.radiusField;
            }
            set {
                this.radiusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class RemoteObject {
        
        private circleType rawObservationField;
        
        private string objectHeightField;
        
        private string objectWidthField;
        
        private string basePointNameField;
        
        private byte[] basePointIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType RawObservation {
            get {
                return this.rawObservationField;
            }
            set {
                this.rawObservationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ObjectHeight {
            get {
                return this.objectHeightField;
            }
            set {
                this.objectHeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ObjectWidth {
            get {
                return this.objectWidthField;
            }
            set {
                this.objectWidthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BasePointName {
            get {
                return this.basePointNameField;
            }
            set {
                this.basePointNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] BasePointID {
            get {
                return this.basePointIDField;
            }
            set {
                this.basePointIDField = value;
            }
        }
    }
}
