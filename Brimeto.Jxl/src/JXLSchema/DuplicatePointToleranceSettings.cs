namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DuplicatePointToleranceSettings {
        
        private string horizontalDistanceField;

        private string verticalDistanceField;

        private string horizontalAngularField;

        private string verticalAngularField;

        private string f1F2HorizontalAngleField;

        private string f1F2VerticalAngleField;

        private string f1F2SlopeDistanceField;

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
        public string HorizontalAngular {
            get {
                return this.horizontalAngularField;
            }
            set {
                this.horizontalAngularField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VerticalAngular {
            get {
                return this.verticalAngularField;
            }
            set {
                this.verticalAngularField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string F1F2HorizontalAngle {
            get {
                return this.f1F2HorizontalAngleField;
            }
            set {
                this.f1F2HorizontalAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string F1F2VerticalAngle {
            get {
                return this.f1F2VerticalAngleField;
            }
            set {
                this.f1F2VerticalAngleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string F1F2SlopeDistance {
            get {
                return this.f1F2SlopeDistanceField;
            }
            set {
                this.f1F2SlopeDistanceField = value;
            }
        }
    }
}
