namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class StakeOutSettingsMeasurement {
        
        private string occupationTimeField;

        private string numberOfMeasurementsField;

        private string horizontalPrecisionField;

        private string verticalPrecisionField;

        private StakeOutSettingsMeasurementTolerance toleranceField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string OccupationTime {
            get {
                return this.occupationTimeField;
            }
            set {
                this.occupationTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string NumberOfMeasurements {
            get {
                return this.numberOfMeasurementsField;
            }
            set {
                this.numberOfMeasurementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalPrecision {
            get {
                return this.horizontalPrecisionField;
            }
            set {
                this.horizontalPrecisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalPrecision {
            get {
                return this.verticalPrecisionField;
            }
            set {
                this.verticalPrecisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StakeOutSettingsMeasurementTolerance Tolerance {
            get {
                return this.toleranceField;
            }
            set {
                this.toleranceField = value;
            }
        }
    }
}
