namespace JXLSchema
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class LineTransformationDefinition {
        
        private string startPointNameField;
        
        private horizGridPosType startPointGridField;
        
        private horizGridPosType startPointLocalGridField;
        
        private string endPointNameField;
        
        private horizGridPosType endPointGridField;
        
        private horizGridPosType endPointLocalGridField;
        
        private string computedGroundDistanceField;
        
        private string computedLocalGridDistanceField;
        
        private string deltaComputedHorizontalDistanceField;
        
        private scaleApplicationMethodType scaleApplicationMethodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string StartPointName {
            get {
                return this.startPointNameField;
            }
            set {
                this.startPointNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public horizGridPosType StartPointGrid {
            get {
                return this.startPointGridField;
            }
            set {
                this.startPointGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public horizGridPosType StartPointLocalGrid {
            get {
                return this.startPointLocalGridField;
            }
            set {
                this.startPointLocalGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string EndPointName {
            get {
                return this.endPointNameField;
            }
            set {
                this.endPointNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public horizGridPosType EndPointGrid {
            get {
                return this.endPointGridField;
            }
            set {
                this.endPointGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public horizGridPosType EndPointLocalGrid {
            get {
                return this.endPointLocalGridField;
            }
            set {
                this.endPointLocalGridField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComputedGroundDistance {
            get {
                return this.computedGroundDistanceField;
            }
            set {
                this.computedGroundDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ComputedLocalGridDistance {
            get {
                return this.computedLocalGridDistanceField;
            }
            set {
                this.computedLocalGridDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string DeltaComputedHorizontalDistance {
            get {
                return this.deltaComputedHorizontalDistanceField;
            }
            set {
                this.deltaComputedHorizontalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public scaleApplicationMethodType ScaleApplicationMethod {
            get {
                return this.scaleApplicationMethodField;
            }
            set {
                this.scaleApplicationMethodField = value;
            }
        }
    }
}
