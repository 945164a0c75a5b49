namespace JXLSchema
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DualPrismOffset {
        
        private circleType prismAObservationField;
        
        private circleType prismBObservationField;
        
        private string prismConstantAField;
        
        private string prismConstantBField;
        
        private string distanceABField;
        
        private string distanceBCField;
        
        private string toleranceABField;
        
        private string calculatedDistanceABField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType PrismAObservation {
            get {
                return this.prismAObservationField;
            }
            set {
                this.prismAObservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public circleType PrismBObservation {
            get {
                return this.prismBObservationField;
            }
            set {
                this.prismBObservationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PrismConstantA {
            get {
                return this.prismConstantAField;
            }
            set {
                this.prismConstantAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string PrismConstantB {
            get {
                return this.prismConstantBField;
            }
            set {
                this.prismConstantBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DistanceAB {
            get {
                return this.distanceABField;
            }
            set {
                this.distanceABField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DistanceBC {
            get {
                return this.distanceBCField;
            }
            set {
                this.distanceBCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ToleranceAB {
            get {
                return this.toleranceABField;
            }
            set {
                this.toleranceABField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CalculatedDistanceAB {
            get {
                return this.calculatedDistanceABField;
            }
            set {
                this.calculatedDistanceABField = value;
            }
        }
    }
}
