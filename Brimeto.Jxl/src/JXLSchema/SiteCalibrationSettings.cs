namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SiteCalibrationSettings {
        
        private booleanType fixHorizontalScaleToOneField;

        private booleanType automaticallyCalibrateField;

        private verticalAdjustmentType verticalAdjustmentMethodField;

        private calibrationObservationType calibrationObservationTypeField;

        private SiteCalibrationSettingsLimits limitsField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType FixHorizontalScaleToOne {
            get {
                return this.fixHorizontalScaleToOneField;
            }
            set {
                this.fixHorizontalScaleToOneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType AutomaticallyCalibrate {
            get {
                return this.automaticallyCalibrateField;
            }
            set {
                this.automaticallyCalibrateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public verticalAdjustmentType VerticalAdjustmentMethod {
            get {
                return this.verticalAdjustmentMethodField;
            }
            set {
                this.verticalAdjustmentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public calibrationObservationType CalibrationObservationType {
            get {
                return this.calibrationObservationTypeField;
            }
            set {
                this.calibrationObservationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SiteCalibrationSettingsLimits Limits {
            get {
                return this.limitsField;
            }
            set {
                this.limitsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SiteCalibrationSettingsLimits {
        
        private string maximumHorizontalResidualsField;

        private string maximumVerticalResidualsField;

        private string maximumHorizontalScaleField;

        private string minimumHorizontalScaleField;

        private string maximumVerticalInclineField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MaximumHorizontalResiduals {
            get {
                return this.maximumHorizontalResidualsField;
            }
            set {
                this.maximumHorizontalResidualsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MaximumVerticalResiduals {
            get {
                return this.maximumVerticalResidualsField;
            }
            set {
                this.maximumVerticalResidualsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MaximumHorizontalScale {
            get {
                return this.maximumHorizontalScaleField;
            }
            set {
                this.maximumHorizontalScaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MinimumHorizontalScale {
            get {
                return this.minimumHorizontalScaleField;
            }
            set {
                this.minimumHorizontalScaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MaximumVerticalIncline {
            get {
                return this.maximumVerticalInclineField;
            }
            set {
                this.maximumVerticalInclineField = value;
            }
        }
    }
}
