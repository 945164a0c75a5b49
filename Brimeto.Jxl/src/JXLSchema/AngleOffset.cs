namespace JXLSchema
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AngleOffset {
        
        private byte[] targetIDField;
        
        private circleType firstRawObservationField;
        
        private circleType secondRawObservationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] TargetID {
            get {
                return this.targetIDField;
            }
            set {
                this.targetIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType FirstRawObservation {
            get {
                return this.firstRawObservationField;
            }
            set {
                this.firstRawObservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType SecondRawObservation {
            get {
                return this.secondRawObservationField;
            }
            set {
                this.secondRawObservationField = value;
            }
        }
    }
}
