namespace JXLSchema {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class VolumeRecord {
        
        private volumeComputationMethodType volumeMethodField;
        
        private string surfaceFileNameField;
        
        private string baseSurfaceFileNameField;
        
        private string referenceElevationField;
        
        private string haulBulkagePercentageField;
        
        private string shrinkagePercentageField;
        
        private volumeResultsType volumeResultsField;
        
        private volumeResultsType adjustedVolumeResultsField;
        
        private string cutAreaField;
        
        private string fillAreaField;
        
        private string surfaceAreaField;
        
        private string surfaceDepthField;
        
        private string surfaceAreaByDepthVolumeField;
        
        private Notes notesField;
        
        private byte[] idField;
        
        private System.DateTime timeStampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public volumeComputationMethodType VolumeMethod {
            get {
                return this.volumeMethodField;
            }
            set {
                this.volumeMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SurfaceFileName {
            get {
                return this.surfaceFileNameField;
            }
            set {
                this.surfaceFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BaseSurfaceFileName {
            get {
                return this.baseSurfaceFileNameField;
            }
            set {
                this.baseSurfaceFileNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ReferenceElevation {
            get {
                return this.referenceElevationField;
            }
            set {
                this.referenceElevationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HaulBulkagePercentage {
            get {
                return this.haulBulkagePercentageField;
            }
            set {
                this.haulBulkagePercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ShrinkagePercentage {
            get {
                return this.shrinkagePercentageField;
            }
            set {
                this.shrinkagePercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public volumeResultsType VolumeResults {
            get {
                return this.volumeResultsField;
            }
            set {
                this.volumeResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public volumeResultsType AdjustedVolumeResults {
            get {
                return this.adjustedVolumeResultsField;
            }
            set {
                this.adjustedVolumeResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CutArea {
            get {
                return this.cutAreaField;
            }
            set {
                this.cutAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FillArea {
            get {
                return this.fillAreaField;
            }
            set {
                this.fillAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SurfaceArea {
            get {
                return this.surfaceAreaField;
            }
            set {
                this.surfaceAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SurfaceDepth {
            get {
                return this.surfaceDepthField;
            }
            set {
                this.surfaceDepthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SurfaceAreaByDepthVolume {
            get {
                return this.surfaceAreaByDepthVolumeField;
            }
            set {
                this.surfaceAreaByDepthVolumeField = value;
            }
        }
        
        public Notes Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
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
                this.timeStampField = System.DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:ss",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
            }
        }
    }
}
