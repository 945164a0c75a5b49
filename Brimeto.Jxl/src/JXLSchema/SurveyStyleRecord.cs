namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SurveyStyleRecord {
        
        private SurveyStyleRecordSurveyStyle surveyStyleField;

        private fullSurveyOptionsType roverSurveyOptionsField;

        private fullSurveyOptionsType baseSurveyOptionsField;

        private GNSSTiltCompensatedPointSettings gNSSTiltCompensatedPointSettingsField;

        private TopoPointSettings topoPointSettingsField;

        private RTKControlSettings rTKControlSettingsField;

        private quickMarkAndContinuousSettingsType quickMarkSettingsField;

        private quickMarkAndContinuousSettingsType continuousPointsSettingsField;

        private StakeOutSettings stakeOutSettingsField;

        private SiteCalibrationSettings siteCalibrationSettingsField;

        private DuplicatePointToleranceSettings duplicatePointToleranceSettingsField;

        private NMEAConfigRecordType nMEAConfigRecordField;

        private instrumentRecordType instrumentField;

        private TotalStationSettings totalStationSettingsField;

        private IntegratedSurveyStyle integratedSurveyStyleField;

        private IntegratedSurveyTarget integratedSurveyTargetField;

        private byte[] idField;

        private System.DateTime timeStampField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SurveyStyleRecordSurveyStyle SurveyStyle {
            get {
                return this.surveyStyleField;
            }
            set {
                this.surveyStyleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fullSurveyOptionsType RoverSurveyOptions {
            get {
                return this.roverSurveyOptionsField;
            }
            set {
                this.roverSurveyOptionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public fullSurveyOptionsType BaseSurveyOptions {
            get {
                return this.baseSurveyOptionsField;
            }
            set {
                this.baseSurveyOptionsField = value;
            }
        }
        
        public GNSSTiltCompensatedPointSettings GNSSTiltCompensatedPointSettings {
            get {
                return this.gNSSTiltCompensatedPointSettingsField;
            }
            set {
                this.gNSSTiltCompensatedPointSettingsField = value;
            }
        }
        
        public TopoPointSettings TopoPointSettings {
            get {
                return this.topoPointSettingsField;
            }
            set {
                this.topoPointSettingsField = value;
            }
        }
        
        public RTKControlSettings RTKControlSettings {
            get {
                return this.rTKControlSettingsField;
            }
            set {
                this.rTKControlSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public quickMarkAndContinuousSettingsType QuickMarkSettings {
            get {
                return this.quickMarkSettingsField;
            }
            set {
                this.quickMarkSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public quickMarkAndContinuousSettingsType ContinuousPointsSettings {
            get {
                return this.continuousPointsSettingsField;
            }
            set {
                this.continuousPointsSettingsField = value;
            }
        }
        
        public StakeOutSettings StakeOutSettings {
            get {
                return this.stakeOutSettingsField;
            }
            set {
                this.stakeOutSettingsField = value;
            }
        }
        
        public SiteCalibrationSettings SiteCalibrationSettings {
            get {
                return this.siteCalibrationSettingsField;
            }
            set {
                this.siteCalibrationSettingsField = value;
            }
        }
        
        public DuplicatePointToleranceSettings DuplicatePointToleranceSettings {
            get {
                return this.duplicatePointToleranceSettingsField;
            }
            set {
                this.duplicatePointToleranceSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public NMEAConfigRecordType NMEAConfigRecord {
            get {
                return this.nMEAConfigRecordField;
            }
            set {
                this.nMEAConfigRecordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public instrumentRecordType Instrument {
            get {
                return this.instrumentField;
            }
            set {
                this.instrumentField = value;
            }
        }
        
        public TotalStationSettings TotalStationSettings {
            get {
                return this.totalStationSettingsField;
            }
            set {
                this.totalStationSettingsField = value;
            }
        }
        
        public IntegratedSurveyStyle IntegratedSurveyStyle {
            get {
                return this.integratedSurveyStyleField;
            }
            set {
                this.integratedSurveyStyleField = value;
            }
        }
        
        public IntegratedSurveyTarget IntegratedSurveyTarget {
            get {
                return this.integratedSurveyTargetField;
            }
            set {
                this.integratedSurveyTargetField = value;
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
