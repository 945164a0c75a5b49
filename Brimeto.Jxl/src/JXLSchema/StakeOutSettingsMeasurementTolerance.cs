namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class StakeOutSettingsMeasurementTolerance {
        
        private string horizontalDistanceField;

        private string verticalDistanceField;

        private string horizontalAngleField;

        private string verticalAngleField;

        private string slopeDistanceField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalDistance {
            get {
                return this.horizontalDistanceField;
            }
            set {
                this.horizontalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalDistance {
            get {
                return this.verticalDistanceField;
            }
            set {
                this.verticalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string HorizontalAngle {
            get {
                return this.horizontalAngleField;
            }
            set {
                this.horizontalAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalAngle {
            get {
                return this.verticalAngleField;
            }
            set {
                this.verticalAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SlopeDistance {
            get {
                return this.slopeDistanceField;
            }
            set {
                this.slopeDistanceField = value;
            }
        }
    }
}
