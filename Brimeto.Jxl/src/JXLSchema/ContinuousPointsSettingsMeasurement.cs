namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ContinuousPointsSettingsMeasurement {
        
        private string horizontalPrecisionField;

        private string verticalPrecisionField;

        private booleanType autoPrecisionsField;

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
