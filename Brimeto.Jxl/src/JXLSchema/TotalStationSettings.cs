namespace JXLSchema {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class TotalStationSettings {
        
        private booleanType viewBeforeStorageField;

        private string pointNameIncrementField;

        private coordinateType pointDisplayField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType ViewBeforeStorage {
            get {
                return this.viewBeforeStorageField;
            }
            set {
                this.viewBeforeStorageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string PointNameIncrement {
            get {
                return this.pointNameIncrementField;
            }
            set {
                this.pointNameIncrementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coordinateType PointDisplay {
            get {
                return this.pointDisplayField;
            }
            set {
                this.pointDisplayField = value;
            }
        }
    }
}
