namespace JXLSchema {
  using System.Xml.Serialization;
  
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  public partial class SevenParameterTransformationParameters {
    
    private string rotationXField;
    
    private bool rotationXFieldSpecified;
    
    private string rotationYField;
    
    private bool rotationYFieldSpecified;
    
    private string rotationZField;
    
    private bool rotationZFieldSpecified;
    
    private string translationXField;
    
    private bool translationXFieldSpecified;
    
    private string translationYField;
    
    private bool translationYFieldSpecified;
    
    private string translationZField;
    
    private bool translationZFieldSpecified;
    
    private string scaleFactorField;
    
    private bool scaleFactorFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RotationX {
      get {
        return this.rotationXField;
      }
      set {
        this.rotationXField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RotationXSpecified {
      get {
        return this.rotationXFieldSpecified;
      }
      set {
        this.rotationXFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RotationY {
      get {
        return this.rotationYField;
      }
      set {
        this.rotationYField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RotationYSpecified {
      get {
        return this.rotationYFieldSpecified;
      }
      set {
        this.rotationYFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string RotationZ {
      get {
        return this.rotationZField;
      }
      set {
        this.rotationZField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool RotationZSpecified {
      get {
        return this.rotationZFieldSpecified;
      }
      set {
        this.rotationZFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string TranslationX {
      get {
        return this.translationXField;
      }
      set {
        this.translationXField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TranslationXSpecified {
      get {
        return this.translationXFieldSpecified;
      }
      set {
        this.translationXFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string TranslationY {
      get {
        return this.translationYField;
      }
      set {
        this.translationYField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TranslationYSpecified {
      get {
        return this.translationYFieldSpecified;
      }
      set {
        this.translationYFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string TranslationZ {
      get {
        return this.translationZField;
      }
      set {
        this.translationZField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TranslationZSpecified {
      get {
        return this.translationZFieldSpecified;
      }
      set {
        this.translationZFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string ScaleFactor {
      get {
        return this.scaleFactorField;
      }
      set {
        this.scaleFactorField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ScaleFactorSpecified {
      get {
        return this.scaleFactorFieldSpecified;
      }
      set {
        this.scaleFactorFieldSpecified = value;
      }
    }
  }
}
