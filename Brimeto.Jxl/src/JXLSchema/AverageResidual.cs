namespace JXLSchema
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AverageResidual {
        
        private byte[] observationIDField;
        
        private booleanType includedInAverageComputationField;
        
        private gridDeltaType gridResidualField;
        
        private AngleResidual angleResidualField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] ObservationID {
            get {
                return this.observationIDField;
            }
            set {
                this.observationIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public booleanType IncludedInAverageComputation {
            get {
                return this.includedInAverageComputationField;
            }
            set {
                this.includedInAverageComputationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public gridDeltaType GridResidual {
            get {
                return this.gridResidualField;
            }
            set {
                this.gridResidualField = value;
            }
        }
        
        public AngleResidual AngleResidual {
            get {
                return this.angleResidualField;
            }
            set {
                this.angleResidualField = value;
            }
        }
    }
}
