namespace JXLSchema
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class HorizontalParameters {
        
        private string originNorthField;
        
        private bool originNorthFieldSpecified;
        
        private string originEastField;
        
        private bool originEastFieldSpecified;
        
        private string translationNorthField;
        
        private bool translationNorthFieldSpecified;
        
        private string translationEastField;
        
        private bool translationEastFieldSpecified;
        
        private string rotationField;
        
        private bool rotationFieldSpecified;
        
        private string scaleFactorField;
        
        private bool scaleFactorFieldSpecified;
        
        private string translationNorthStandardErrorField;
        
        private bool translationNorthStandardErrorFieldSpecified;
        
        private string translationEastStandardErrorField;
        
        private bool translationEastStandardErrorFieldSpecified;
        
        private string rotationStandardErrorField;
        
        private bool rotationStandardErrorFieldSpecified;
        
        private string scaleFactorStandardErrorField;
        
        private bool scaleFactorStandardErrorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginNorth {
            get {
                return this.originNorthField;
            }
            set {
                this.originNorthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginNorthSpecified {
            get {
                return this.originNorthFieldSpecified;
            }
            set {
                this.originNorthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string OriginEast {
            get {
                return this.originEastField;
            }
            set {
                this.originEastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OriginEastSpecified {
            get {
                return this.originEastFieldSpecified;
            }
            set {
                this.originEastFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationNorth {
            get {
                return this.translationNorthField;
            }
            set {
                this.translationNorthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranslationNorthSpecified {
            get {
                return this.translationNorthFieldSpecified;
            }
            set {
                this.translationNorthFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationEast {
            get {
                return this.translationEastField;
            }
            set {
                this.translationEastField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranslationEastSpecified {
            get {
                return this.translationEastFieldSpecified;
            }
            set {
                this.translationEastFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Rotation {
            get {
                return this.rotationField;
            }
            set {
                this.rotationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RotationSpecified {
            get {
                return this.rotationFieldSpecified;
            }
            set {
                this.rotationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ScaleFactor {
            get {
                return this.scaleFactorField;
            }
            set {
                this.scaleFactorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScaleFactorSpecified {
            get {
                return this.scaleFactorFieldSpecified;
            }
            set {
                this.scaleFactorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationNorthStandardError {
            get {
                return this.translationNorthStandardErrorField;
            }
            set {
                this.translationNorthStandardErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranslationNorthStandardErrorSpecified {
            get {
                return this.translationNorthStandardErrorFieldSpecified;
            }
            set {
                this.translationNorthStandardErrorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TranslationEastStandardError {
            get {
                return this.translationEastStandardErrorField;
            }
            set {
                this.translationEastStandardErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TranslationEastStandardErrorSpecified {
            get {
                return this.translationEastStandardErrorFieldSpecified;
            }
            set {
                this.translationEastStandardErrorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RotationStandardError {
            get {
                return this.rotationStandardErrorField;
            }
            set {
                this.rotationStandardErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RotationStandardErrorSpecified {
            get {
                return this.rotationStandardErrorFieldSpecified;
            }
            set {
                this.rotationStandardErrorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ScaleFactorStandardError {
            get {
                return this.scaleFactorStandardErrorField;
            }
            set {
                this.scaleFactorStandardErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScaleFactorStandardErrorSpecified {
            get {
                return this.scaleFactorStandardErrorFieldSpecified;
            }
            set {
                this.scaleFactorStandardErrorFieldSpecified = value;
            }
        }
    }
}
